/*
 * Holds a camera's position and direction as two Pnt values that callers read and replace through
 * getters and setters; nothing here checks or normalizes them.
 */
namespace _DEditor2
{
    class Camera
    {
        private Pnt position;
        private Pnt direction;

        public Camera(Pnt position, Pnt direction)
        {
            this.position = position;
            this.direction = direction;
        }

        public Pnt getPosition()
        {
            return position;
        }

        public void setPosition(Pnt p)
        {
            this.position = p;
        }

        public Pnt getDirection()
        {
            return direction;
        }

        public void setDirection(Pnt d)
        {
            this.direction = d;
        }
    }
}
