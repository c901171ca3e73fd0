/*
 * Stores the ambient, diffuse and specular colours of a surface and a texture path. These are read
 * and replaced only through the get and set methods; the primitive builders pass a Material to
 * each object they create.
 */
using System.Drawing;

namespace _DEditor2
{
    public class Material
    {
        Color ambient, diffuse, specular;
        string texturePath;

        public Material(Color a, Color d, Color s)
        {
            ambient = a; diffuse = d; specular = s;
            texturePath = "";
        }

        public Material(Color a, Color d, Color s, string tex)
        {
            ambient = a; diffuse = d; specular = s;
            texturePath = tex;
        }

        /// <summary>
        /// Leaves all three colours at default(Color) and texturePath null, so getTexture returns
        /// null until setTexture is called.
        /// </summary>
        public Material()
        {
        }

        public Color getAmbient()
        {
            return ambient;
        }

        public Color getDiffuse()
        {
            return diffuse;
        }

        public Color getSpecular()
        {
            return specular;
        }

        public string getTexture()
        {
            return texturePath;
        }

        public void setTexture(string path)
        {
            texturePath = path;
        }

        public void setAmbient(Color v)
        {
            ambient = v;
        }


        public void setDiffuse(Color v)
        {
            diffuse = v;
        }

        public void setSpecular(Color v)
        {
            specular = v;
        }
    }
}
