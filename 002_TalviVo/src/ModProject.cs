using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TalviVo
{
    /// <summary>Singleton to handle the currently loaded ModProject. Use ModProject.Instance() to get the currently loaded ModProject</summary>
    internal class ModProject
    {
        private Logger _logger;
        private string projectDir;
        private string fsVersion;
        private string projectName;

        private XmlDocument rmpx;
        private List<string> assetUids;

        /// <summary>
        /// Double-checked locking: the volatile field keeps a second thread from seeing a partly
        /// built instance.
        /// </summary>
        private static readonly object padlock = new object();
        private static volatile ModProject _modProject;

        /// <summary>Creation of ModProject. Use OpenModProject to add relevant information like uid</summary>
        private ModProject() {
            _logger = Logger.Instance();
        }

        public static ModProject Instance()
        {
            if (_modProject == null) 
            {
                lock (padlock)
                {
                    if(_modProject == null)
                    {
                        _modProject = new ModProject();
                    }
                }
            }
            return _modProject;
        }

        /// <summary>Open an existing modProject in path. This class will attempt to create a new project, if none is found in path</summary>
        /// <param name="path">Path of the Project Directory. Project.rmpx in this folder will be used</param>
        /// <returns>0 if sucess. Error: -1 if path is invalid. 1 if project not found and unable to create. 2 if invalid rmpx document found</returns>
        public int OpenModProject(string path)
        {
            // The open project's document is replaced only when the new one has been read.
            var doc = new XmlDocument();
            // Kept so a cancelled or broken open can restore the previous project directory.
            var backupPath = projectDir;
            projectDir = path;

            //check if FENVANIA Modding project is located in this directory
            string[] rmpxFile;
            try
            {
                // Throws for missing or malformed paths, which are reported as -1.
                rmpxFile = Directory.GetFiles(path, "*.rmpx");
            }
            catch
            {
                projectDir = backupPath;
                _logger.Error("Failed opening Modproject.rmpx, invalid Path.");
                return -1;
            }
            
            //if not ask for creation of new rmpx file
            if (rmpxFile.Length == 0)
            {
                DialogResult result = MessageBox.Show("No projectfile found.\nCreate new project?", "Create ModProject", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // The result of creation is not checked here; the second search below decides
                    // whether a project now exists.
                    CreateModProject(path);
                }
                else if(result == DialogResult.No)
                {
                    projectDir = backupPath;
                    _logger.Warning("ModProject.OpenModProject->RC[1]: No projectfile found. Aborted by user.");
                    return 1;
                }
            }

            rmpxFile = Directory.GetFiles(path, "*.rmpx");
            if (rmpxFile.Length == 0)
            {
                projectDir = backupPath;
                _logger.Warning("ModProject.OpenModProject->RC[1]: No projectfile found.");
                return 1;
            }

            try
            {
                // When several .rmpx files exist, the first one returned is used, and the
                // directory listing gives no order guarantee.
                doc.Load(rmpxFile[0]);
                // Both the fs and name attributes are required; a missing one throws and yields
                // return code 2 before the open project's version or name is replaced.
                var fs = doc.SelectSingleNode("//R5ModProject").Attributes["fs"].Value;
                projectName = doc.SelectSingleNode("//R5ModProject").Attributes["name"].Value;
                fsVersion = fs;

                assetUids = new List<string>();
                foreach(XmlElement aNode in doc.GetElementsByTagName("Asset"))
                {
                    assetUids.Add(aNode.GetAttribute("uid"));
                }
                rmpx = doc;
            }
            catch (Exception e)
            {
                projectDir = backupPath;
                _logger.Error("ModProject.OpenModProject->RC[2]: " + e.ToString());
                return 2;
            }

            _logger.Info("RC[0]: Opened rmpx Project sucessfully.");
            return 0;
        }

        /// <summary>
        /// Save current ModProject to ProjectDir
        /// </summary>
        public void SaveModProject()
        {
            try 
            {
                // The save path uses the project name, not the name of the file that was opened,
                // so a file whose name differs from its name attribute gets a second file written
                // next to it.
                rmpx.Save(projectDir + "/" + projectName + ".rmpx");
            }
            catch(Exception ex)
            {
                _logger.Error("Failed to save " + projectName + ", Trace: " + ex.Message);
            }
        }

        /// <summary>Creates the asset folder in this Project if it does not exist. Use assetFolderName to define location in ModDir/assets/Norleno</summary>
        public void CreateAssetStructure(string assetFolderName = "")
        {
            var subDir = projectDir + "\\assets\\Norleno\\" + assetFolderName;
            if (!Directory.Exists(subDir))
            {
                Directory.CreateDirectory(subDir);
            }
        }

        /// <summary>Add new asset to Project, that has not been added before</summary>
        /// <param name="asset">Asset that has not been added to the project before</param>
        public void AddAssetToProject(Asset asset)
        {
            // The caller must check IsAssetInProject first; nothing here prevents duplicate uids.
            assetUids.Add(asset.UID);

            var node = rmpx.CreateElement("Asset");
            node.SetAttribute("uid", asset.UID);
            node.SetAttribute("name", asset.Name);
            node.SetAttribute("version", asset.SelectedVersion);
            node.SetAttribute("embedded", asset.IsEmbedded.ToString());
            node.SetAttribute("dependencies", asset.HasDependencies.ToString());
            rmpx.SelectSingleNode("//R5ModProject/R5Assets").AppendChild(node);

            // Every added asset is written to disk at once.
            SaveModProject();
        }

        /// <summary>Remove an asset from Project, that has been added before</summary>
        /// <param name="asset">Asset that is in the project</param>
        public void RemoveAssetFromProject(Asset asset)
        {
            assetUids.Remove(asset.UID);

            foreach (XmlElement aNode in rmpx.GetElementsByTagName("Asset"))
            {
                if (aNode.GetAttribute("uid") == asset.UID)
                {
                    aNode.ParentNode.RemoveChild(aNode);
                    break;
                }
            }

            SaveModProject();
        }

        /// <summary>Get current project directory</summary>
        public string GetProjectDirectory() { return projectDir; }

        /// <summary>Get current project name. Is also name of the rmpx file name scheme.: rmpx = projectDir/projectName.rmpx</summary>
        public string GetProjectName() { return projectName; }

        /// <summary>Get current fs version in this project</summary>
        public string GetFsVersion() { return fsVersion; }

        /// <summary>Check if asset is in ModProject already</summary>
        /// <param name="uid">Unique id of the asset</param>
        public bool IsAssetInProject(string uid) { return assetUids.Contains(uid); }

        /// <summary>
        /// The project name is the last folder of the path, e.g. "C:\Mods\MyMod" gives "MyMod" and
        /// the file "C:\Mods\MyMod\MyMod.rmpx". Backslashes and slashes are split, so a path ending
        /// in a separator yields an empty name.
        /// </summary>
        private bool CreateModProject(string path)
        {
            XmlDocument rmpx = new XmlDocument();

            var pathArray = path.Split('\\', '/');
            var name = pathArray[pathArray.Length-1];

            try
            {
                var fPath = path + "\\" + name + ".rmpx";

                //complete template from file
                rmpx.LoadXml(Properties.Resources.ModProject_Template);
                //write name
                rmpx.SelectSingleNode("//R5ModProject").Attributes[1].Value = name;
                //write path
                rmpx.SelectSingleNode("//R5ModProject/ProjectDir").InnerText = path;

                rmpx.Save(fPath);
            }
            catch (Exception e)
            {
                _logger.Error("ModProject.CreateModProject-> " + e.ToString());
                return false;
            }

            _logger.Info("Created new project @ " + path);
            return true;
        }
    }
}
