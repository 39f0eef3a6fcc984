/*
 * Stores a mesh vertex's position, normal and texture coordinates, and gives each new vertex a
 * sequential id from a static counter. The string getters format these as space-separated numbers
 * with a dot as decimal separator.
 */
namespace RoadConstructor
{
    class Vertex
    {
        /// <summary>
        /// Counter shared by all instances; resetVID sets it back to 0, so ids start again from 0
        /// after a reset.
        /// </summary>
        static int VID = 0;
        int id;

        double[] coord;
        double[] normal;
        double[] uv;

        public Vertex(double x, double y, double z, double nx, double ny, double nz, double u, double v)
        {
            // The id takes the counter's value before the increment, so the first vertex after a
            // reset gets id 0.
            this.id = Vertex.VID;
            Vertex.VID++;
            this.coord = new double[3];
            this.coord[0] = x;
            this.coord[1] = y;
            this.coord[2] = z;

            this.normal = new double[3];
            this.normal[0] = nx;
            this.normal[1] = ny;
            this.normal[2] = nz;

            this.uv = new double[2];
            this.uv[0] = u;
            this.uv[1] = v;
        }

        internal Road Road { get => null; set { } }

        public static void resetVID()
        {
            VID = 0;
        }

        public int getId()
        {
            return id;
        }

        public double[] getCoord()
        {
            // Returns the internal array itself, so writing to it changes this vertex.
            return coord;
        }

        public string getPoint()
        {
            // ToString follows the current culture; the Replace turns a comma decimal such as 1,5
            // into 1.5.
            return (coord[0].ToString() + " " + coord[1].ToString() + " " + coord[2].ToString()).Replace(",", ".");
        }

        public string getNormal()
        {
            return (normal[0].ToString() + " " + normal[1].ToString() + " " + normal[2].ToString()).Replace(",", ".");
        }

        public string getUv()
        {
            return (uv[0].ToString() + " " + uv[1].ToString()).Replace(",", ".");
        }
    }
}
