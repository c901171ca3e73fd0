/*
 * Holds a mutable point or vector of three doubles, read and written through getters and setters.
 * The scene file stores each point as x, y and z in that order.
 */
namespace _DEditor2
{
    /// <summary>
    /// A point or vector in 3D space.
    /// </summary>
    public class Pnt
    {
        /// <summary>
        /// The fields stay mutable because MnuFileOpen creates a point at the origin and then sets
        /// each coordinate.
        /// </summary>
        private double x, y, z;

        public Pnt(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public double getX()
        {
            return x;
        }

        public double getY()
        {
            return y;
        }

        public double getZ()
        {
            return z;
        }

        public void setX(double v)
        {
            x = v;
        }

        public void setY(double v)
        {
            y = v;
        }

        public void setZ(double v)
        {
            z = v;
        }
    }
}
