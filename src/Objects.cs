using System.Collections;
using System.Drawing;

namespace _DEditor2
{
    /**
     *@class Objects
     *@description Poligonos de un mesh.
     */
    public class Objects
    {
        /// <summary>
        /// Holds boxed int face indices; getFace unboxes them, so only ints may be added.
        /// </summary>
        ArrayList faces;
        /// <summary>
        /// Start of this object's vertex range; no check ties it to pend.
        /// </summary>
        int pstart; //desde donde vertices
        /// <summary>
        /// End of this object's vertex range; 0 until set.
        /// </summary>
        int pend; //donde termina vertices
        Material mat;

        /**
         *@method Objects
         *@description Constructor default.
         */
        public Objects()
        {
            faces = new ArrayList();
            // Without a material the object defaults to black for all three material colors.
            mat = new Material(Color.Black, Color.Black, Color.Black);
        }

        /**
         *@method Objects
         *@description Constructor con material.
         *@param m -> Material del objeto.
         */
        public Objects(Material m)
        {
            faces = new ArrayList();
            // Keeps the passed material itself; a null is stored as is.
            mat = m;
        }

        /**
         *@method getFaces
         *@description Obtener caras del objeto.
         */
        public ArrayList getFaces()
        {
            // Returns the live list, so changes by the caller alter this object's faces.
            return faces;
        }

        /**
         *@method getFace
         *@description Obtener cara del objeto.
         */
        public int getFace(int i)
        {
            // Throws when i is outside the list, and throws on cast if a non-int entry was placed
            // through getFaces.
            return (int)faces[i];
        }

        /**
         *@method addFace 
         *@description Añade una cara.
         *@param value -> Cara a añadir.
         */
        public void addFace(int value)
        {
            faces.Add(value);
        }

        /**
         *@method setMaterial
         *@description Establecer material.
         *@param v -> Material.
         */
        public void setMaterial(Material v)
        {
            mat = v;
        }

        /**
         *@method getMaterial
         *@description Obtener material.
         */
        public Material getMaterial()
        {
            return mat;
        }

        /**
         *@method setPStart
         *@description Establece el inicio.
         *@param v -> Inicio.
         */
        public void setPStart(int v)
        {
            pstart = v;
        }

        /**
         *@method setPEnd
         *@description Establece el fin.
         *@param v -> Fin.
         */
        public void setPEnd(int v)
        {
            pend = v;
        }

        /**
         *@method getPStart
         *@description Obtiene el inicio.
         */
        public int getPStart()
        {
            return pstart;
        }

        /**
         *@method getPEnd
         *@description Obtiene el fin.
         */
        public int getPEnd()
        {
            return pend;
        }
    }
}
