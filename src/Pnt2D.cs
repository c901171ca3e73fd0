/*
 * Holds a mutable 2D position as two doubles, read and written through getters and setters.
 */
namespace _DEditor2
{
    /// <summary>
    /// A point on a view's drawing surface.
    /// </summary>
    public class Pnt2D
    {
        private double x, y;

        public Pnt2D(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public double getX()
        {
            return x;
        }

        public double getY()
        {
            return y;
        }

        public void setX(double v)
        {
            x = v;
        }

        public void setY(double v)
        {
            y = v;
        }
    }
}
