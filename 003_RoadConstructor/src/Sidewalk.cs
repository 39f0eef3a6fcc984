/*
 * Describes a sidewalk by width and height, with an optional falloff. The two-argument constructor
 * leaves hasFalloff false; the four-argument one chains to it first, then stores the falloff
 * values and sets the flag true.
 */
namespace RoadConstructor
{
    class Sidewalk : RoadExtension
    {
        double width;
        double height;
        bool hasFalloff;
        double falloffWidth;
        double falloffAngle;

        public Sidewalk(double width, double height)
        {
            this.width = width;
            this.height = height;
            this.hasFalloff = false;
        }

        public Sidewalk(double width, double height, double falloffWidth, double falloffAngle) : this(width, height)
        {
            this.falloffWidth = falloffWidth;
            this.falloffAngle = falloffAngle;
            this.hasFalloff = true;
        }

        public bool getFalloff()
        {
            return hasFalloff;
        }

        public double getWidth()
        {
            return width;
        }

        public double getHeight()
        {
            return height;
        }

        /// <summary>
        /// Without a falloff these getters return 0, the default for double, so check getFalloff
        /// first.
        /// </summary>
        public double getFalloffWidth()
        {
            return falloffWidth;
        }

        public double getFalloffAngle()
        {
            return falloffAngle;
        }
    }
}
