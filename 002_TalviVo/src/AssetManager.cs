/*
 * Loads a remote XML catalogue of assets once, when the manager is built. It turns the entries for
 * the current project's game version into Asset objects. It adds an asset by downloading and
 * unpacking its zip, or removes one by deleting its folder. The shared ModProject instance
 * supplies the game version, the project directory and each asset's membership, and its record is
 * updated after every successful add or remove. GetAssetList depends on the catalogue the
 * constructor reads, and adding uses the asset's SelectedVersion to pick the zip.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Threading.Tasks;
using System.Collections.Generic;
using TalviVo.Properties;
using System.Linq;
using System.IO;

namespace TalviVo
{
    /// <summary>
    /// Holds one catalogue entry; only SelectedVersion and IsInProject can change after
    /// construction.
    /// </summary>
    public class Asset
    {
        public string Name { get; }
        public string UID { get; }
        public string ImgPath { get; }   
        public string Desc { get; }      
        /// <summary>
        /// Split on semicolons, so "1.0;1.1" gives two entries and an empty string gives one empty
        /// entry; Tags is split the same way.
        /// </summary>
        public string[] Versions { get; }   
        public string[] Tags { get; }
        /// <summary>
        /// Not set by the constructor, so it is null until the caller picks one of Versions;
        /// AddRemoveAsset builds the zip file name from it.
        /// </summary>
        public string SelectedVersion { get; set; }
        public bool IsInProject { get; set; }
        public bool IsEmbedded { get; }   
        public bool HasDependencies { get; }
        
        public Asset(string uid, string name, string imgPath, string desc, string versions, string tags, bool isInProject, bool isEmbedded, bool hasDependencies)
        {
            Name = name;
            UID = uid;
            ImgPath = imgPath;
            // Removes every tab character, such as indentation carried over from the XML text,
            // while other whitespace stays.
            Desc = desc.Replace("\t", "");
            Versions = versions.Split(';');
            Tags = tags.Split(';');
            IsInProject = isInProject;
            IsEmbedded = isEmbedded;
            HasDependencies = hasDependencies;
        }
    }

    public class AssetManager
    {
        /// <summary>
        /// Replaced by each ReadAssetRepository call; if loading fails, it holds an empty document,
        /// so no version element is found later.
        /// </summary>
        XmlDocument AssetRepo;
        Logger _logger;
        ModProject _project;

        public AssetManager()
        {
            _logger = Logger.Instance();
            _project = ModProject.Instance();
            ReadAssetRepository();
        }

        public void ReadCachedAssets()
        {

        }

        /// <summary>
        /// Returns false and logs the message when the catalogue cannot be loaded, instead of
        /// throwing.
        /// </summary>
        public bool ReadAssetRepository()
        {
            try
            {
                AssetRepo = new XmlDocument();
                AssetRepo.Load(Resources.URL_RepoMWBase + "Versions_Assets.xml");
            }
            catch (Exception e)
            {
                _logger.Error(e.Message);
                return false;
            }
            _logger.Info("Fetching available asset OK");
            return true;
        }

        public List<Asset> GetAssetList()
        {
            // A null version means no project is loaded, so the user is told and null is returned.
            string gameVersion = _project.GetFsVersion();
            if (gameVersion == null)
            {
                _logger.Info($"No modproject loaded, abort fetching assets.");
                MessageBox.Show("No project selected, please open existing project or create new.", "No project selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }

            List<Asset> assets = new List<Asset>();

            // Takes the first element named after the game version; none exists when the catalogue
            // failed to load or lacks this version, and the caller gets null as without a project.
            var node = AssetRepo.GetElementsByTagName(gameVersion)[0];
            if (node == null)
            {
                _logger.Error($"No assets for game version {gameVersion} in the catalogue.");
                return null;
            }
            XmlElement el = (XmlElement)node;

            XmlNodeList list = el.GetElementsByTagName("Asset");
            foreach (XmlNode item in list)
            {
                // Each Asset element must carry name, uid, versions, tags, embedded and
                // dependencies attributes.
                string name = item.Attributes["name"].Value;
                // The preview image URL follows Assets/<version>/<name>/img.jpg under the
                // repository base.
                string imgPath = Resources.URL_RepoMWBase + "Assets/" + gameVersion + "/" + name + "/img.jpg";
                string uid = item.Attributes["uid"].Value;
                
                // Convert.ToBoolean accepts only "true" or "false" in any letter case for the
                // embedded and dependencies attributes.
                assets.Add(new Asset(
                    uid,
                    name,
                    imgPath,
                    desc: item.InnerText.TrimStart(),
                    versions: item.Attributes["versions"].Value,
                    tags: item.Attributes["tags"].Value,
                    isInProject: _project.IsAssetInProject(uid),
                    isEmbedded: Convert.ToBoolean(item.Attributes["embedded"].Value),
                    hasDependencies: Convert.ToBoolean(item.Attributes["dependencies"].Value) 
                ));
            }
            return assets;
        }

        /// <summary>
        /// Toggles membership: an asset already in the project is removed, otherwise it is
        /// downloaded and added; returns true only when the project record changed.
        /// </summary>
        public async Task<bool> AddRemoveAsset(Asset asset)
        {
            string targetPath;

            if (asset.IsInProject)
            {
                _logger.Info($"Removing asset {asset.Name} from project");
                // Assets flagged with dependencies are never removed automatically; the user is
                // warned instead.
                if (asset.HasDependencies)
                {
                    MessageBox.Show("This asset is part of a collection. Other packages may have dependencies to textures.\nAutomatic removing is not supported in this Version, Sorry.", "Dependency-Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Embedded assets live under Placeables, others directly under the Norleno folder;
                // GetFullPath normalizes both paths so the prefix check compares like with like.
                string assetsRoot = Path.GetFullPath(_project.GetProjectDirectory() + "/maps/assets/Norleno/" + (asset.IsEmbedded ? "Placeables/" : ""));
                string assetDir = Path.GetFullPath(assetsRoot + asset.Name);
                // Deletes only a folder strictly below the asset root, so an empty name or "."
                // resolves to the root itself and a name like "../x" resolves beside it; both are
                // refused.
                if (assetDir.Length <= assetsRoot.Length || !assetDir.StartsWith(assetsRoot, StringComparison.OrdinalIgnoreCase))
                {
                    _logger.Error($"Asset folder of {asset.Name} is not inside the project asset directory");
                    return false;
                }
                // The folder is deleted with all its contents before the asset is dropped from the
                // project record.
                FileService.DeleteFolder(assetDir, true);
                _project.RemoveAssetFromProject(asset);
                return true;
            }
            _logger.Info($"Adding asset {asset.Name} to project");

            // A SelectedVersion of "1.1" fetches Assets/<version>/<name>/1.1.zip.
            string sourceUrl = Resources.URL_RepoMWBase + "Assets/" + _project.GetFsVersion() + "/" + asset.Name + "/" + asset.SelectedVersion + ".zip";

            // Unpacks into the same folder that removal deletes from, and replace is false, so
            // existing files are kept.
            if (asset.IsEmbedded) { targetPath = _project.GetProjectDirectory() + "/maps/assets/Norleno/Placeables"; }
            else { targetPath = _project.GetProjectDirectory() + "/maps/assets/Norleno/"; }

            // An asset whose fetching or unpacking failed is not recorded in the project.
            if (!await Task.Run(() => { return FileService.DownloadZipUnpackToPathAsync(sourceUrl, targetPath, false); }))
            {
                return false;
            }
            _project.AddAssetToProject(asset);
            return true;
        }
    }
    
}
