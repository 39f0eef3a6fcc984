namespace TalviVo
{
    /// <summary>
    /// Read-only snapshot of one script's state for the selected editor version; the installer
    /// builds a new set whenever it rebuilds the list.
    /// </summary>
    public class GEScript
    {
        string id;
        string name;
        /// <summary>
        /// Holds "none" when the script is not cached.
        /// </summary>
        string cVersion;
        /// <summary>
        /// Holds "N/A" when the list was built without the online list.
        /// </summary>
        string aVersion;
        bool isCached;
        /// <summary>
        /// Refers only to the editor version the list was built for.
        /// </summary>
        bool isInstalled;
        /// <summary>
        /// Only ever true for cached scripts, since no comparison is made for others.
        /// </summary>
        bool updateAvailable;

        /// <summary>Create new script element to display in ScriptInstaller DataGrid.</summary>
        /// <param name="id">Unique id of the script</param>
        /// <param name="scriptName">Name of the script</param>
        /// <param name="cVersion">Current version of cached script (inst_script.version)</param>
        /// <param name="aVersion">Available version of script</param>
        /// <param name="isCached">Is this script cached</param>
        /// <param name="isInstalled">Is this script installed into Giants Editor</param>
        /// <param name="updateAvailable">Is there a newer script version available</param>
        public GEScript(string id, string scriptName, string cVersion, string aVersion, bool isCached, bool isInstalled, bool updateAvailable)
        {
            this.id = id;
            this.name = scriptName;
            this.cVersion = cVersion;
            this.aVersion = aVersion;
            this.isCached = isCached;
            this.isInstalled = isInstalled;
            this.updateAvailable = updateAvailable;
        }

        public string GetId() { return id; }
        public string GetName() { return name; }

        /// <summary>The content of script.version in script path</summary>
        public string GetCurrentVersion() { return cVersion; }

        /// <summary>What is the newest script available</summary>
        public string GetLatestVersion() { return aVersion; }

        /// <summary>Check if this script is cached</summary>
        public bool IsCached() { return isCached; }

        /// <summary>Check if this script is installed into the currently selected GE Version</summary>
        public bool IsInstalled() { return isInstalled; }

        /// <summary>Check if there is a new update available for this script. Script is cached </summary>
        public bool IsUpdateAvailable() { return updateAvailable; }
    }
}
