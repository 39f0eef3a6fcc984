/*
 * Holds one road's cross-section settings, its optional left and right extensions, its placement
 * translation and the meshes built for it. RC_Utils reads the width, centerwidth, offset, segment,
 * lineType and extensions when it creates vertices.
 */
using System.Collections.Generic;
using System.Linq;

namespace RoadConstructor {

    class Road {
        private string name;
        private double segment;
        private double width;
        private double centerwidth;
        private double offset;
        /// <summary>
        /// Either extension may be null; in that case RC_Utils.BuildSegementVerts adds no vertices
        /// on that side.
        /// </summary>
        private RoadExtension reLeft;
        private RoadExtension reRight;
        List<Mesh> subsets;
        /// <summary>
        /// Null until setBoundingSphere is called. RC_Utils.buildBoundingSphere produces the
        /// four-element center-plus-radius form.
        /// </summary>
        private double[] boundingSphere;
        private double[] translation;
        private int lineType;


        /// <summary>
        /// In the parameter list centerwidth comes before width, unlike the order of the fields.
        /// </summary>
        public Road(string name, double segment, double centerwidth, double width, double offset, RoadExtension reLeft, RoadExtension reRight, int lineType, double[] translation) {
            this.name = name;
            this.segment = segment;
            this.centerwidth = centerwidth;
            this.width = width;
            this.offset = offset;
            this.reLeft = reLeft;
            this.reRight = reRight;
            this.lineType = lineType;
            subsets = new List<Mesh>();
            this.translation = translation;
        }

        public void addSubset(Mesh m) {
            subsets.Add(m);
        }

        //Get Methods 

        public double getWidth() {
            return width;
        }

        public double getOffset() {
            return offset;
        }

        public double getSegment() {
            return segment;
        }

        public double getCenterWidth() {
            return centerwidth;
        }

        public RoadExtension getReLeft() {
            return reLeft;
        }

        public RoadExtension getReRight() {
            return reRight;
        }

        public string getName() {
            return name;
        }

        public int getLineType() {
            return lineType;
        }

        /// <summary>
        /// Returns the live list, so changes made by callers affect this road.
        /// </summary>
        public List<Mesh> getSubsets() {
            return subsets;
        }

        public int getSubsetCount() {
            return subsets.Count();
        }

        public void setBoundingSphere(double[] boundingSphere) {
            this.boundingSphere = boundingSphere;
        }

        public double[] getBoundingSphere() {
            return boundingSphere;
        }

        public double[] getTranslation() {
            return translation;
        }
    }


}
