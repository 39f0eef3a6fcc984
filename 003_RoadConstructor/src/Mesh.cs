/*
 * Collects road geometry as a list of vertex rows (segments) and joins each new row to the
 * previous one with two triangles per quad. FirstSegment must be called before AddSegment, because
 * AddSegment reads the stored previous row by index, and that row must have at least as many
 * vertices as the new one. Triangles hold the values from Vertex.getId, not list positions.
 * combineMesh appends other meshes' rows and triangles without changing them.
 */
using System.Collections.Generic;

namespace RoadConstructor {
    class Mesh {
        private static int SEGNR;
        private Material material;
        private string name;
        private List<List<Vertex>> segments;
        /// <summary>
        /// A separate copy of the most recent row's entries, so clearing it leaves the list stored
        /// in segments intact.
        /// </summary>
        private List<Vertex> lastSegment;
        private List<Vertex> dblVertices;
        private List<int[]> triangles;

        public Mesh(string name, Material material) {
            SEGNR = 0;
            this.name = name;
            this.material = material;
            segments = new List<List<Vertex>>();
            dblVertices = new List<Vertex>();
            lastSegment = new List<Vertex>();
            triangles = new List<int[]>();
        }

        public void FirstSegment(List<Vertex> v) {
            lastSegment.Clear();
            lastSegment.AddRange(v);
            segments.Add(v);
        }

        public void AddSegment(List<Vertex> v) {
            //triangles
            for (int i = 0; i < v.Count - 1; i++) {
                int[] t = new int[3];
                int[] t2 = new int[3];

                t[0] = lastSegment[i].getId();
                t[1] = lastSegment[i+1].getId();
                t[2] = v[i].getId();

                t2[0] = v[i].getId();
                t2[1] = lastSegment[i+1].getId();
                t2[2] = v[i + 1].getId();

                triangles.Add(t);
                triangles.Add(t2);


            }
            

            segments.Add(v);
            lastSegment.Clear();
            lastSegment.AddRange(v);
        }

        /// <summary>
        /// Appends references to the given meshes' row lists and triangle arrays. lastSegment is
        /// not changed, so a later AddSegment still joins onto this mesh's own last row.
        /// </summary>
        public void combineMesh(List<Mesh> meshes) {
            foreach (Mesh mesh in meshes) {
                segments.AddRange(mesh.getSegments());
                triangles.AddRange(mesh.GetTriangles());
            }
        }


        //get methods

        public List<List<Vertex>> getSegments() {
            return segments;
        }



        /// <summary>
        /// Returns the row vertices in row order, followed by dblVertices. getNumVerts counts the
        /// same total without building the list.
        /// </summary>
        public List<Vertex> GetVertices() {
            List<Vertex> v = new List<Vertex>();
            foreach (var s in segments) {
                v.AddRange(s);
            }
            v.AddRange(dblVertices);
            return v;
        }



        public List<int[]> GetTriangles() {
            return triangles;
        }

        public string GetName() {
            return name;
        }


        public int getNumVerts() {
            int n = 0;
            foreach (var sl in segments) {
                n += sl.Count;
            }
            return dblVertices.Count + n;
        }

        public int getNumTris() {
            return triangles.Count;
        }

        public int getMatId() {
            return material.getMatId();
        }

        public Material GetMaterial() {
            return material;
        }





    }

}
