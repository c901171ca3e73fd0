namespace _DEditor2
{
    /// <summary>
    /// A triangle given by the indices of its three corners in the engine's point list.
    /// </summary>
    public class Face
    {
        private int a, b, c;

        public Face(int a, int b, int c)
        {
            this.a = a;
            this.b = b;
            this.c = c;
        }

        public int getA()
        {
            return a;
        }

        public int getB()
        {
            return b;
        }

        public int getC()
        {
            return c;
        }

        public void setA(int v)
        {
            a = v;
        }

        public void setB(int v)
        {
            b = v;
        }

        public void setC(int v)
        {
            c = v;
        }
    }
}
