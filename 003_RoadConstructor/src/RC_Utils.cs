/*
 * Builds road cross-section vertices and provides small geometry helpers. BuildSegementVerts takes
 * the road and the point as parameters and returns a whole cross-section. createRoadVerts and
 * createRoadExtensionVerts instead read static state and return one strip each. That state has a
 * required order: updateUVsettings sets numSplits, resetCurrentSplitIndex zeroes the counter, and
 * updatePointData must set the road, point and direction before each create call, since those
 * calls read r, x, y, z, dx and dy and advance the shared split counter. The bounding sphere,
 * distance and midpoint helpers work on coordinates from Vertex.getCoord.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

namespace RoadConstructor {
    class RC_Utils {
        /// <summary>
        /// Number of steps in umin, set by updateUVsettings. With zero, umin becomes NaN, because
        /// 1/0.0 is infinity and infinity times the zero index is NaN.
        /// </summary>
        private static int numSplits;
        /// <summary>
        /// Runs from 0 to numSplits and then wraps to 0. Every call to either create method
        /// advances it once, whatever strip or side that call builds.
        /// </summary>
        private static int currentSplitIndex;
        /// <summary>
        /// The previous point passed to createRoadVerts; it is null until the first call.
        /// </summary>
        private static double[] lastPointCoord;
        /// <summary>
        /// The current spline point and direction from updatePointData; dy is always zero or
        /// negative after that call.
        /// </summary>
        private static double x, y, z, dx, dy, dz;
        /// <summary>
        /// The road set by updatePointData. Both create methods dereference it, so they throw
        /// NullReferenceException if called before the first updatePointData.
        /// </summary>
        private static Road r;
        /// <summary>
        /// Returns true only for a non-null document that contains, anywhere, a SplineCoords
        /// element with a param child.
        /// </summary>
        public static bool IsXmlSpline(XmlDocument xdoc) {

            if (xdoc == null || xdoc.SelectSingleNode("//SplineCoords") == null || xdoc.SelectSingleNode("//SplineCoords/param") == null)
                return false;

            return true;
        }

        /// <summary>
        /// Parses the embedded i3DTemplate resource text. Malformed XML is written to the console
        /// and null is returned, so callers must check for null.
        /// </summary>
        public static XmlDocument loadI3dSchema() {
            XmlDocument schema = new XmlDocument();
            try {
                schema.LoadXml(Properties.Resources.i3DTemplate);
                return schema;
            } catch (Exception e) {
                Console.WriteLine(e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Returns one full cross-section at (x, y, z). The vertices run from the outer edge on the
        /// + side, across the road, to the outer edge on the - side, so repeated calls for the same
        /// road give rows that Mesh.AddSegment can join by index. Count: 2 road-edge vertices, plus
        /// 2 when centerwidth &gt; 0, plus 2 per SideSlope and 3 per Sidewalk; sidewalks on both
        /// sides with a center give 3 + 4 + 3 = 10. The last two Vertex arguments are always 0
        /// here.
        /// </summary>
        public static List<Vertex> BuildSegementVerts(Road r, double x, double y, double z, double dx, double dy, double dz) {
            double angleDegree = 90;

            double elevation = r.getOffset();
            var result = new List<Vertex>();
            double roadwidth = r.getWidth() / 2;
            RoadExtension re_left = r.getReLeft();
            RoadExtension re_right = r.getReRight();
            

            // Adds 90 degrees to the heading, so the sine and cosine give a horizontal unit vector
            // at right angles to (dx, dz). Example: heading along +z (dx 0, dz 1) gives pi/2, sine
            // 1 and cosine about 0. With width 8 at x 10, the + edge then sits at x 14 and the -
            // edge at x 6. re_left is built on the + side.
            double angleRad = Math.Atan2(dx, dz) + angleDegree * (Math.PI / 180d);

            if (re_left != null) {
                if (re_left is SideSlope) {
                    SideSlope o_re_left = ((SideSlope)re_left);
                    // Horizontal run and drop of the shoulder; for example, 30 degrees and width 2
                    // give sx 1.732 and sy 1. Only the run is made absolute, so a negative angle
                    // makes sy negative and raises the shoulder instead of lowering it.
                    double sx = Math.Abs(Math.Cos(degToRad(o_re_left.getShoulderAngle())) * o_re_left.getShoulderWidth());
                    double sy = Math.Sin(degToRad(o_re_left.getShoulderAngle())) * o_re_left.getShoulderWidth();
                    double fx = Math.Abs(Math.Cos(degToRad(o_re_left.getFalloffAngle())) * o_re_left.getFalloffWidth());
                    double fy = Math.Sin(degToRad(o_re_left.getFalloffAngle())) * o_re_left.getFalloffWidth();

                    // The falloff edge lies sx + fx beyond the road edge and sy + fy below the
                    // road surface. x and z are rounded to 6 decimals; heights are not rounded.
                    double fx1 = Math.Round(x + (roadwidth + sx + fx) * Math.Sin(angleRad), 6);
                    double fz1 = Math.Round(z + (roadwidth + sx + fx) * Math.Cos(angleRad), 6);
                    double sx1 = Math.Round(x + (roadwidth + sx) * Math.Sin(angleRad), 6);
                    double sz1 = Math.Round(z + (roadwidth + sx) * Math.Cos(angleRad), 6);

                    result.Add(new Vertex(fx1, y + elevation - sy - fy, fz1, 0, 1 + dy, 0, 0, 0));
                    result.Add(new Vertex(sx1, y + elevation - sy, sz1, 0, 1 + dy, 0, 0, 0));
                } else {
                    Sidewalk o_re_left = ((Sidewalk)re_left);
                    double fx, fy;
                    // fx is not made absolute here as it is for SideSlope. Without a falloff, the
                    // outer vertex drops to y + offset - (2 * height + offset), which is y - 2 *
                    // height whatever the offset; height 0.2, for example, puts it at y - 0.4.
                    if (o_re_left.getFalloff()) {
                        fx = Math.Cos(degToRad(o_re_left.getFalloffAngle())) * o_re_left.getFalloffWidth();
                        fy = Math.Sin(degToRad(o_re_left.getFalloffAngle())) * o_re_left.getFalloffWidth();
                    } else {
                        fx = 0d;
                        fy = ((o_re_left.getHeight() * 2) + r.getOffset());
                    }

                    double fx1 = Math.Round(x + (roadwidth + fx + o_re_left.getWidth()) * Math.Sin(angleRad), 6);
                    double fz1 = Math.Round(z + (roadwidth + fx + o_re_left.getWidth()) * Math.Cos(angleRad), 6);
                    double sx1 = Math.Round(x + (roadwidth + o_re_left.getWidth()) * Math.Sin(angleRad), 6);
                    double sz1 = Math.Round(z + (roadwidth + o_re_left.getWidth()) * Math.Cos(angleRad), 6);
                    double bx = Math.Round(x + (roadwidth) * Math.Sin(angleRad), 6);
                    double bz = Math.Round(z + (roadwidth) * Math.Cos(angleRad), 6);

                    result.Add(new Vertex(fx1, y + elevation - fy, fz1, 0, 1 + dy, 0, 0, 0));
                    result.Add(new Vertex(sx1, y + elevation + o_re_left.getHeight(), sz1, 0, 1 + dy, 0, 0, 0));
                    // The curb top bx has the same x and z as the road-edge vertex added next and
                    // differs only in height, which gives a vertical curb face.
                    result.Add(new Vertex(bx, y + elevation + o_re_left.getHeight(), bz, 0, 1 + dy, 0, 0, 0));
                }
            }


            // Road edge on the + side. xc1 and zc1 are reused below for the center-line vertex.
            double xc1 = Math.Round((x + (roadwidth) * Math.Sin(angleRad)), 6);
            double zc1 = Math.Round((z + (roadwidth) * Math.Cos(angleRad)), 6);
            result.Add(new Vertex(xc1, y + elevation, zc1, 0, 1 + dy, 0, 0, 0));

            double xc2;
            double zc2;
            // A positive centerwidth adds two vertices, each half the center width from the point
            // on either side; zero or a negative value adds none.
            if (r.getCenterWidth() > 0) {
                double halfcenterwidth = r.getCenterWidth() / 2;
                xc1 = Math.Round(x + (halfcenterwidth) * Math.Sin(angleRad), 6);
                zc1 = Math.Round(z + (halfcenterwidth) * Math.Cos(angleRad), 6);
                xc2 = Math.Round(x - (halfcenterwidth) * Math.Sin(angleRad), 6);
                zc2 = Math.Round(z - (halfcenterwidth) * Math.Cos(angleRad), 6);
                result.Add(new Vertex(xc1, y + elevation, zc1, 0, 1 + dy, 0, 0, 0));
                result.Add(new Vertex(xc2, y + elevation, zc2, 0, 1 + dy, 0, 0, 0));
            }


            double x2 = Math.Round(x - (roadwidth) * Math.Sin(angleRad), 6);
            double z2 = Math.Round(z - (roadwidth) * Math.Cos(angleRad), 6);

            result.Add(new Vertex(x2, y + elevation, z2, 0, 1 + dy, 0, 0, 0));

            // Mirrors the left side, with the offset subtracted and the vertices added from the
            // road edge outward, so the row stays ordered across the road.
            if (re_right != null) {
                if (re_right is SideSlope) {
                    SideSlope o_re_right = ((SideSlope)re_right);
                    double sx = Math.Abs(Math.Cos(degToRad(o_re_right.getShoulderAngle())) * o_re_right.getShoulderWidth());
                    double sy = Math.Sin(degToRad(o_re_right.getShoulderAngle())) * o_re_right.getShoulderWidth();
                    double fx = Math.Abs(Math.Cos(degToRad(o_re_right.getFalloffAngle())) * o_re_right.getFalloffWidth());
                    double fy = Math.Sin(degToRad(o_re_right.getFalloffAngle())) * o_re_right.getFalloffWidth();

                    double sx1 = Math.Round(x - (roadwidth + sx) * Math.Sin(angleRad), 6);
                    double sz1 = Math.Round(z - (roadwidth + sx) * Math.Cos(angleRad), 6);
                    double fx1 = Math.Round(x - (roadwidth + sx + fx) * Math.Sin(angleRad), 6);
                    double fz1 = Math.Round(z - (roadwidth + sx + fx) * Math.Cos(angleRad), 6);

                    result.Add(new Vertex(sx1, y + elevation - sy, sz1, 0, 1 + dy, 0, 0, 0));
                    result.Add(new Vertex(fx1, y + elevation - sy - fy, fz1, 0, 1 + dy, 0, 0, 0));

                } else {
                    Sidewalk o_re_right = ((Sidewalk)re_right);
                    double fx, fy;
                    if (o_re_right.getFalloff()) {
                        fx = Math.Cos(degToRad(o_re_right.getFalloffAngle())) * o_re_right.getFalloffWidth();
                        fy = Math.Sin(degToRad(o_re_right.getFalloffAngle())) * o_re_right.getFalloffWidth();
                    } else {
                        fx = 0d;
                        fy = (o_re_right.getHeight() * 2 + r.getOffset());
                    }

                    double bx = Math.Round(x - (roadwidth) * Math.Sin(angleRad), 6);
                    double bz = Math.Round(z - (roadwidth) * Math.Cos(angleRad), 6);
                    double sx1 = Math.Round(x - (roadwidth + o_re_right.getWidth()) * Math.Sin(angleRad), 6);
                    double sz1 = Math.Round(z - (roadwidth + o_re_right.getWidth()) * Math.Cos(angleRad), 6);
                    double fx1 = Math.Round(x - (roadwidth + fx + o_re_right.getWidth()) * Math.Sin(angleRad), 6);
                    double fz1 = Math.Round(z - (roadwidth + fx + o_re_right.getWidth()) * Math.Cos(angleRad), 6);


                    result.Add(new Vertex(bx, y + elevation + o_re_right.getHeight(), bz, 0, 1 + dy, 0, 0, 0));
                    result.Add(new Vertex(sx1, y + elevation + o_re_right.getHeight(), sz1, 0, 1 + dy, 0, 0, 0));
                    result.Add(new Vertex(fx1, y + elevation - fy, fz1, 0, 1 + dy, 0, 0, 0));
                }
            }
            return result;
        }

        /// <summary>
        /// Returns one strip at the current static point. With no center width it returns just the
        /// two road edges and ignores index. With a center, index 0 runs from the + edge to the +
        /// center line, 1 is the center pair, and 2 runs from the - center line to the - edge; any
        /// other index returns an empty list. Each call also stores the point in lastPointCoord and
        /// advances the split counter.
        /// </summary>
        public static List<Vertex> createRoadVerts(int index) {
            double[] cpoint = new double[] { x, y, z };
            double distance = 0;


            if (lastPointCoord != null)
                distance = RC_Utils.calcPointDistance(lastPointCoord, cpoint) / r.getSegment();

            lastPointCoord = cpoint;



            // umin steps by 1/numSplits, and the counter wraps after it reaches numSplits.
            // numSplits 4, for example, gives 0, 0.25, 0.5, 0.75, 1 and then 0 again, so one cycle
            // takes numSplits + 1 calls.
            double umin = (1 / (double)numSplits) * currentSplitIndex;
            if (currentSplitIndex != numSplits) {
                currentSplitIndex = currentSplitIndex + 1;
            } else {
                currentSplitIndex = 0;
            }



            double angleDegree = 90;
            double elevation = r.getOffset();
            var result = new List<Vertex>();
            double roadwidth = r.getWidth() / 2;


            double angleRad = Math.Atan2(dx, dz) + angleDegree * (Math.PI / 180d);

            double x1 = Math.Round(x + (roadwidth) * Math.Sin(angleRad), 6);
            double z1 = Math.Round(z + (roadwidth) * Math.Cos(angleRad), 6);

            double x2 = Math.Round(x - (roadwidth) * Math.Sin(angleRad), 6);
            double z2 = Math.Round(z - (roadwidth) * Math.Cos(angleRad), 6);

            double xc1;
            double zc1;
            double xc2;
            double zc2;
            if (r.getCenterWidth() > 0) {
                // Mitte muss mittig zum Trenner liegen
                double halfcenterwidth = r.getCenterWidth() / 2;
                xc1 = Math.Round(x + (halfcenterwidth) * Math.Sin(angleRad), 6);
                zc1 = Math.Round(z + (halfcenterwidth) * Math.Cos(angleRad), 6);
                xc2 = Math.Round(x - (halfcenterwidth) * Math.Sin(angleRad), 6);
                zc2 = Math.Round(z - (halfcenterwidth) * Math.Cos(angleRad), 6);
            } else {
                // The two edges get 0 and 1 in the seventh Vertex argument and umin in the last.
                result.Add(new Vertex(x1, y + elevation, z1, 0, 1 + dy, 0, 0, umin));
                result.Add(new Vertex(x2, y + elevation, z2, 0, 1 + dy, 0, 1, umin));
                return result;
            }

            double umax = 0;
            double vmax = 0;

            // lineType picks the center strip's pair of seventh-argument values from a fixed
            // table; any value outside 0 to 4 leaves both at 0.
            switch (r.getLineType()) {
                case 0:
                    umax = 0.93359375;
                    vmax = 0.96484375;
                    break;
                case 1:
                    umax = 0.96875;
                    vmax = 1;
                    break;
                case 2:
                    umax = 0.96875;
                    vmax = 1.0390625;
                    break;
                case 3:
                    umax = 0.93359375;
                    vmax = 1;
                    break;
                case 4:
                    umax = 1;
                    vmax = 0.93359375;
                    break;
            }



            switch (index) {
                case 0:


                    result.Add(new Vertex(x1, y + elevation, z1, 0, 1 + dy, 0, 0, umin));
                    result.Add(new Vertex(xc1, y + elevation, zc1, 0, 1 + dy, 0, 0.90234375, umin));
                    break;
                case 1:

                    result.Add(new Vertex(xc1, y + elevation, zc1, 0, 1 + dy, 0, umax, umin));
                    result.Add(new Vertex(xc2, y + elevation, zc2, 0, 1 + dy, 0, vmax, umin));
                    break;
                case 2:

                    result.Add(new Vertex(xc2, y + elevation, zc2, 0, 1 + dy, 0, 0.90234375, umin));
                    result.Add(new Vertex(x2, y + elevation, z2, 0, 1 + dy, 0, 0, umin));
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns the strip for one extension; left true means re_left, on the + side. The strip
        /// includes the road-edge vertex so it joins the road strip. The chosen extension must be
        /// set: a null fails the SideSlope test, the Sidewalk cast gives null, and the first getter
        /// call throws NullReferenceException. The method advances the shared split counter just as
        /// createRoadVerts does.
        /// </summary>
        public static List<Vertex> createRoadExtensionVerts(bool left) {
            double umin = (1 / (double)numSplits) * currentSplitIndex;
            if (currentSplitIndex != numSplits) {
                currentSplitIndex = currentSplitIndex + 1;
            } else {
                currentSplitIndex = 0;
            }
            double angleDegree = 90;
            double elevation = r.getOffset();
            var result = new List<Vertex>();
            double roadwidth = r.getWidth() / 2;
            RoadExtension re_left = r.getReLeft();
            RoadExtension re_right = r.getReRight();
            double angleRad = Math.Atan2(dx, dz) + angleDegree * (Math.PI / 180d);

            if (left) {
                if (re_left is SideSlope) {
                    SideSlope o_re_left = ((SideSlope)re_left);
                    // The shoulder vertex's share of the seventh argument. For example, shoulder 2
                    // and falloff 6 give 1 - 2/8 = 0.75, with 0 at the outer edge and 1 at the
                    // road edge. If both widths are 0 the result is NaN.
                    double ushoulder = 1 - (o_re_left.getShoulderWidth() / (o_re_left.getShoulderWidth() + o_re_left.getFalloffWidth()));
                    double sx = Math.Abs(Math.Cos(degToRad(o_re_left.getShoulderAngle())) * o_re_left.getShoulderWidth());
                    double sy = Math.Sin(degToRad(o_re_left.getShoulderAngle())) * o_re_left.getShoulderWidth();
                    double fx = Math.Abs(Math.Cos(degToRad(o_re_left.getFalloffAngle())) * o_re_left.getFalloffWidth());
                    double fy = Math.Sin(degToRad(o_re_left.getFalloffAngle())) * o_re_left.getFalloffWidth();

                    double fx1 = Math.Round(x + (roadwidth + sx + fx) * Math.Sin(angleRad), 6);
                    double fz1 = Math.Round(z + (roadwidth + sx + fx) * Math.Cos(angleRad), 6);
                    double sx1 = Math.Round(x + (roadwidth + sx) * Math.Sin(angleRad), 6);
                    double sz1 = Math.Round(z + (roadwidth + sx) * Math.Cos(angleRad), 6);
                    double bx1 = Math.Round(x + (roadwidth) * Math.Sin(angleRad), 6);
                    double bz1 = Math.Round(z + (roadwidth) * Math.Cos(angleRad), 6);

                    result.Add(new Vertex(fx1, y + elevation - sy - fy, fz1, 0, 1 + dy, 0, 0, umin));
                    result.Add(new Vertex(sx1, y + elevation - sy, sz1, 0, 1 + dy, 0, ushoulder, umin));
                    result.Add(new Vertex(bx1, y + elevation, bz1, 0, 1 + dy, 0, 1, umin));
                } else {
                    Sidewalk o_re_left = ((Sidewalk)re_left);
                    double fx, fy;
                    if (o_re_left.getFalloff()) {
                        fx = Math.Cos(degToRad(o_re_left.getFalloffAngle())) * o_re_left.getFalloffWidth();
                        fy = Math.Sin(degToRad(o_re_left.getFalloffAngle())) * o_re_left.getFalloffWidth();
                    } else {
                        fx = 0d;
                        // Without a falloff, the outer vertex drops to y - 1.25 * height. This is
                        // a smaller drop than the 2 * height used in BuildSegementVerts.
                        fy = (o_re_left.getHeight() * 1.25) + r.getOffset();
                    }

                    double fx1 = Math.Round(x + (roadwidth + fx + o_re_left.getWidth()) * Math.Sin(angleRad), 6);
                    double fz1 = Math.Round(z + (roadwidth + fx + o_re_left.getWidth()) * Math.Cos(angleRad), 6);
                    double sx1 = Math.Round(x + (roadwidth + o_re_left.getWidth()) * Math.Sin(angleRad), 6);
                    double sz1 = Math.Round(z + (roadwidth + o_re_left.getWidth()) * Math.Cos(angleRad), 6);
                    double bx = Math.Round(x + (roadwidth) * Math.Sin(angleRad), 6);
                    double bz = Math.Round(z + (roadwidth) * Math.Cos(angleRad), 6);

                    result.Add(new Vertex(fx1, y + elevation - fy, fz1, 0, 1 + dy, 0, 0, umin));
                    result.Add(new Vertex(sx1, y + elevation + o_re_left.getHeight(), sz1, 0, 1 + dy, 0, 0.1953125, umin));
                    result.Add(new Vertex(bx, y + elevation + o_re_left.getHeight(), bz, 0, 1 + dy, 0, 0.93475, umin));
                    // Sidewalks give four vertices. The curb top and the road edge share x and z,
                    // so the strip has a vertical curb face between them.
                    result.Add(new Vertex(bx, y + elevation, bz, 0, 1 + dy, 0, 1, umin));

                }


            } else {
                if (re_right is SideSlope) {
                    SideSlope o_re_right = ((SideSlope)re_right);
                    double ushoulder = 1 - (o_re_right.getShoulderWidth() / (o_re_right.getShoulderWidth() + o_re_right.getFalloffWidth()));
                    double sx = Math.Abs(Math.Cos(degToRad(o_re_right.getShoulderAngle())) * o_re_right.getShoulderWidth());
                    double sy = Math.Sin(degToRad(o_re_right.getShoulderAngle())) * o_re_right.getShoulderWidth();
                    double fx = Math.Abs(Math.Cos(degToRad(o_re_right.getFalloffAngle())) * o_re_right.getFalloffWidth());
                    double fy = Math.Sin(degToRad(o_re_right.getFalloffAngle())) * o_re_right.getFalloffWidth();

                    double bx1 = Math.Round(x - (roadwidth) * Math.Sin(angleRad), 6);
                    double bz1 = Math.Round(z - (roadwidth) * Math.Cos(angleRad), 6);
                    double sx1 = Math.Round(x - (roadwidth + sx) * Math.Sin(angleRad), 6);
                    double sz1 = Math.Round(z - (roadwidth + sx) * Math.Cos(angleRad), 6);
                    double fx1 = Math.Round(x - (roadwidth + sx + fx) * Math.Sin(angleRad), 6);
                    double fz1 = Math.Round(z - (roadwidth + sx + fx) * Math.Cos(angleRad), 6);

                    // The right side lists its vertices from the road edge outward, the reverse of
                    // the left side's order, so the seventh argument runs from 1 to 0.
                    result.Add(new Vertex(bx1, y + elevation, bz1, 0, 1 + dy, 0, 1, umin));
                    result.Add(new Vertex(sx1, y + elevation - sy, sz1, 0, 1 + dy, 0, ushoulder, umin));
                    result.Add(new Vertex(fx1, y + elevation - sy - fy, fz1, 0, 1 + dy, 0, 0, umin));

                } else {
                    Sidewalk o_re_right = ((Sidewalk)re_right);
                    double fx, fy;
                    if (o_re_right.getFalloff()) {
                        fx = Math.Cos(degToRad(o_re_right.getFalloffAngle())) * o_re_right.getFalloffWidth();
                        fy = Math.Sin(degToRad(o_re_right.getFalloffAngle())) * o_re_right.getFalloffWidth();
                    } else {
                        fx = 0d;
                        fy = (o_re_right.getHeight() * 1.25) + r.getOffset();
                    }
                    double bx = Math.Round(x - (roadwidth) * Math.Sin(angleRad), 6);
                    double bz = Math.Round(z - (roadwidth) * Math.Cos(angleRad), 6);
                    double sx1 = Math.Round(x - (roadwidth + o_re_right.getWidth()) * Math.Sin(angleRad), 6);
                    double sz1 = Math.Round(z - (roadwidth + o_re_right.getWidth()) * Math.Cos(angleRad), 6);
                    double fx1 = Math.Round(x - (roadwidth + fx + o_re_right.getWidth()) * Math.Sin(angleRad), 6);
                    double fz1 = Math.Round(z - (roadwidth + fx + o_re_right.getWidth()) * Math.Cos(angleRad), 6);

                    result.Add(new Vertex(bx, y + elevation, bz, 0, 1 + dy, 0, 1, umin));
                    result.Add(new Vertex(bx, y + elevation + o_re_right.getHeight(), bz, 0, 1 + dy, 0, 0.93475, umin));
                    result.Add(new Vertex(sx1, y + elevation + o_re_right.getHeight(), sz1, 0, 1 + dy, 0, 0.1953125, umin));
                    result.Add(new Vertex(fx1, y + elevation - fy, fz1, 0, 1 + dy, 0, 0, umin));
                }

            }

            return result;
        }

        /// <summary>
        /// Returns { centerX, centerY, centerZ, radius }. Two passes find an approximate farthest
        /// pair, and the center is their midpoint; it is never moved afterwards. The radius then
        /// grows to the largest center-to-vertex distance, so every vertex lies inside. Example for
        /// (0,0,0), (4,0,0), (2,3,0): v1 is (4,0,0) and v2 is (0,0,0), so the center is (2,0,0)
        /// with starting radius 2, which (2,3,0) grows to 3. A single vertex gives radius 0; an
        /// empty list throws ArgumentOutOfRangeException.
        /// </summary>
        public static double[] buildBoundingSphere(List<Vertex> vl) {
            double[] bs = new double[4];

            //to find the maximum distance:
            int id_v1 = 0;
            int id_v2 = 0;
            double maxDistance = 0.0;

            //find the furthest Vertex v1 from first Vertex in List
            for (int i = 1; i < vl.Count; i++) {
                double distance = RC_Utils.calcVertDistance(vl[0], vl[i]);
                if (distance > maxDistance) {
                    maxDistance = distance;
                    id_v1 = i;
                }
            }

            maxDistance = 0.0;
            //find the furthest Vertex v2 from v1 in List.
            for (int i = 0; i < vl.Count; i++) {
                double distance = RC_Utils.calcVertDistance(vl[id_v1], vl[i]);
                if (distance > maxDistance) {
                    maxDistance = distance;
                    id_v2 = i;
                }
            }


            //initial Bounding Sphere, da v1 und v2 den weitesten Abstand zueinander haben, ist der Mittelpunkt der Kugel die Mitte der Verbindungsstrecke zwischen v1 und v2,
            //der Radius entspricht der halben Länge der Verb.strecke A(v1|v2)
            Array.Copy(RC_Utils.calcCenterCoord(vl[id_v1], vl[id_v2]), bs, 3);
            // This local r is the radius, and it hides the static Road field r inside this method.
            double r = RC_Utils.calcVertDistance(vl[id_v1], vl[id_v2]) / 2;

            //Fit sphere, jeden Punkt in einen radius einbeziehen, Radius muss stets garantieren dass kugel alle Punkte enthält
            Vertex center = new Vertex(bs[0], bs[1], bs[2], 0, 0, 0, 0, 0);
            foreach (var v in vl) {
                double d = RC_Utils.calcVertDistance(center, v);
                if (d > r) {
                    r = d;
                }
            }
            bs[3] = r;
            return bs;
        }

        public static double calcVertDistance(Vertex v1, Vertex v2) {
            return calcPointDistance(v1.getCoord(), v2.getCoord());
        }

        /// <summary>
        /// Euclidean distance, using the first three entries of each array.
        /// </summary>
        public static double calcPointDistance(double[] p1, double[] p2) {
            double distance = Math.Pow(Math.Pow(p2[0] - p1[0], 2) + Math.Pow(p2[1] - p1[1], 2) + Math.Pow(p2[2] - p1[2], 2), 0.5);
            return distance;
        }

        /// <summary>
        /// Midpoint of the two vertex coordinates, taken per component.
        /// </summary>
        public static double[] calcCenterCoord(Vertex v1, Vertex v2) {
            double[] a = v1.getCoord();
            double[] b = v2.getCoord();

            double cx = (a[0] + b[0]) / 2;
            double cy = (a[1] + b[1]) / 2;
            double cz = (a[2] + b[2]) / 2;

            return new double[] { cx, cy, cz };
        }

        /// <summary>
        /// Returns the angle of (x, y) in degrees from the +x axis, in the range [0, 360). The axis
        /// cases return exact values first, which avoids dividing by zero in y / x. Example: (1,
        /// -1) gives Atan -45, then 270 + 90 - 45 = 315; (-1, 1) gives 180 - 45 = 135.
        /// </summary>
        private double vectorAngle(double x, double y) {
            if (x == 0) {
                return y > 0 ? 90 : y == 0 ? 0 : 270;
            } else if (y == 0) {
                return x >= 0 ? 0 : 180;
            }

            double ret = radToDeg(Math.Atan(y / x));
            if (x < 0 && y < 0) {
                // quadrant Ⅲ
                ret = 180 + ret;
            } else if (x < 0) {
                // quadrant Ⅱ
                ret = 180 + ret;
            } else if (y < 0) {
                // quadrant Ⅳ
                ret = 270 + (90 + ret);
            }
            return ret;
        }

        private double radToDeg(double r) {
            return (r * 180) / Math.PI;
        }

        private static double degToRad(double d) {
            return (d * Math.PI) / 180;
        }

        /// <summary>
        /// numSplits is width / spacing rounded by Convert.ToInt32, which rounds .5 to the nearest
        /// even number. For example, spacing 2 and width 8 give 4, and spacing 3 gives 3 (2.67
        /// rounded). Spacing 0 makes the quotient infinite, and Convert throws OverflowException.
        /// </summary>
        public static void updateUVsettings(double spacing, double width) {
            numSplits = Convert.ToInt32(1 / (spacing / width));
        }

        public static int getNumSplits() {
            return numSplits;
        }

        /// <summary>
        /// Call this before starting a new run of strips so that umin starts at 0.
        /// </summary>
        public static void resetCurrentSplitIndex() {
            currentSplitIndex = 0;
        }

        /// <summary>
        /// dy is stored as -|yDir|, so the 1 + dy passed to every Vertex is at most 1; yDir 0.2 and
        /// -0.2 both give 0.8. dx, dz and the point are stored as given.
        /// </summary>
        public static void updatePointData(Road road, double xCoord, double yCoord, double zCoord, double xDir, double yDir, double zDir) {
            r = road;
            x = xCoord;
            y = yCoord;
            z = zCoord;
            dx = xDir;
            dy = Math.Abs(yDir) * -1;
            dz = zDir;
        }
    }

}
