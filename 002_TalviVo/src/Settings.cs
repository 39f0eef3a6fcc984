using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace TalviVo
{
    /// <summary>Settings class for loading, saving launcher settings from the xml file from disk into this class. Use .property to extract values</summary>
    internal class Settings
    {
        public bool updateLauncher;
        public bool updateApps;
        public bool updateScripts;
        public bool notifyNewScripts;
        public bool cacheAssets;
        public bool updateAssets;
        public bool updateMusic;

        private Logger _logger;
        private string projectDir;
        private string cwd;

        private static readonly object padlock = new object();
        /// <summary>
        /// Volatile for the double-checked locking in Instance.
        /// </summary>
        private static volatile Settings _settings;

        private XmlDocument xSettings;
        private XmlElement xApplets, xScripts, xAssets, xProject;

        /// <summary>Create new Setting class instance. Loads the currently active Settings.xml</summary>
        private Settings() 
        {
            _logger = Logger.Instance();
            cwd = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            xSettings = new XmlDocument();
            // The constructor loads the file so the singleton is usable as soon as Instance
            // returns.
            ReadSettings();
        }

        /// <summary>Get current settings instance</summary>
        public static Settings Instance() {
            if(_settings == null)
            {
                lock (padlock)
                {
                    if(_settings == null)
                    {
                        _settings = new Settings();
                    }
                }
            }
            return _settings;
        }

        /// <summary>Reload settings from file. Settings.xml</summary>
        /// <returns>False if Settings.xml document not found or not readable</returns>
        public bool ReadSettings()
        {
            if (File.Exists(cwd + "/Settings.xml"))
            {
                //load xml
                xSettings.Load(cwd + "/Settings.xml");
                return ParseXMLDocument();
            }
            //if not found, create new settings
            else
            {
                _logger.Warning("Settings not found, creating new settings for launcher.");
                // The written template is loaded at once, so the settings are usable right away.
                CreateSettings();
                xSettings.Load(cwd + "/Settings.xml");
                ParseXMLDocument();
                return false;
            }
        }

        /// <summary>This will write whole settings to settting.xml document. Settings.xml will be overwritten</summary>
        public bool SaveSettings()
        {
            return WriteXMLDocument();
        }

        /// <summary>Update current project directory in settings.xml, and in editor. This alters the project that is opened right now!</summary>
        /// <param name="path">New path</param>
        public bool UpdateProjectDir(string path)
        {
            // Kept so the in-memory value rolls back when the write fails, keeping memory and file
            // in step.
            var temp = projectDir;
            projectDir = path;
            if (WriteXMLDocument())
            {
                _logger.Info("Updated ProjectDir successfully.");
                return true;
            }
            else
            {
                projectDir = temp;
                _logger.Warning("Failed updating ProjectDir to Settings, ignore changes.");
                return false;
            }
        }

        /// <summary>Add cached script to settings</summary>
        /// <param name="id">Unique id reference</param>
        /// <param name="version">Version of the script</param>
        /// <param name="name">Full name of script</param>
        public bool UpdateScripts(string id, string version, string name)
        {
            //create the new script
            XmlElement newScript = xSettings.CreateElement(string.Empty, "Script", string.Empty);
            newScript.SetAttribute("id", id);
            newScript.SetAttribute("version", version );
            newScript.SetAttribute("name", name);

            //add the new script node
            xScripts.AppendChild(newScript);
            
            return WriteXMLDocument();
        }

        /// <summary>Get current project path</summary>
        public string GetProjectPath() { return projectDir; }

        /// <summary>Get cached scripts xDocument</summary>
        public XmlDocument GetCachedScripts() { return xScripts.OwnerDocument; }

        /// <summary>Create new Settings.xml document for R5Modding</summary>
        private void CreateSettings()
        {
            File.WriteAllText(cwd + "/Settings.xml", Properties.Resources.Settings_Template);
        }

        /// <summary>Parse the loaded xml document</summary>
        /// <returns>False if a node is missing or holds no valid value</returns>
        private bool ParseXMLDocument()
        {
            try
            {
                // A missing node or non-boolean text throws and ends parsing there; fields set
                // before keep their values, later ones stay unset, and false is returned.
                updateLauncher = Convert.ToBoolean(xSettings.GetElementsByTagName("AutoUpdate_Launcher")[0].InnerText);
                updateApps = Convert.ToBoolean(xSettings.GetElementsByTagName("AutoUpdate_Apps")[0].InnerText);
                updateScripts = Convert.ToBoolean(xSettings.GetElementsByTagName("AutoUpdate_Scripts")[0].InnerText);

                xAssets = xSettings.GetElementsByTagName("Assets")[0] as XmlElement;
                cacheAssets = Convert.ToBoolean(xAssets.Attributes["cache"].Value);
                updateAssets = Convert.ToBoolean(xAssets.Attributes["autoUpdate"].Value);

                xApplets = xSettings.SelectSingleNode("//Launcher/Applets") as XmlElement;
                xProject = xSettings.SelectSingleNode("//Launcher/Project") as XmlElement;
                xScripts = xSettings.SelectSingleNode("//Launcher/Scripts") as XmlElement;

                // The project path is the text of the first child of Project, so that child must
                // come first.
                projectDir = xProject.FirstChild.InnerText;

                // Music is on when a chiptune element exists at all; its content is ignored.
                if (xSettings.SelectSingleNode("//Launcher/chiptune") != null)
                {
                    updateMusic = true;
                }
                else
                {
                    updateMusic = false;
                }
            }
            catch(Exception ex)
            {
                _logger.Error("Failed parsing Settings.xml: " + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>Save settings to Settings.xml. This will overwrite all data in the file.</summary>
        private bool WriteXMLDocument()
        {
            XmlDocument xDocument = new XmlDocument();
            try
            {
                // Create Document declaration.
                XmlDeclaration xmldecl;
                xmldecl = xDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                // DocumentElement is still null here, so the declaration becomes the first node.
                XmlElement root = xDocument.DocumentElement;
                xDocument.InsertBefore(xmldecl, root);

                // Create the root element.
                XmlElement rootElement = xDocument.CreateElement(string.Empty, "Launcher", string.Empty);
                xDocument.AppendChild(rootElement);

                //Settings Node
                XmlElement settings = xDocument.CreateElement(string.Empty, "Settings", string.Empty);
                rootElement.AppendChild(settings);

                //settingNode
                //Creation of Node
                XmlElement setNode_u_l = xDocument.CreateElement(string.Empty, "AutoUpdate_Launcher", string.Empty);
                setNode_u_l.AppendChild(xDocument.CreateTextNode(updateLauncher.ToString()));
                settings.AppendChild(setNode_u_l);

                XmlElement setNode_u_a = xDocument.CreateElement(string.Empty, "AutoUpdate_Apps", string.Empty);
                setNode_u_a.AppendChild(xDocument.CreateTextNode(updateApps.ToString()));
                settings.AppendChild(setNode_u_a);

                XmlElement setNode_u_s = xDocument.CreateElement(string.Empty, "AutoUpdate_Scripts", string.Empty);
                setNode_u_s.AppendChild(xDocument.CreateTextNode(updateScripts.ToString()));
                settings.AppendChild(setNode_u_s);

                //Applets
                var newApplets = xDocument.ImportNode(xApplets, true);
                rootElement.AppendChild(newApplets);

                //assets
                xAssets.Attributes[0].Value = cacheAssets.ToString();
                xAssets.Attributes[1].Value = updateAssets.ToString();

                // Nodes are imported because nodes of the loaded document cannot be appended to a
                // new one.
                var newAssets = xDocument.ImportNode(xAssets, true);
                rootElement.AppendChild(newAssets);

                //scripts
                var newScripts = xDocument.ImportNode(xScripts, true);
                rootElement.AppendChild(newScripts);

                //project
                xProject.FirstChild.InnerText = projectDir;

                var newProject = xDocument.ImportNode(xProject, true);
                rootElement.AppendChild(newProject);

                //music
                if (updateMusic)
                {
                    rootElement.AppendChild(xDocument.CreateElement(string.Empty, "chiptune", string.Empty));
                }

                // The file is rebuilt from the fields, so anything in the old file beyond these
                // elements is dropped.
                xDocument.Save(cwd + "/Settings.xml");
                _logger.Info("Settings saved sucessfully.");
            }
            catch(Exception exception)
            {
                _logger.Error("Failed writing Settings.xml: " + exception.ToString());
                return false;
            }
            return true;
            
        }

    }
}
