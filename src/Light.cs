/*
 * Holds one light source: a position given at construction, plus ambient, diffuse and specular
 * intensities, each starting at 0 until its setter is called.
 */
namespace _DEditor2
{
    class Light
    {
        double ambient;
        double diffuse;
        double specular;
        Pnt position;

        /// <summary>
        /// No setter exists for the position, so it can only be chosen here.
        /// </summary>
        public Light(Pnt pos) {
            this.position = pos;
        }

        public void setAmbient(double a) {
            this.ambient = a;
        }

        public void setDiffuse(double d) {
            this.diffuse = d;
        }

        public void setSpecular(double s) {
            this.specular = s;
        }

        public double getAmbient() {
            return this.ambient;
        }

        public double getDiffuse() {
            return this.diffuse;
        }

        public double getSpecular() {
            return this.specular;
        }

        public Pnt getPosition() {
            return this.position;
        }
    }
}
