/*
 * Builds a road model from the form's controls and a loaded spline, then writes it as an .i3d XML
 * file. LoadSpline fills the spline field, and export refuses to run until it is set. Export
 * resets the vertex ids and sets the UV settings, then builds one mesh subset per lane and side
 * extension in a fixed order. For each subset it walks every spline point, calling
 * RC_Utils.updatePointData before each vertex-creating lambda, because the lambdas receive no
 * coordinates themselves. The subsets are then merged into one shape, and BuildI3d writes
 * vertices, triangles, per-subset offsets and materials in that same subset order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace RoadConstructor {
    /// <summary>
    /// Main window: takes the road settings and a spline file, builds the road meshes and exports
    /// them as an .i3d file into Program.TARGET_DIR.
    /// </summary>
    public partial class RoadConstructor : Form {
        /// <summary>
        /// Stays null until a file passes the spline check; a rejected file leaves the previously
        /// loaded spline in place.
        /// </summary>
        private XmlDocument spline;

        public RoadConstructor() {
            InitializeComponent();
            // Index 0 of each side combo falls to the default branch of CreateExtension, so a new
            // form starts with no side extensions.
            cmbBx_LineType.SelectedIndex = 0;
            cmbBx_LeftType.SelectedIndex = 0;
            cmbBx_RightType.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads a spline file; a file that is no spline is reported and the loaded spline is kept.
        /// </summary>
        internal bool LoadSpline(string file) {
            // Any load failure, such as a missing file or malformed XML, is swallowed here. The
            // null then goes to the same IsXmlSpline check as a parsed non-spline document.
            XmlDocument xdoc = new XmlDocument();
            try {
                xdoc.Load(file);
            } catch (Exception) {
                xdoc = null;
            }
            if (!RC_Utils.IsXmlSpline(xdoc)) {
                MessageBox.Show("The file " + Path.GetFileName(file) + " is no spline file.", "Invalid spline", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The field is assigned only after the check passes, so a failed load never clears a
            // working spline.
            spline = xdoc;
            // Uses the same XPath as BuildSubset, so the shown count is the number of points each
            // subset walks.
            lbl_SplineFile.Text = Path.GetFileName(file) + ": " + spline.SelectNodes("//SplineCoords/param").Count + " points";
            return true;
        }

        private void btn_LoadSpline_Click(object sender, EventArgs e) {
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                // The result is ignored; a rejected file has already been reported by LoadSpline.
                LoadSpline(openFileDialog.FileName);
            }
        }

        private void btn_Export_Click(object sender, EventArgs e) {
            if (spline == null) {
                MessageBox.Show("Load a spline file first.", "No spline", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Export's exceptions, such as a FormatException from Coord, are not caught here.
            lbl_Status.Text = "Exported to " + Export();
        }

        private void cmbBx_LeftType_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateSideLabels(cmbBx_LeftType, lbl_LeftWidth, lbl_LeftHeight);
        }

        private void cmbBx_RightType_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateSideLabels(cmbBx_RightType, lbl_RightWidth, lbl_RightHeight);
        }

        private static void UpdateSideLabels(ComboBox type, Label width, Label height) {
            // Index 2 is the side slope in CreateExtension, where the width and height fields
            // carry the shoulder width and angle.
            bool slope = type.SelectedIndex == 2;
            width.Text = slope ? "Shoulder width" : "Width";
            height.Text = slope ? "Shoulder angle" : "Height";
        }

        private Road CreateRoad() {
            // Converts decimal control values to double. The array ends up as the Shape element's
            // translation attribute.
            double[] translation = new double[] { (double)num_TranslationX.Value, (double)num_TranslationY.Value, (double)num_TranslationZ.Value };
            return new Road(txt_Name.Text, (double)num_SegmentLength.Value, (double)num_CenterWidth.Value, (double)num_Width.Value, (double)num_Offset.Value,
                CreateExtension(cmbBx_LeftType, num_LeftWidth, num_LeftHeight, ckBx_LeftFalloff, num_LeftFalloffWidth, num_LeftFalloffAngle),
                CreateExtension(cmbBx_RightType, num_RightWidth, num_RightHeight, ckBx_RightFalloff, num_RightFalloffWidth, num_RightFalloffAngle),
                cmbBx_LineType.SelectedIndex, translation);
        }

        /// <summary>
        /// Type 1 is a sidewalk (with falloff when checked), type 2 a side slope whose width and
        /// height fields hold the shoulder width and angle, anything else no extension.
        /// </summary>
        private static RoadExtension CreateExtension(ComboBox type, NumericUpDown width, NumericUpDown height, CheckBox falloff, NumericUpDown falloffWidth, NumericUpDown falloffAngle) {
            // A side slope always receives the falloff values, whether or not the falloff box is
            // checked.
            switch (type.SelectedIndex) {
                case 1:
                    if (falloff.Checked) {
                        return new Sidewalk((double)width.Value, (double)height.Value, (double)falloffWidth.Value, (double)falloffAngle.Value);
                    }
                    return new Sidewalk((double)width.Value, (double)height.Value);
                case 2:
                    return new SideSlope((double)width.Value, (double)height.Value, (double)falloffWidth.Value, (double)falloffAngle.Value);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds every subset mesh one after another, so vertex ids are indices into the combined
        /// vertex list, and writes TARGET_DIR/name.i3d.
        /// </summary>
        private string Export() {
            // The road is rebuilt from the current control values on every export.
            Road road = CreateRoad();
            List<Material> materials = new List<Material>();
            Material roadMat = new Material("road_mat", "textures/road_diffuse.dds", "textures/road_normal.dds", "textures/road_specular.dds");
            Material sidewalkMat = null;
            Material slopeMat = null;
            materials.Add(roadMat);

            // Creates each side material at most once and appends it to materials on first use, so
            // roadMat is always first. Any extension that is not a Sidewalk gets the slope
            // material.
            Material extensionMaterial(RoadExtension re) {
                if (re is Sidewalk) {
                    if (sidewalkMat == null) {
                        sidewalkMat = new Material("sidewalk_mat", "textures/sidewalk_diffuse.dds", "textures/sidewalk_normal.dds", "textures/sidewalk_specular.dds");
                        materials.Add(sidewalkMat);
                    }
                    return sidewalkMat;
                }
                if (slopeMat == null) {
                    slopeMat = new Material("sideslope_mat", "textures/sideslope_diffuse.dds", "textures/sideslope_normal.dds", "textures/sideslope_specular.dds");
                    materials.Add(slopeMat);
                }
                return slopeMat;
            }

            // Vertex ids restart at the beginning of every export, before any subset is built.
            Vertex.resetVID();
            // Must run before any vertex is created, since every subset below creates vertices.
            RC_Utils.updateUVsettings((double)num_UvSpacing.Value, road.getWidth());
            // A positive center width gives three lane subsets with indices 0, 1 and 2; for a road
            // named "Main" they are Main_lane0, Main_lane1 and Main_lane2. Otherwise a single
            // Main_lane subset uses index 0.
            if (road.getCenterWidth() > 0) {
                for (int i = 0; i < 3; i++) {
                    // The lambda captures this per-iteration copy rather than the loop variable
                    // that all iterations share.
                    int index = i;
                    BuildSubset(road, road.getName() + "_lane" + index, roadMat, () => RC_Utils.createRoadVerts(index));
                }
            } else {
                BuildSubset(road, road.getName() + "_lane", roadMat, () => RC_Utils.createRoadVerts(0));
            }
            // A null extension, from combo index 0, adds no subset and no material.
            if (road.getReLeft() != null) {
                BuildSubset(road, road.getName() + "_left", extensionMaterial(road.getReLeft()), () => RC_Utils.createRoadExtensionVerts(true));
            }
            if (road.getReRight() != null) {
                BuildSubset(road, road.getName() + "_right", extensionMaterial(road.getReRight()), () => RC_Utils.createRoadExtensionVerts(false));
            }

            Mesh shape = new Mesh(road.getName(), roadMat);
            // The subsets are merged in the order BuildSubset added them, which is the order
            // BuildI3d uses for its Subset offsets.
            shape.combineMesh(road.getSubsets());
            // BuildI3d reads the result as center x, y, z at indices 0 to 2 and radius at index 3.
            road.setBoundingSphere(RC_Utils.buildBoundingSphere(shape.GetVertices()));

            string file = Path.Combine(Program.TARGET_DIR, road.getName() + ".i3d");
            // An existing file with the same road name is overwritten.
            BuildI3d(road, shape, materials).Save(file);
            return file;
        }

        private void BuildSubset(Road road, string name, Material material, Func<List<Vertex>> createVerts) {
            Mesh mesh = new Mesh(name, material);
            // The split index is reset for each subset, so each one starts its walk from the first
            // point.
            RC_Utils.resetCurrentSplitIndex();
            bool first = true;
            // Points are taken in document order. With no param elements, neither segment call
            // runs, but an empty mesh is still added to the road.
            foreach (XmlElement p in spline.SelectNodes("//SplineCoords/param")) {
                RC_Utils.updatePointData(road, Coord(p, "x"), Coord(p, "y"), Coord(p, "z"), Coord(p, "dx"), Coord(p, "dy"), Coord(p, "dz"));
                if (first) {
                    // The first point opens the mesh; each later point extends it with a new
                    // segment.
                    mesh.FirstSegment(createVerts());
                    first = false;
                } else {
                    mesh.AddSegment(createVerts());
                }
            }
            road.addSubset(mesh);
        }

        private static double Coord(XmlElement param, string name) {
            // Invariant culture makes "1.5" parse the same under any locale. A missing or
            // non-numeric attribute throws FormatException.
            return double.Parse(param.GetAttribute(name), CultureInfo.InvariantCulture);
        }

        private static string Format(params double[] values) {
            // For example, Format(1.5, 0, -2) gives "1.5 0 -2".
            return string.Join(" ", values.Select(v => v.ToString(CultureInfo.InvariantCulture)));
        }

        private static XmlDocument BuildI3d(Road road, Mesh shape, List<Material> materials) {
            XmlDocument i3d = RC_Utils.loadI3dSchema();
            i3d.DocumentElement.SetAttribute("name", road.getName());

            XmlNode files = i3d.SelectSingleNode("//Files");
            XmlNode xmaterials = i3d.SelectSingleNode("//Materials");
            // Each material's File nodes are imported first and its Material node after them, so
            // the output follows the materials list order.
            foreach (Material m in materials) {
                XmlDocument xmat = m.toXml();
                foreach (XmlNode f in xmat.SelectNodes("//Files/File")) {
                    files.AppendChild(i3d.ImportNode(f, true));
                }
                xmaterials.AppendChild(i3d.ImportNode(xmat.SelectSingleNode("//Material"), true));
            }

            double[] bs = road.getBoundingSphere();
            XmlElement its = i3d.CreateElement("IndexedTriangleSet");
            its.SetAttribute("name", road.getName());
            // This id links the triangle set to the Shape element's shapeId below.
            its.SetAttribute("shapeId", "1");
            its.SetAttribute("bvCenter", Format(bs[0], bs[1], bs[2]));
            its.SetAttribute("bvRadius", Format(bs[3]));

            List<Vertex> vl = shape.GetVertices();
            XmlElement vertices = i3d.CreateElement("Vertices");
            vertices.SetAttribute("count", vl.Count.ToString());
            vertices.SetAttribute("normal", "true");
            vertices.SetAttribute("uv0", "true");
            foreach (Vertex v in vl) {
                XmlElement xv = i3d.CreateElement("v");
                xv.SetAttribute("p", v.getPoint());
                xv.SetAttribute("n", v.getNormal());
                xv.SetAttribute("t0", v.getUv());
                vertices.AppendChild(xv);
            }
            its.AppendChild(vertices);

            List<int[]> tl = shape.GetTriangles();
            XmlElement triangles = i3d.CreateElement("Triangles");
            triangles.SetAttribute("count", tl.Count.ToString());
            foreach (int[] t in tl) {
                XmlElement xt = i3d.CreateElement("t");
                // A triangle {0, 1, 2} is written as "0 1 2".
                xt.SetAttribute("vi", string.Join(" ", t));
                triangles.AppendChild(xt);
            }
            its.AppendChild(triangles);

            XmlElement subsets = i3d.CreateElement("Subsets");
            subsets.SetAttribute("count", road.getSubsetCount().ToString());
            // These are running offsets into the combined lists. If lane0 has 10 vertices and 8
            // triangles, the next subset starts at firstVertex 10 and firstIndex 24.
            int firstVertex = 0;
            int firstIndex = 0;
            foreach (Mesh m in road.getSubsets()) {
                XmlElement xs = i3d.CreateElement("Subset");
                xs.SetAttribute("firstVertex", firstVertex.ToString());
                xs.SetAttribute("numVertices", m.getNumVerts().ToString());
                xs.SetAttribute("firstIndex", firstIndex.ToString());
                xs.SetAttribute("numIndices", (m.getNumTris() * 3).ToString());
                subsets.AppendChild(xs);
                firstVertex += m.getNumVerts();
                firstIndex += m.getNumTris() * 3;
            }
            its.AppendChild(subsets);
            i3d.SelectSingleNode("//Shapes").AppendChild(its);

            XmlElement xshape = i3d.CreateElement("Shape");
            xshape.SetAttribute("shapeId", "1");
            xshape.SetAttribute("name", road.getName());
            xshape.SetAttribute("translation", Format(road.getTranslation()));
            xshape.SetAttribute("nodeId", "1");
            // Lists one material id per subset, in subset order and separated by ", ".
            xshape.SetAttribute("materialIds", string.Join(", ", road.getSubsets().Select(m => m.getMatId())));
            i3d.SelectSingleNode("//Scene").AppendChild(xshape);
            return i3d;
        }
    }
}
