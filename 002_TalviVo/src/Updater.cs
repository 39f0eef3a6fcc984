using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using TalviVo.Properties;

namespace TalviVo
{
    /// <summary>Fetches the online version lists from the repository and downloads scripts into the local cache</summary>
    internal static class Updater
    {
        public enum UpdateTarget { ut_scripts }

        private static Logger _logger = Logger.Instance();
        private static string CWD = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        private static XmlDocument scriptVersions = new XmlDocument();

        /// <summary>Fetch the online version list of target. On failure the list is left empty.</summary>
        /// <param name="target">What to check</param>
        /// <param name="silent">If false, a failure is also shown to the user</param>
        /// <returns>False if the list could not be fetched</returns>
        public static bool CheckForUpdates(UpdateTarget target, bool silent)
        {
            try
            {
                scriptVersions = XML_Service.LoadXmlDocumentFromURL(Resources.URL_RepoMWBase + "Versions_Scripts.xml");
            }
            catch (Exception e)
            {
                scriptVersions = new XmlDocument();
                _logger.Error("Failed fetching online script list: " + e.Message);
                if (!silent)
                {
                    MessageBox.Show("The online script list could not be fetched.", "Offline", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
            _logger.Info("Fetching online script list OK");
            return true;
        }

        /// <summary>Get the online script list of the last check</summary>
        public static XmlDocument GetScriptVersions() { return scriptVersions; }

        /// <summary>Compare two version numbers</summary>
        /// <returns>True if latest is newer than current. False if either is no version number, e.g. "none" or "N/A"</returns>
        public static bool VersionUpdateAvailable(string current, string latest)
        {
            if (Version.TryParse(current, out Version cVersion) && Version.TryParse(latest, out Version lVersion))
            {
                return lVersion > cVersion;
            }
            return false;
        }

        /// <summary>Download the latest version of each script into Scripts/Cache/name and record it in Settings.xml</summary>
        public static async Task DownloadScriptsAsync(List<GEScript> scripts)
        {
            foreach (var script in scripts)
            {
                var url = Resources.URL_RepoMWBase + "Scripts/" + script.GetName() + "/" + script.GetLatestVersion() + ".zip";
                if (await FileService.DownloadZipUnpackToPathAsync(url, CWD + "/Scripts/Cache/" + script.GetName(), true))
                {
                    Settings.Instance().UpdateScripts(script.GetId(), script.GetLatestVersion(), script.GetName());
                }
                else
                {
                    _logger.Error("Failed downloading script " + script.GetName());
                }
            }
        }
    }
}
