/*
 * Builds mesh objects in the shared Engine. Each builder creates an object, records the engine's
 * current point count with setPStart, and appends points and faces to the engine's global lists.
 * It then registers each new face's global index with that object, assigns a Material and records
 * setPEnd. Faces hold global point indices, so they are computed from getNumPoints. The object
 * being filled is always fetched as the engine's last object, so nothing else may add an object
 * while a builder runs.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Windows.Forms;
using System;
using System.Drawing;

namespace _DEditor2
{
    public class Primitives
    {

        /// <summary>
        /// Engine that receives every point, face and object these builders create.
        /// </summary>
        private Engine en;
        
                
        public Primitives(Engine en)
        {
            this.en = en;
            
        }

        /// <summary>
        /// Returns false when n, after sign flip, is below 4 or radius is 0; the empty object
        /// created first is then taken out of the engine again.
        /// </summary>
        public bool CreateSphere(double cx, double cy, double cz, int radius, int n)
        {
            en.createNewObject();
            en.getObject(en.CountObjects() - 1).setPStart(en.getNumPoints());

            int i, j;
            // pp is a short, so point counts beyond 32767 wrap and produce wrong faces.
            short pp = (short)en.getNumPoints();
            short toAdd = 0;
            if (radius < 0)
            {
                radius = radius * -1;
            }
            if (n < 0)
            {
                n = n * -1;
            }
            if ((n < 4) || (radius <= 0)) 
            {
                en.getObjectList().RemoveAt(en.CountObjects() - 1);
                return false;
            }

            // Latitude loop: theta1 and theta2 are consecutive angles, starting at -π/2 and
            // stepping by 2π/n. For example, with n=8 the step is π/4, j runs 0..4, and j=0 gives
            // the band from -π/2 to -π/4.
            for (j = 0; j <= (n / 2); j++)
            {
                double theta1 = ((j * 2 * System.Math.PI) / n) - (System.Math.PI / 2);
                double theta2 = (((j + 1) * 2 * System.Math.PI) / n) - (System.Math.PI / 2);

                // Runs n+1 times because i=n repeats longitude 0 at 2π. This emits the seam points
                // twice so the band's last quad closes the ring.
                for (i = 0; i <= n; i++)
                {
                    double theta3 = i * ((2 * System.Math.PI) / n);

                    double thisX = System.Math.Cos(theta2) * System.Math.Cos(theta3);
                    double thisY = System.Math.Sin(theta2);
                    double thisZ = System.Math.Cos(theta2) * System.Math.Sin(theta3);
                    
                    double x = cx + radius * thisX;
                    double y = cy + radius * thisY;
                    double z = cz + radius * thisZ;

                    // Arguments go in as (x, z, y), so the computed y, including the cy offset,
                    // lands in Pnt's third component. The sphere's poles therefore lie along that
                    // axis.
                    en.addPoint(new Pnt(x, z, y));

                    thisX = System.Math.Cos(theta1) * System.Math.Cos(theta3);
                    thisY = System.Math.Sin(theta1);
                    thisZ = System.Math.Cos(theta1) * System.Math.Sin(theta3);

                    x = cx + radius * thisX;
                    y = cy + radius * thisY;
                    z = cz + radius * thisZ;

                    en.addPoint(new Pnt(x, z, y));

                    // pp is the index the next point will get. After this step, pp-2 and pp-1 are
                    // the current column's pair (theta2 point, theta1 point), and pp-4 and pp-3
                    // are the previous column's pair.
                    pp += 2;
                    toAdd += 2;

                    // toAdd restarts at 0 for every band, so a band's first column only seeds
                    // points. Each later column joins the previous pair and the current pair with
                    // two triangles. For example, n=4 gives 5 columns, so 4 quads and 8 faces per
                    // band.
                    if (toAdd >= 4)
                    {
                        en.addFace(new Face((short)(pp-4), (short)(pp - 3), (short)(pp - 2)));
                        en.addFace(new Face((short)(pp - 2), (short)(pp - 3), (short)(pp - 1)));
                        // The object stores indices into the engine's face list, so these are the
                        // two faces just appended.
                        en.getObject(en.CountObjects() - 1).addFace(en.getNumFaces() - 2);
                        en.getObject(en.CountObjects() - 1).addFace(en.getNumFaces() - 1);                        
                    }
                }
                toAdd = 0;
            }
            // PEnd is the point count after building, one past the object's last point index.
            en.getObject(en.CountObjects() - 1).setPEnd(en.getNumPoints());
            en.getObject(en.CountObjects() - 1).setMaterial(new Material(Color.Aqua, Color.Black, Color.Black));
            return true;
        }

        

        public void CreateCube()
        {
            en.createNewObject();
            en.getObject(en.CountObjects() - 1).setPStart(en.getNumPoints());

            en.addPoint(new Pnt(-5, 5, 5));
            en.addPoint(new Pnt(-5, 5, 0));
            en.addPoint(new Pnt(-5, 0, 5));
            en.addPoint(new Pnt(-5, 0, 0));
            en.addPoint(new Pnt(0, 5, 5));
            en.addPoint(new Pnt(0, 5, 0));
            en.addPoint(new Pnt(0, 0, 5));
            en.addPoint(new Pnt(0, 0, 0));

            // pp is the index of the last point added, (0,0,0), so pp-7 is the first cube corner.
            // The twelve faces that follow are two triangles per side.
            int pp = en.getNumPoints() - 1;
            en.addFace(new Face(pp, pp - 2, pp - 1));
            en.addFace(new Face(pp, pp - 5, pp - 4));

            en.addFace(new Face(pp - 1, pp - 2, pp - 3));
            en.addFace(new Face(pp - 1, pp - 5, pp));

            en.addFace(new Face(pp - 2, pp - 6, pp - 3));
            en.addFace(new Face(pp - 2, pp - 4, pp - 6));

            en.addFace(new Face(pp - 3, pp - 6, pp - 7));
            en.addFace(new Face(pp - 3, pp - 7, pp - 1));

            en.addFace(new Face(pp - 4, pp - 5, pp - 6));
            en.addFace(new Face(pp - 4, pp - 2, pp));

            en.addFace(new Face(pp - 5, pp - 7, pp - 6));
            en.addFace(new Face(pp - 5, pp - 1, pp - 7));


            // Registers the twelve faces just appended, oldest first.
            for (int i = 12; i >= 1; i--)
            {
                en.getObject(en.CountObjects() - 1).addFace(en.getNumFaces() - i);
            }
            en.getObject(en.CountObjects() - 1).setMaterial(new Material(Color.Blue, Color.Black, Color.Black));
            en.getObject(en.CountObjects() - 1).setPEnd(en.getNumPoints());
        }

        public void CreateWall()
        {
            en.createNewObject();
            en.getObject(en.CountObjects() - 1).setPStart(en.getNumPoints());

            en.addPoint(new Pnt(0, 5, 5));
            en.addPoint(new Pnt(0, 5, 0));
            en.addPoint(new Pnt(0, 0, 5));
            en.addPoint(new Pnt(0, 0, 0));

            // All four points lie in the x=0 plane, and the two triangles together cover that
            // 5-by-5 square.
            int pp = en.getNumPoints() - 1;
            en.addFace(new Face(pp, pp - 2, pp - 1));
            en.addFace(new Face(pp - 1, pp - 2, pp - 3));
           

            // Registers the two faces newest first, the reverse of the cube's order.
            en.getObject(en.CountObjects() - 1).addFace(en.getNumFaces() - 1);
            en.getObject(en.CountObjects() - 1).addFace(en.getNumFaces() - 2);

            en.getObject(en.CountObjects() - 1).setMaterial(new Material(Color.Blue, Color.Black, Color.Black));
            en.getObject(en.CountObjects() - 1).setPEnd(en.getNumPoints());
        }

        public void CreateQuadPyramid()
        {
            en.createNewObject();
            en.getObject(en.CountObjects() - 1).setPStart(en.getNumPoints());

            en.addPoint(new Pnt(-3, -3, 0));
            en.addPoint(new Pnt(3, -3, 0));
            en.addPoint(new Pnt(-3, 3, 0));
            en.addPoint(new Pnt(3, 3, 0));
            en.addPoint(new Pnt(0, 0, 6));
            // pp here is the point count, not the last index. So pp-1 is the apex and pp-5..pp-2
            // are the base corners.
            int pp = en.getNumPoints();

            // The first four faces join each base edge to the apex. The last two triangles cover
            // the base square.
            en.addFace(new Face(pp-5, pp-4, pp - 1));
            en.addFace(new Face(pp-4, pp-2, pp - 1));
            en.addFace(new Face(pp-2, pp-3, pp - 1));
            en.addFace(new Face(pp-3, pp-5, pp - 1));
            en.addFace(new Face(pp-3, pp-4, pp - 5));
            en.addFace(new Face(pp-3, pp-2, pp - 4));
            
            // Registers the six faces just appended, oldest first.
            for (int i = 6; i >= 1; i--)
            {
                en.getObject(en.CountObjects() - 1).addFace(en.getNumFaces() - i);
            }
            en.getObject(en.CountObjects() - 1).setMaterial(new Material(Color.Blue, Color.Black, Color.Black));
            en.getObject(en.CountObjects() - 1).setPEnd(en.getNumPoints());
        }

        public void CreateTriPyramid()
        {

        }

        public void CreateCone()
        {

        }

        public void CreateCylinder()
        {

        }

    }
}
