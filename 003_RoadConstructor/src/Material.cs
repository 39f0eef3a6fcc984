/*
 * Describes a material as an ordered list of texture files and writes it out as an XML document
 * with an xmat root. The constructors fix the file order that toXml depends on: albedo, normal and
 * gloss at indexes 0 to 2, and an optional shader file added at index 3. Material IDs come from a
 * static counter and file IDs from the Filereference counter, so both start again at 1 in each
 * process.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace RoadConstructor {
    class Material {
        static int MATID = 1;
        private int matId;
        private string name;
        /// <summary>
        /// The order matters: toXml reads indexes 0, 1 and 2, and treats the last entry as a shader
        /// when its name contains ".xml".
        /// </summary>
        private List<Filereference> files;

        Filereference albedoDir;

        Filereference normalDir;

        Filereference glossDir;

        Filereference shaderDir;


        public Material(string name, string albedo, string normal, string gloss) {
            matId = MATID;
            MATID++;
            this.name = name;
            // Each Filereference takes the next shared file ID. For example, if no other
            // Filereference was created before, the first material built gets file IDs 1, 2 and 3.
            files = new List<Filereference> { new Filereference(albedo), new Filereference(normal), new Filereference(gloss) };
        }

        /// <summary>
        /// The chained constructor runs first, so the shader lands at index 3 after the three
        /// textures.
        /// </summary>
        public Material(string name, string albedo, string normal, string specular, string shader):this(name, albedo, normal, specular) {
            files.Add(new Filereference(shader));
        }

        public int getMatId() {
            return matId;
        }

        /// <summary>
        /// Builds a new document on each call. It first writes a Files list with every file's ID
        /// and name, then a Material element whose Texture, Normalmap and Glossmap children point
        /// to files 0, 1 and 2 by ID.
        /// </summary>
        public XmlDocument toXml() {
            
            XmlDocument xmd = new XmlDocument();
            XmlElement root = xmd.CreateElement("xmat");
            XmlElement xfiles = xmd.CreateElement("Files");
            foreach (var f in files) {
                XmlElement xfile = xmd.CreateElement("File");
                xfile.SetAttribute("fileId", f.getFileID().ToString());
                xfile.SetAttribute("filename", f.getFileName());
                xfiles.AppendChild(xfile);
            }
            XmlElement xmat = xmd.CreateElement("Material");
            xmat.SetAttribute("name", name);
            xmat.SetAttribute("materialId", matId.ToString());
            if (files.Last().getFileName().Contains(".xml"))
                xmat.SetAttribute("customShaderId", files.Last().getFileID().ToString());

            XmlElement xtexture = xmd.CreateElement("Texture");
            xtexture.SetAttribute("fileId", files[0].getFileID().ToString());
            XmlElement xnormal = xmd.CreateElement("Normalmap");
            xnormal.SetAttribute("fileId", files[1].getFileID().ToString());
            xnormal.SetAttribute("bumpDepth", "1");
            XmlElement xgloss = xmd.CreateElement("Glossmap");
            xgloss.SetAttribute("fileId", files[2].getFileID().ToString());

            xmat.AppendChild(xtexture);
            xmat.AppendChild(xnormal);
            xmat.AppendChild(xgloss);

            root.AppendChild(xfiles);
            root.AppendChild(xmat);

            xmd.AppendChild(root);

            return xmd;

        }


    }

}
