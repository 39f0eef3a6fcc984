using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace TalviVo
{
    /// <summary>
    /// Builds the script list shown for one Giants Editor version by merging the online list, the
    /// scripts cached in Settings.xml and a per-version XML record of installed scripts.
    /// </summary>
    internal class ScriptInstaller
    {
        Logger _logger;
        Settings _settings;
        XmlDocument cachedScripts, geInstalledScripts, onlineList;
        string selectedGEversion;
        string GEScriptPath;
        string CWD;
        List<GEScript> displayedScriptList;

        /// <summary>Creates new ScriptInstaller instance and fetches the online script list and cached scripts from local Settings.xml</summary>
        public ScriptInstaller()
        {
            _logger = Logger.Instance();
            _settings = Settings.Instance();
            CWD = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            Init();
        }

        /// <summary>Get the current displayable scriptList</summary>
        public List<GEScript> GetScriptList(string GEversion)
        {
            // The list is rebuilt only when the version changes, so asking again for the same
            // version returns the list built earlier, even if scripts were installed since.
            if(selectedGEversion != GEversion)
            {
                selectedGEversion = GEversion;
                UpdateScriptList();
            }
            return displayedScriptList;
        }

        /// <summary>Install scripts into Giants Editor by downloading scripts that are not cached yet and copying them to the GE install location. NOTE: Paths use forward slashes /</summary>
        /// <param name="selectedScripts">List of scripts to install</param>
        public async void InstallScripts(List<GEScript> selectedScripts)
        {
            List<GEScript> notCached = new List<GEScript>();
            foreach (var script in selectedScripts)
            {
                if (script.IsCached())
                {
                    CopyScriptToGE(script);
                }
                else
                {
                    notCached.Add(script);
                }
            }

            // Cached scripts are copied first; the rest are copied only after their download
            // finishes. Being async void, a caller cannot await the end of the install or catch
            // its exceptions.
            await Updater.DownloadScriptsAsync(notCached);
            foreach (var script in notCached)
            {
                CopyScriptToGE(script);
            }
        }

        /// <summary>
        /// Mirrors the cached script folder into the editor's scripts folder, overwriting existing
        /// files. Logs and returns false on any IO failure, which can leave a partial copy behind.
        /// </summary>
        private bool CopyScriptToGE(GEScript script)
        {
            try
            {
                //cp source and destination
                var source = CWD + "/Scripts/Cache/" + script.GetName();
                // The result is the local application data folder plus the version name plus
                // "/scripts/", so the version string must match the editor's folder name there.
                var destination = GEScriptPath + selectedGEversion + "/scripts/";
                //loop folders
                foreach (var folder in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
                {
                    // The destination path is made by swapping the source prefix inside each found
                    // path, which relies on the enumerated paths starting with the source text
                    // exactly as built above.
                    Directory.CreateDirectory(folder.Replace(source, destination));
                }
                //loop files
                foreach (var file in Directory.GetFiles(source, "*.*", SearchOption.AllDirectories))
                {
                    File.Copy(file, file.Replace(source, destination), true);
                }
                //record the script as installed for this GE version
                if (!script.IsInstalled())
                {
                    var node = geInstalledScripts.CreateElement("Script");
                    node.SetAttribute("id", script.GetId());
                    geInstalledScripts.SelectSingleNode("//GiantsEditor").AppendChild(node);
                    geInstalledScripts.Save(CWD + "/Scripts/GEinstall/" + selectedGEversion.Replace(" ", "_") + ".xml");
                }
                return true;
            }
            catch (System.Exception e)
            {
                _logger.Error("Failed installing script " + script.GetName() + ": " + e.Message);
                return false;
            }
        }

        /// <summary>Init will load settings and onlinelist</summary>
        private void Init()
        {
            cachedScripts = _settings.GetCachedScripts();
            // The update check runs before the online list is read so that the versions reflect
            // any newly fetched list.
            Updater.CheckForUpdates(Updater.UpdateTarget.ut_scripts, true);
            onlineList = Updater.GetScriptVersions();
            displayedScriptList = new List<GEScript>();
            GEScriptPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "/";
        }

        /// <summary>Generate a list with all displayable scripts. Combines cachedScripts, the online list and the installed scripts reference of the selected Giants Editor version.</summary>
        private void UpdateScriptList()
        {
            displayedScriptList.Clear();
            // Reread each time because downloads can add cached scripts after construction.
            cachedScripts = _settings.GetCachedScripts();
            geInstalledScripts = new XmlDocument();

            //if no script reference exists for this GE version, create one
            if (!File.Exists(CWD + "/Scripts/GEinstall/" + selectedGEversion.Replace(" ", "_") + ".xml"))
            {
                geInstalledScripts.LoadXml(Properties.Resources.GES_VersionInstalled_Template);
                // The last space-separated word is taken as the version number, e.g. "Giants
                // Editor 9.0" gives "9.0".
                var versionString = selectedGEversion.Split(' ').Last();

                var node = geInstalledScripts.SelectSingleNode("//GiantsEditor");
                // Writes into the first attribute of the template's GiantsEditor node, so the
                // template must keep the version attribute first.
                node.Attributes[0].Value = versionString;

                Directory.CreateDirectory(CWD + "/Scripts/GEinstall");
                geInstalledScripts.Save(CWD + "/Scripts/GEinstall/" + selectedGEversion.Replace(" ", "_") + ".xml");
                _logger.Info("Created script reference for Giants Editor version " + versionString);
            }
            else
            {
                geInstalledScripts.Load(CWD + "/Scripts/GEinstall/" + selectedGEversion.Replace(" ", "_") + ".xml");
            }

            var onList = onlineList.GetElementsByTagName("Script");
            var cSripts = cachedScripts.GetElementsByTagName("Script");
            var iScripts = geInstalledScripts.GetElementsByTagName("Script");

            //Iterate online scripts
            foreach (XmlNode oScriptName in onList)
            {
                // Attributes are read by position: the online list must order them as id, version,
                // name, and cached and installed entries must put id first.
                var id = oScriptName.Attributes[0].Value;
                var name = oScriptName.Attributes[2].Value;
                var latestV = oScriptName.Attributes[1].Value;
                var curV = "none";

                var isCached = false;
                var isInstalled = false;
                var isAvailable = false;

                //find Caches, and Installed Scripts
                foreach (XmlNode cachedScript in cSripts)
                {
                    var cachedName = cachedScript.Attributes[0].Value;
                    if (id == cachedName)
                    {
                        isCached = true;
                        curV = cachedScript.Attributes[1].Value;
                        // Update availability is only worked out for cached scripts; uncached ones
                        // keep false with current version "none".
                        isAvailable = Updater.VersionUpdateAvailable(curV, latestV);
                        //find installed versions in this GE version
                        foreach (var insScript in iScripts)
                        {
                            var iName = ((XmlNode)insScript).Attributes[0].Value;
                            if (iName == id)
                            {
                                isInstalled = true;
                                break;
                            }
                        }
                        break;
                    }
                }
                displayedScriptList.Add(new GEScript(id, name, curV, latestV, isCached, isInstalled, isAvailable));
            }

            //No online scripts available, list the cached scripts and their install state for the selected GE version
            if (onList.Count == 0)
            {
                foreach (XmlNode cSript in cSripts)
                {
                    var cName = cSript.Attributes[0].Value;
                    var curV = cSript.Attributes[1].Value;
                    var name = cSript.Attributes[2].Value;

                    //initial state
                    var isCached = true;
                    // No latest version is known offline, so no update is ever offered here.
                    var isAvailable = false;
                    var isInstalled = false;
                    var latestV = "N/A";
                    //eof initial state

                    //find installed scripts for selected GE Version
                    foreach (var insScript in iScripts)
                    {
                        var iName = ((XmlNode)insScript).Attributes[0].Value;
                        if (iName == cName)
                        {
                            isInstalled = true;
                            break;
                        }
                    }

                    displayedScriptList.Add(new GEScript(cName, name, curV, latestV, isCached, isInstalled, isAvailable));
                }
            }
        }
    }
}
