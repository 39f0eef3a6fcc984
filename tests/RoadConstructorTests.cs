/*
 * Tests the RoadConstructor form and its geometry helpers. One test fills the form, exports a road
 * and checks the exported i3d XML for consistency: vertex and index counts, subset ranges,
 * material and file references, and the bounding sphere. Another test starts Program.Main through
 * reflection and uses a timer to fill the form and export once the form is open. Others call
 * RC_Utils directly. They rely on the state it keeps between calls, so StraightRoad must set the
 * UV settings, the split index and the current point before createRoadVerts or
 * createRoadExtensionVerts is called.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using RoadConstructor;
using Xunit;
using Form = RoadConstructor.RoadConstructor;

namespace Tests
{
    public class RoadConstructorTests
    {
        /// <summary>
        /// The file holds three spline points with a position (x, y, z) and a direction (dx, dy,
        /// dz). The first two run straight along +z at z 0 and 4, and the third is offset and
        /// tilted. Three points give three vertex rows in the export.
        /// </summary>
        static string SplineFile(string dir)
        {
            var file = Path.Combine(dir, "spline.xml");
            File.WriteAllText(file, "<SplineCoords>"
                + "<param x=\"0\" y=\"0\" z=\"0\" dx=\"0\" dy=\"0\" dz=\"1\"/>"
                + "<param x=\"0\" y=\"0\" z=\"4\" dx=\"0\" dy=\"0\" dz=\"1\"/>"
                + "<param x=\"1\" y=\"0.5\" z=\"8\" dx=\"0.2425\" dy=\"0.1\" dz=\"0.9701\"/>"
                + "</SplineCoords>");
            return file;
        }

        /// <summary>
        /// Splits on spaces and commas and parses with the invariant culture, so "10 0 0" becomes
        /// {10, 0, 0} and a single value "5" becomes {5}.
        /// </summary>
        static double[] Numbers(XmlNode node, string attribute)
        {
            return node.Attributes[attribute].Value.Split(new[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// Finds the first control with that name, searching nested controls too; an unknown name
        /// throws IndexOutOfRangeException. The value is assigned by control type. NumericUpDown
        /// goes through Convert.ToDecimal, so 10 and 0.5 both work. ComboBox takes an int index,
        /// CheckBox a bool, and anything else takes a string; a value of the wrong type throws
        /// InvalidCastException.
        /// </summary>
        static void Set(Control form, string name, object value)
        {
            var control = form.Controls.Find(name, true)[0];
            if (control is NumericUpDown number) number.Value = System.Convert.ToDecimal(value);
            else if (control is ComboBox box) box.SelectedIndex = (int)value;
            else if (control is CheckBox check) check.Checked = (bool)value;
            else control.Text = (string)value;
        }

        [Fact]
        public void The_form_exports_a_consistent_i3d()
        {
            var dir = Helpers.NewTempDir();
            // The export writes into this static folder, and the test later loads TestRoad.i3d
            // from it.
            Program.TARGET_DIR = dir;
            using (var form = new Form())
            {
                form.Show();
                Set(form, "txt_Name", "TestRoad");
                Set(form, "num_CenterWidth", 0.5);
                Set(form, "num_TranslationX", 10);
                Set(form, "cmbBx_LeftType", 1);
                Set(form, "cmbBx_RightType", 2);
                Assert.True(form.LoadSpline(SplineFile(dir)));
                ((Button)form.Controls.Find("btn_Export", true)[0]).PerformClick();
            }

            var i3d = new XmlDocument();
            i3d.Load(Path.Combine(dir, "TestRoad.i3d"));
            // Each vertex is its "p" coordinate triple, and each triangle is its three "vi" vertex
            // indices.
            var vertices = i3d.SelectNodes("//Vertices/v").Cast<XmlNode>().Select(v => Numbers(v, "p")).ToList();
            var triangles = i3d.SelectNodes("//Triangles/t").Cast<XmlNode>().Select(t => Numbers(t, "vi")).ToList();
            var subsets = i3d.SelectNodes("//Subsets/Subset");
            // Three lanes, a sidewalk (4 vertices a row) and a side slope (3), over three spline points.
            Assert.Equal(5, subsets.Count);
            // Thirteen vertices a row over three rows: 3 × (2 + 2 + 2 + 4 + 3) = 39.
            Assert.Equal(3 * (2 + 2 + 2 + 4 + 3), vertices.Count);
            Assert.Equal(vertices.Count, int.Parse(i3d.SelectSingleNode("//Vertices").Attributes["count"].Value));
            Assert.Equal(vertices.Count, subsets.Cast<XmlNode>().Sum(s => (int)Numbers(s, "numVertices")[0]));
            // Three indices per triangle, so the subsets' numIndices must add up to three times
            // the triangle count.
            Assert.Equal(triangles.Count * 3, subsets.Cast<XmlNode>().Sum(s => (int)Numbers(s, "numIndices")[0]));
            Assert.All(triangles, t => Assert.All(t, i => Assert.InRange(i, 0, vertices.Count - 1)));
            // Each subset's triangles use only that subset's vertices.
            var firstTriangle = 0;
            foreach (XmlNode s in subsets)
            {
                var first = Numbers(s, "firstVertex")[0];
                var count = Numbers(s, "numVertices")[0];
                var tris = (int)Numbers(s, "numIndices")[0] / 3;
                Assert.All(triangles.Skip(firstTriangle).Take(tris), t => Assert.All(t, i => Assert.InRange(i, first, first + count - 1)));
                firstTriangle += tris;
            }

            var fileIds = i3d.SelectNodes("//Files/File").Cast<XmlElement>().Select(f => f.GetAttribute("fileId")).ToList();
            var materials = i3d.SelectNodes("//Materials/Material").Cast<XmlElement>().ToList();
            Assert.Equal(3, materials.Count);
            // Every texture element of every material must point at a fileId declared under Files.
            Assert.All(materials, m => Assert.All(m.ChildNodes.Cast<XmlElement>(), t => Assert.Contains(t.GetAttribute("fileId"), fileIds)));
            var shape = i3d.SelectSingleNode("//Scene/Shape");
            Assert.Equal("TestRoad", shape.Attributes["name"].Value);
            // The x translation comes from num_TranslationX, set to 10 above.
            Assert.Equal(new double[] { 10, 0, 0 }, Numbers(shape, "translation"));
            var materialIds = Numbers(shape, "materialIds");
            // Five subsets get material ids drawn from only three materials, so some ids repeat;
            // each id must still match a declared materialId.
            Assert.Equal(5, materialIds.Length);
            Assert.All(materialIds, id => Assert.Contains(materials, m => m.GetAttribute("materialId") == id.ToString(CultureInfo.InvariantCulture)));

            var its = i3d.SelectSingleNode("//Shapes/IndexedTriangleSet");
            var center = Numbers(its, "bvCenter");
            var radius = Numbers(its, "bvRadius")[0];
            // Each vertex's Euclidean distance from bvCenter, with coordinates paired by Zip, must
            // be within bvRadius; 1e-9 allows for rounding in the written values.
            Assert.All(vertices, v => Assert.True(System.Math.Sqrt(v.Zip(center, (a, b) => (a - b) * (a - b)).Sum()) <= radius + 1e-9));
        }

        [Fact]
        public void Without_a_target_folder_it_warns_and_exports_into_the_working_folder()
        {
            var dir = Helpers.NewTempDir();
            // The working folder is process-wide, so it is restored in finally even if Main
            // throws.
            var cwd = System.Environment.CurrentDirectory;
            System.Environment.CurrentDirectory = dir;
            try
            {
                // Set up before Main so the warning box shown without a target folder gets its OK
                // answer instead of waiting.
                Helpers.AnswerNextMessageBox("OK");
                // This is the Windows Forms timer, so Tick is raised on the thread that runs
                // Main's message handling and the handler can use the form directly.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<Form>().FirstOrDefault();
                    // Polls every 200 ms until the form is open.
                    if (form == null) return;
                    // Stopped first so the export runs only once.
                    timer.Stop();
                    Set(form, "txt_Name", "Road");
                    form.LoadSpline(SplineFile(dir));
                    ((Button)form.Controls.Find("btn_Export", true)[0]).PerformClick();
                    form.Close();
                };
                timer.Start();
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                System.Environment.CurrentDirectory = cwd;
            }
            Assert.True(File.Exists(Path.Combine(dir, "Road.i3d")));
        }

        [Fact]
        public void A_file_that_is_no_spline_is_refused()
        {
            var dir = Helpers.NewTempDir();
            var file = Path.Combine(dir, "road.xml");
            // A SplineCoords root with no param points has to be refused.
            File.WriteAllText(file, "<SplineCoords></SplineCoords>");
            using (var form = new Form())
            {
                // Refusal shows a message box, which is answered in advance.
                Helpers.AnswerNextMessageBox("OK");
                Assert.False(form.LoadSpline(file));
            }
            // A null path gives false instead of an exception.
            Assert.False(RC_Utils.IsXmlSpline(null));
        }

        /// <summary>
        /// The numbers can be read off the vertex assertions: width 8 puts the edges at x ±4, and
        /// height 0.1 puts the surface at y 0.1. The road is returned because BuildSegementVerts
        /// takes it explicitly, while the other helpers use the point stored by updatePointData.
        /// </summary>
        static Road StraightRoad(double centerWidth, int lineType, RoadExtension left, RoadExtension right)
        {
            var road = new Road("r", 2, centerWidth, 8, 0.1, left, right, lineType, new double[3]);
            RC_Utils.updateUVsettings(2, 8);
            RC_Utils.resetCurrentSplitIndex();
            // Heading along +z: left is +x, right is -x.
            RC_Utils.updatePointData(road, 0, 0, 0, 0, 0, 1);
            return road;
        }

        /// <summary>
        /// Rounding to six places lets exact array equality hold despite floating-point error.
        /// </summary>
        static double[] Rounded(Vertex v)
        {
            return v.getCoord().Select(c => System.Math.Round(c, 6)).ToArray();
        }

        static void AssertVertex(Vertex v, double x, double y, double z, double u)
        {
            var c = v.getCoord();
            Assert.Equal(x, c[0], 6);
            Assert.Equal(y, c[1], 6);
            Assert.Equal(z, c[2], 6);
            // The second UV component is always 0 in these rows, so u 0.96875 is expected as
            // "0.96875 0".
            Assert.Equal(u.ToString(CultureInfo.InvariantCulture) + " 0", v.getUv());
        }

        [Fact]
        public void A_road_without_divider_is_one_strip_across_the_width()
        {
            StraightRoad(0, 0, null, null);

            // Without a divider, lane 0 is one strip from x 4 to x −4 at surface height, with u
            // running from 0 to 1.
            var row = RC_Utils.createRoadVerts(0);

            Assert.Equal(2, row.Count);
            AssertVertex(row[0], 4, 0.1, 0, 0);
            AssertVertex(row[1], -4, 0.1, 0, 1);
        }

        [Fact]
        public void The_line_type_sets_the_uv_range_of_the_divider()
        {
            StraightRoad(1, 2, null, null);

            var divider = RC_Utils.createRoadVerts(1);

            // With centre width 1, the divider edges sit at x ±0.5. Line type 2 gives them a u
            // span of 1.0390625 − 0.96875 = 0.0703125.
            AssertVertex(divider[0], 0.5, 0.1, 0, 0.96875);
            AssertVertex(divider[1], -0.5, 0.1, 0, 1.0390625);
            Assert.Equal(4, RC_Utils.getNumSplits());
        }

        [Fact]
        public void A_sidewalk_drops_straight_down_without_falloff_and_slopes_out_with_it()
        {
            // The left sidewalk has width 2 and height 0.2 with no falloff. The right one adds a
            // falloff of width 1 at 90 degrees.
            StraightRoad(0, 0, new Sidewalk(2, 0.2), new Sidewalk(2, 0.2, 1, 90));

            var left = RC_Utils.createRoadExtensionVerts(true);
            var right = RC_Utils.createRoadExtensionVerts(false);

            Assert.Equal(4, left.Count);
            // Outer edge: 1.25 times the height plus the offset below the road surface.
            Assert.Equal(new[] { 6, -0.25, 0 }, Rounded(left[0]));
            // The kerb top is the surface plus the sidewalk height: 0.1 + 0.2 = 0.3.
            Assert.Equal(new[] { 6, 0.3, 0 }, Rounded(left[1]));
            // Left vertices run from the outer edge inwards, ending at the road edge (4, 0.1).
            Assert.Equal(new[] { 4, 0.1, 0 }, Rounded(left[3]));
            Assert.Equal(4, right.Count);
            // A 90 degree falloff of width 1 goes straight down by 1 beyond the kerb.
            Assert.Equal(new[] { -6, -0.9, 0 }, Rounded(right[3]));
        }

        [Fact]
        public void A_segment_row_runs_from_the_left_edge_over_the_road_to_the_right_edge()
        {
            var road = StraightRoad(1, 0, new Sidewalk(2, 0.2), new SideSlope(1, 90, 2, 0));

            var row = RC_Utils.BuildSegementVerts(road, 0, 0, 0, 0, 0, 1);

            var xs = row.Select(v => System.Math.Round(v.getCoord()[0], 6)).ToArray();
            // Nine vertices: four from the sidewalk (6, 6, 4, 4), the two divider edges (±0.5) and
            // three from the side slope (−4, −4, −6).
            Assert.Equal(new double[] { 6, 6, 4, 4, 0.5, -0.5, -4, -4, -6 }, xs);
            // Without falloff the sidewalk edge drops by twice the height plus the offset.
            Assert.Equal(0.1 - 0.5, row[0].getCoord()[1], 6);
            // The 90 degree shoulder drops by its width, the flat falloff adds its width outwards.
            Assert.Equal(0.1 - 1, row[7].getCoord()[1], 6);
            // SideSlope(1, 90, 2, 0) moves 2 outwards from −4 to −6 at the same height −0.9.
            Assert.Equal(0.1 - 1, row[8].getCoord()[1], 6);
        }

        [Fact]
        public void A_material_names_its_shader_only_when_it_has_one()
        {
            var plain = new Material("m", "a.dds", "n.dds", "g.dds").toXml();
            // The fifth argument is a shader path; without it the material has no customShaderId.
            var shaded = new Material("s", "a.dds", "n.dds", "g.dds", "shaders/road.xml").toXml();

            // Three files: texture, normal map and gloss map, in constructor order.
            Assert.Equal(3, plain.SelectNodes("//Files/File").Count);
            Assert.Null(plain.SelectSingleNode("//Material").Attributes["customShaderId"]);
            var files = shaded.SelectNodes("//Files/File").Cast<XmlElement>().ToList();
            Assert.Equal(4, files.Count);
            var material = (XmlElement)shaded.SelectSingleNode("//Material");
            // The shader file comes fourth and is referenced by customShaderId. Texture and
            // Glossmap point at the first and third files.
            Assert.Equal(files[3].GetAttribute("fileId"), material.GetAttribute("customShaderId"));
            Assert.Equal(files[0].GetAttribute("fileId"), ((XmlElement)material.SelectSingleNode("Texture")).GetAttribute("fileId"));
            Assert.Equal(files[2].GetAttribute("fileId"), ((XmlElement)material.SelectSingleNode("Glossmap")).GetAttribute("fileId"));
        }
    }
}
