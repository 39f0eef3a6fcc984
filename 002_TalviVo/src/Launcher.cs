/*
 * Main window of the launcher. The constructor copies the stored flags from the shared Settings
 * into the checkboxes and reopens the stored project path, if there is one. OpenProject fills the
 * project labels and reloads the asset list. Choosing an asset fills the detail controls, and
 * Add/Remove acts on that asset before rebuilding the list. Show builds a fresh ScriptInstaller
 * and one panel per script. Install gathers the checked panels and passes them to that installer,
 * so it does nothing until Show has been pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalviVo
{
    /// <summary>Main window: opens the mod project and joins settings, assets and editor scripts</summary>
    public partial class Launcher : Form
    {
        private Settings _settings;
        private ModProject _project;
        private AssetManager _assetManager;
        /// <summary>
        /// Stays null until the first Show click; btn_InstallScripts_Click checks for this.
        /// </summary>
        private ScriptInstaller _scriptInstaller;

        public Launcher()
        {
            InitializeComponent();
            _settings = Settings.Instance();
            _project = ModProject.Instance();
            _assetManager = new AssetManager();

            ckBx_UpdateLauncher.Checked = _settings.updateLauncher;
            ckBx_UpdateApps.Checked = _settings.updateApps;
            ckBx_UpdateScripts.Checked = _settings.updateScripts;
            ckBx_CacheAssets.Checked = _settings.cacheAssets;
            ckBx_UpdateAssets.Checked = _settings.updateAssets;

            if (!string.IsNullOrEmpty(_settings.GetProjectPath()))
            {
                OpenProject(_settings.GetProjectPath());
            }
        }

        /// <summary>
        /// Any nonzero code from OpenModProject counts as failure: the labels and asset list keep
        /// their previous contents and false is returned. The caller then does not store the path.
        /// </summary>
        private bool OpenProject(string path)
        {
            if (_project.OpenModProject(path) != 0)
            {
                return false;
            }
            lbl_ProjectName.Text = _project.GetProjectName();
            lbl_FsVersion.Text = _project.GetFsVersion();
            RefreshAssets();
            return true;
        }

        private void RefreshAssets()
        {
            lstBx_Assets.Items.Clear();
            List<Asset> assets = _assetManager.GetAssetList();
            // A null asset list leaves the box empty, because it was already cleared above.
            if (assets != null)
            {
                lstBx_Assets.Items.AddRange(assets.ToArray());
            }
        }

        private void btn_OpenProject_Click(object sender, EventArgs e)
        {
            // Only a newly chosen project is written to Settings.xml; the one opened at start is there already.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK && OpenProject(folderBrowserDialog.SelectedPath))
            {
                _settings.UpdateProjectDir(folderBrowserDialog.SelectedPath);
            }
        }

        private void lstBx_Assets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(lstBx_Assets.SelectedItem is Asset asset))
            {
                return;
            }
            lbl_AssetDesc.Text = asset.Desc;
            lbl_AssetTags.Text = "Tags: " + string.Join(", ", asset.Tags);
            lbl_AssetState.Text = asset.IsInProject ? "In project" : "Not in project";
            pb_AssetImage.ImageLocation = asset.ImgPath;
            cmbBx_AssetVersions.Items.Clear();
            cmbBx_AssetVersions.Items.AddRange(asset.Versions);
            // Preselects the last entry of Versions. With no versions, Count - 1 is -1, which
            // leaves the box with no selection.
            cmbBx_AssetVersions.SelectedIndex = cmbBx_AssetVersions.Items.Count - 1;
            btn_AddRemoveAsset.Text = asset.IsInProject ? "Remove" : "Add";
        }

        private async void btn_AddRemoveAsset_Click(object sender, EventArgs e)
        {
            if (!(lstBx_Assets.SelectedItem is Asset asset))
            {
                return;
            }
            // SelectedItem is null when no version is selected, so SelectedVersion can be set to
            // null here.
            asset.SelectedVersion = (string)cmbBx_AssetVersions.SelectedItem;
            // The position is saved before the await because RefreshAssets clears the list.
            // Setting it again afterwards raises SelectedIndexChanged, so the details and the
            // button text show the asset's new state.
            var index = lstBx_Assets.SelectedIndex;
            await _assetManager.AddRemoveAsset(asset);
            RefreshAssets();
            lstBx_Assets.SelectedIndex = index;
        }

        private void btn_ShowScripts_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only version leaves the previous installer and panel list in
            // place.
            if (cmbBx_GEVersion.Text.Trim().Length == 0)
            {
                return;
            }
            // A new installer reads the online list, the cache and the install record afresh.
            _scriptInstaller = new ScriptInstaller();
            flp_Scripts.Controls.Clear();
            foreach (var script in _scriptInstaller.GetScriptList(cmbBx_GEVersion.Text.Trim()))
            {
                flp_Scripts.Controls.Add(new ScriptInfoPanel(script));
            }
        }

        private void btn_InstallScripts_Click(object sender, EventArgs e)
        {
            var selected = new List<GEScript>();
            foreach (ScriptInfoPanel panel in flp_Scripts.Controls)
            {
                if (panel.IsChecked())
                {
                    selected.Add(panel.GetScriptRef());
                }
            }
            // With no checked panels, or before any Show click, nothing is installed.
            if (_scriptInstaller != null && selected.Count > 0)
            {
                _scriptInstaller.InstallScripts(selected);
            }
        }

        private void btn_SaveSettings_Click(object sender, EventArgs e)
        {
            // Only these five flags are copied from the form. SaveSettings then persists them with
            // the rest of the stored state.
            _settings.updateLauncher = ckBx_UpdateLauncher.Checked;
            _settings.updateApps = ckBx_UpdateApps.Checked;
            _settings.updateScripts = ckBx_UpdateScripts.Checked;
            _settings.cacheAssets = ckBx_CacheAssets.Checked;
            _settings.updateAssets = ckBx_UpdateAssets.Checked;
            _settings.SaveSettings();
        }
    }
}
