/*
 * Computes colours from surface normals and light vectors. flatShaderModel reads only the first
 * light that addLight put in the list, so a light must be added before calling it. blinnPhongModel
 * takes its light vector as a parameter and does not use the list.
 */
namespace _DEditor2
{
    using System;
    using System.Collections;

    class Shader
    {
        /// <summary>
        /// Lights in insertion order; the short indices given to getLight and delLight are
        /// positions in this list.
        /// </summary>
        private ArrayList lights;

        public Shader()
        {
            this.lights = new ArrayList();
        }

        //Original Models

        public System.Drawing.Color flatShaderModel(Pnt n, System.Drawing.Color clr)
        {
            Math3D math = new Math3D();
            // With an empty list this indexer throws, and any lights after the first are ignored.
            Pnt lgt = math.normalize(((Light)lights[0]).getPosition());

            // Light is normalized, so this is roughly the angle between n and the light in
            // degrees, 0 to about 90; perpendicular gives asin(1)·180/3.14 ≈ 90.
            int intensity = (int)(Math.Asin(
                 (math.getLength(math.crossProduct(n, lgt)) /
                    math.getLength(n) * math.getLength(lgt))
                    ) * 180.0 / 3.14);

            // Darkens each channel by that angle and floors it at zero, so a normal facing the
            // light leaves clr unchanged.
            return System.Drawing.Color.FromArgb(Math.Max((clr.R - intensity), 0),
                                                     Math.Max((clr.G - intensity), 0),
                                                     Math.Max((clr.B - intensity), 0));
        }

        public System.Drawing.Color blinnPhongModel(Pnt n, Pnt eye, Pnt lgt)
        {

            Math3D math = new Math3D(); 
            Pnt l = math.normalize(lgt);
            System.Drawing.Color ambient = System.Drawing.Color.Black;
            System.Drawing.Color diffuse = System.Drawing.Color.Brown;
            System.Drawing.Color specular = System.Drawing.Color.White;
            //1. Calculate Reflection Vector
            Pnt r = math.subtractVectors(math.multScalar(n, 2.0 * math.dotProduct(n, l)), l);

            //2. Calculate diffuse and specular coeficients
            double dif = Math.Max(math.dotProduct(l, n), 0.0);
            // Specular strength is the reflection vector's alignment with eye, clamped so facing
            // away contributes nothing.
            double spclr = Math.Max(math.dotProduct(r, eye), 0.0);

            //3. Calculate Final Color
            int red =
                ambient.R + ((int)(dif * diffuse.R)) + ((int)Math.Pow(spclr, 0.9)) * specular.R ;
            // The specular term is truncated to an int before it is scaled. It adds 0 while spclr
            // is below 1 and 255 per whole unit at or above 1.
            int green = ambient.G + ((int)(dif * diffuse.G)) + ((int)Math.Pow(spclr, 0.9)) * specular.G;
            int blue =  ambient.B + ((int)(dif * diffuse.B)) + ((int)Math.Pow(spclr, 0.9)) * specular.B;

            // Clamping each channel to 0–255 is required because Color.FromArgb throws for values
            // outside that range.
            if (red > 255)
                red = 255;

            if (red < 0)
                red = 0;


            if (green > 255)
                green = 255;

            if (green < 0)
                green = 0;


            if (blue > 255)
                blue = 255;

            if (blue < 0)
                blue = 0;


            return System.Drawing.Color.FromArgb(red, green, blue);
        }


        //Utility Methods
       
        public void addLight(Light lgt)
        {
            this.lights.Add(lgt);
        }

        public void delLight(short index)
        {
            // RemoveAt shifts later lights down one index, which changes what getLight returns for
            // them.
            this.lights.RemoveAt(index);
        }

        public Light getLight(short index)
        {
            return (Light)this.lights[index];
        }

    }
}
