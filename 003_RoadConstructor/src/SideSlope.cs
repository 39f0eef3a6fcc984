/*
 * Describes a side slope beside the road as a shoulder width and angle plus a falloff width and
 * angle, all set once by the constructor and read back through getters.
 */
namespace RoadConstructor
{
    class SideSlope : RoadExtension
    {
        double swidth;
        double sAngle;
        double fwidth;
        double fAngle;

        /// <summary>
        /// Arguments are stored as given, with no range or sign checks.
        /// </summary>
        public SideSlope(double swidth, double sAngle, double fwidth, double fAngle)
        {
            this.swidth = swidth;
            this.sAngle = sAngle;
            this.fwidth = fwidth;
            this.fAngle = fAngle;
        }

        public double getShoulderWidth()
        {
            return swidth;
        }

        public double getShoulderAngle()
        {
            return sAngle;
        }

        public double getFalloffWidth()
        {
            return fwidth;
        }

        public double getFalloffAngle()
        {
            return fAngle;
        }
    }
}
