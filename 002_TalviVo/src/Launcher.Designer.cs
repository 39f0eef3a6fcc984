using System.Windows.Forms;

namespace TalviVo
{
    partial class Launcher
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBx_Project = new System.Windows.Forms.GroupBox();
            this.btn_OpenProject = new System.Windows.Forms.Button();
            this.lbl_ProjectName = new System.Windows.Forms.Label();
            this.lbl_FsVersion = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tab_Assets = new System.Windows.Forms.TabPage();
            this.lstBx_Assets = new System.Windows.Forms.ListBox();
            this.pb_AssetImage = new System.Windows.Forms.PictureBox();
            this.lbl_AssetDesc = new System.Windows.Forms.Label();
            this.lbl_AssetTags = new System.Windows.Forms.Label();
            this.lbl_AssetState = new System.Windows.Forms.Label();
            this.cmbBx_AssetVersions = new System.Windows.Forms.ComboBox();
            this.btn_AddRemoveAsset = new System.Windows.Forms.Button();
            this.tab_Scripts = new System.Windows.Forms.TabPage();
            this.cmbBx_GEVersion = new System.Windows.Forms.ComboBox();
            this.btn_ShowScripts = new System.Windows.Forms.Button();
            this.flp_Scripts = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_InstallScripts = new System.Windows.Forms.Button();
            this.tab_Settings = new System.Windows.Forms.TabPage();
            this.ckBx_UpdateLauncher = new System.Windows.Forms.CheckBox();
            this.ckBx_UpdateApps = new System.Windows.Forms.CheckBox();
            this.ckBx_UpdateScripts = new System.Windows.Forms.CheckBox();
            this.ckBx_CacheAssets = new System.Windows.Forms.CheckBox();
            this.ckBx_UpdateAssets = new System.Windows.Forms.CheckBox();
            this.btn_SaveSettings = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.grpBx_Project.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tab_Assets.SuspendLayout();
            this.tab_Scripts.SuspendLayout();
            this.flp_Scripts.SuspendLayout();
            this.tab_Settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_AssetImage)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBx_Project
            // 
            this.grpBx_Project.Controls.Add(this.btn_OpenProject);
            this.grpBx_Project.Controls.Add(this.lbl_ProjectName);
            this.grpBx_Project.Controls.Add(this.lbl_FsVersion);
            this.grpBx_Project.Location = new System.Drawing.Point(12, 12);
            this.grpBx_Project.Name = "grpBx_Project";
            this.grpBx_Project.Size = new System.Drawing.Size(616, 56);
            this.grpBx_Project.TabIndex = 0;
            this.grpBx_Project.TabStop = false;
            this.grpBx_Project.Text = "Project";
            // 
            // btn_OpenProject
            // 
            this.btn_OpenProject.Location = new System.Drawing.Point(10, 20);
            this.btn_OpenProject.Name = "btn_OpenProject";
            this.btn_OpenProject.Size = new System.Drawing.Size(100, 23);
            this.btn_OpenProject.TabIndex = 0;
            this.btn_OpenProject.Text = "Open...";
            this.btn_OpenProject.UseVisualStyleBackColor = true;
            this.btn_OpenProject.Click += new System.EventHandler(this.btn_OpenProject_Click);
            // 
            // lbl_ProjectName
            // 
            this.lbl_ProjectName.AutoSize = true;
            this.lbl_ProjectName.Location = new System.Drawing.Point(120, 25);
            this.lbl_ProjectName.Name = "lbl_ProjectName";
            this.lbl_ProjectName.Size = new System.Drawing.Size(95, 13);
            this.lbl_ProjectName.TabIndex = 1;
            this.lbl_ProjectName.Text = "No project opened";
            // 
            // lbl_FsVersion
            // 
            this.lbl_FsVersion.AutoSize = true;
            this.lbl_FsVersion.Location = new System.Drawing.Point(400, 25);
            this.lbl_FsVersion.Name = "lbl_FsVersion";
            this.lbl_FsVersion.Size = new System.Drawing.Size(0, 13);
            this.lbl_FsVersion.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tab_Assets);
            this.tabControl.Controls.Add(this.tab_Scripts);
            this.tabControl.Controls.Add(this.tab_Settings);
            this.tabControl.Location = new System.Drawing.Point(12, 76);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(616, 392);
            this.tabControl.TabIndex = 1;
            // 
            // tab_Assets
            // 
            this.tab_Assets.Controls.Add(this.lstBx_Assets);
            this.tab_Assets.Controls.Add(this.pb_AssetImage);
            this.tab_Assets.Controls.Add(this.lbl_AssetDesc);
            this.tab_Assets.Controls.Add(this.lbl_AssetTags);
            this.tab_Assets.Controls.Add(this.lbl_AssetState);
            this.tab_Assets.Controls.Add(this.cmbBx_AssetVersions);
            this.tab_Assets.Controls.Add(this.btn_AddRemoveAsset);
            this.tab_Assets.Location = new System.Drawing.Point(4, 22);
            this.tab_Assets.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Assets.Name = "tab_Assets";
            this.tab_Assets.Size = new System.Drawing.Size(608, 366);
            this.tab_Assets.TabIndex = 0;
            this.tab_Assets.Text = "Assets";
            this.tab_Assets.UseVisualStyleBackColor = true;
            // 
            // lstBx_Assets
            // 
            this.lstBx_Assets.DisplayMember = "Name";
            this.lstBx_Assets.FormattingEnabled = true;
            this.lstBx_Assets.Location = new System.Drawing.Point(6, 6);
            this.lstBx_Assets.Name = "lstBx_Assets";
            this.lstBx_Assets.Size = new System.Drawing.Size(200, 355);
            this.lstBx_Assets.TabIndex = 0;
            this.lstBx_Assets.SelectedIndexChanged += new System.EventHandler(this.lstBx_Assets_SelectedIndexChanged);
            // 
            // pb_AssetImage
            // 
            this.pb_AssetImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_AssetImage.Location = new System.Drawing.Point(212, 6);
            this.pb_AssetImage.Name = "pb_AssetImage";
            this.pb_AssetImage.Size = new System.Drawing.Size(128, 128);
            this.pb_AssetImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_AssetImage.TabIndex = 1;
            this.pb_AssetImage.TabStop = false;
            // 
            // lbl_AssetDesc
            // 
            this.lbl_AssetDesc.Location = new System.Drawing.Point(346, 6);
            this.lbl_AssetDesc.Name = "lbl_AssetDesc";
            this.lbl_AssetDesc.Size = new System.Drawing.Size(256, 128);
            this.lbl_AssetDesc.TabIndex = 2;
            // 
            // lbl_AssetTags
            // 
            this.lbl_AssetTags.AutoSize = true;
            this.lbl_AssetTags.Location = new System.Drawing.Point(212, 142);
            this.lbl_AssetTags.Name = "lbl_AssetTags";
            this.lbl_AssetTags.Size = new System.Drawing.Size(0, 13);
            this.lbl_AssetTags.TabIndex = 3;
            // 
            // lbl_AssetState
            // 
            this.lbl_AssetState.AutoSize = true;
            this.lbl_AssetState.Location = new System.Drawing.Point(212, 162);
            this.lbl_AssetState.Name = "lbl_AssetState";
            this.lbl_AssetState.Size = new System.Drawing.Size(0, 13);
            this.lbl_AssetState.TabIndex = 4;
            // 
            // cmbBx_AssetVersions
            // 
            this.cmbBx_AssetVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBx_AssetVersions.FormattingEnabled = true;
            this.cmbBx_AssetVersions.Location = new System.Drawing.Point(212, 186);
            this.cmbBx_AssetVersions.Name = "cmbBx_AssetVersions";
            this.cmbBx_AssetVersions.Size = new System.Drawing.Size(100, 21);
            this.cmbBx_AssetVersions.TabIndex = 5;
            // 
            // btn_AddRemoveAsset
            // 
            this.btn_AddRemoveAsset.Location = new System.Drawing.Point(318, 185);
            this.btn_AddRemoveAsset.Name = "btn_AddRemoveAsset";
            this.btn_AddRemoveAsset.Size = new System.Drawing.Size(75, 23);
            this.btn_AddRemoveAsset.TabIndex = 6;
            this.btn_AddRemoveAsset.Text = "Add";
            this.btn_AddRemoveAsset.UseVisualStyleBackColor = true;
            this.btn_AddRemoveAsset.Click += new System.EventHandler(this.btn_AddRemoveAsset_Click);
            // 
            // tab_Scripts
            // 
            this.tab_Scripts.Controls.Add(this.cmbBx_GEVersion);
            this.tab_Scripts.Controls.Add(this.btn_ShowScripts);
            this.tab_Scripts.Controls.Add(this.flp_Scripts);
            this.tab_Scripts.Controls.Add(this.btn_InstallScripts);
            this.tab_Scripts.Location = new System.Drawing.Point(4, 22);
            this.tab_Scripts.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Scripts.Name = "tab_Scripts";
            this.tab_Scripts.Size = new System.Drawing.Size(608, 366);
            this.tab_Scripts.TabIndex = 1;
            this.tab_Scripts.Text = "Editor scripts";
            this.tab_Scripts.UseVisualStyleBackColor = true;
            // 
            // cmbBx_GEVersion
            // 
            this.cmbBx_GEVersion.FormattingEnabled = true;
            this.cmbBx_GEVersion.Items.AddRange(new object[] {
            "Giants Editor 9.0"});
            this.cmbBx_GEVersion.Location = new System.Drawing.Point(6, 8);
            this.cmbBx_GEVersion.Name = "cmbBx_GEVersion";
            this.cmbBx_GEVersion.Size = new System.Drawing.Size(200, 21);
            this.cmbBx_GEVersion.TabIndex = 0;
            this.cmbBx_GEVersion.Text = "Giants Editor 9.0";
            // 
            // btn_ShowScripts
            // 
            this.btn_ShowScripts.Location = new System.Drawing.Point(212, 7);
            this.btn_ShowScripts.Name = "btn_ShowScripts";
            this.btn_ShowScripts.Size = new System.Drawing.Size(75, 23);
            this.btn_ShowScripts.TabIndex = 1;
            this.btn_ShowScripts.Text = "Show";
            this.btn_ShowScripts.UseVisualStyleBackColor = true;
            this.btn_ShowScripts.Click += new System.EventHandler(this.btn_ShowScripts_Click);
            // 
            // flp_Scripts
            // 
            this.flp_Scripts.AutoScroll = true;
            this.flp_Scripts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flp_Scripts.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Scripts.Location = new System.Drawing.Point(6, 36);
            this.flp_Scripts.Name = "flp_Scripts";
            this.flp_Scripts.Size = new System.Drawing.Size(596, 294);
            this.flp_Scripts.TabIndex = 2;
            this.flp_Scripts.WrapContents = false;
            // 
            // btn_InstallScripts
            // 
            this.btn_InstallScripts.Location = new System.Drawing.Point(6, 336);
            this.btn_InstallScripts.Name = "btn_InstallScripts";
            this.btn_InstallScripts.Size = new System.Drawing.Size(75, 23);
            this.btn_InstallScripts.TabIndex = 3;
            this.btn_InstallScripts.Text = "Install";
            this.btn_InstallScripts.UseVisualStyleBackColor = true;
            this.btn_InstallScripts.Click += new System.EventHandler(this.btn_InstallScripts_Click);
            // 
            // tab_Settings
            // 
            this.tab_Settings.Controls.Add(this.ckBx_UpdateLauncher);
            this.tab_Settings.Controls.Add(this.ckBx_UpdateApps);
            this.tab_Settings.Controls.Add(this.ckBx_UpdateScripts);
            this.tab_Settings.Controls.Add(this.ckBx_CacheAssets);
            this.tab_Settings.Controls.Add(this.ckBx_UpdateAssets);
            this.tab_Settings.Controls.Add(this.btn_SaveSettings);
            this.tab_Settings.Location = new System.Drawing.Point(4, 22);
            this.tab_Settings.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Settings.Name = "tab_Settings";
            this.tab_Settings.Size = new System.Drawing.Size(608, 366);
            this.tab_Settings.TabIndex = 2;
            this.tab_Settings.Text = "Settings";
            this.tab_Settings.UseVisualStyleBackColor = true;
            // 
            // ckBx_UpdateLauncher
            // 
            this.ckBx_UpdateLauncher.AutoSize = true;
            this.ckBx_UpdateLauncher.Location = new System.Drawing.Point(10, 10);
            this.ckBx_UpdateLauncher.Name = "ckBx_UpdateLauncher";
            this.ckBx_UpdateLauncher.Size = new System.Drawing.Size(170, 17);
            this.ckBx_UpdateLauncher.TabIndex = 0;
            this.ckBx_UpdateLauncher.Text = "Update launcher automatically";
            this.ckBx_UpdateLauncher.UseVisualStyleBackColor = true;
            // 
            // ckBx_UpdateApps
            // 
            this.ckBx_UpdateApps.AutoSize = true;
            this.ckBx_UpdateApps.Location = new System.Drawing.Point(10, 33);
            this.ckBx_UpdateApps.Name = "ckBx_UpdateApps";
            this.ckBx_UpdateApps.Size = new System.Drawing.Size(170, 17);
            this.ckBx_UpdateApps.TabIndex = 1;
            this.ckBx_UpdateApps.Text = "Update applets automatically";
            this.ckBx_UpdateApps.UseVisualStyleBackColor = true;
            // 
            // ckBx_UpdateScripts
            // 
            this.ckBx_UpdateScripts.AutoSize = true;
            this.ckBx_UpdateScripts.Location = new System.Drawing.Point(10, 56);
            this.ckBx_UpdateScripts.Name = "ckBx_UpdateScripts";
            this.ckBx_UpdateScripts.Size = new System.Drawing.Size(170, 17);
            this.ckBx_UpdateScripts.TabIndex = 2;
            this.ckBx_UpdateScripts.Text = "Update scripts automatically";
            this.ckBx_UpdateScripts.UseVisualStyleBackColor = true;
            // 
            // ckBx_CacheAssets
            // 
            this.ckBx_CacheAssets.AutoSize = true;
            this.ckBx_CacheAssets.Location = new System.Drawing.Point(10, 79);
            this.ckBx_CacheAssets.Name = "ckBx_CacheAssets";
            this.ckBx_CacheAssets.Size = new System.Drawing.Size(170, 17);
            this.ckBx_CacheAssets.TabIndex = 3;
            this.ckBx_CacheAssets.Text = "Cache assets";
            this.ckBx_CacheAssets.UseVisualStyleBackColor = true;
            // 
            // ckBx_UpdateAssets
            // 
            this.ckBx_UpdateAssets.AutoSize = true;
            this.ckBx_UpdateAssets.Location = new System.Drawing.Point(10, 102);
            this.ckBx_UpdateAssets.Name = "ckBx_UpdateAssets";
            this.ckBx_UpdateAssets.Size = new System.Drawing.Size(170, 17);
            this.ckBx_UpdateAssets.TabIndex = 4;
            this.ckBx_UpdateAssets.Text = "Update assets automatically";
            this.ckBx_UpdateAssets.UseVisualStyleBackColor = true;
            // 
            // btn_SaveSettings
            // 
            this.btn_SaveSettings.Location = new System.Drawing.Point(10, 130);
            this.btn_SaveSettings.Name = "btn_SaveSettings";
            this.btn_SaveSettings.Size = new System.Drawing.Size(75, 23);
            this.btn_SaveSettings.TabIndex = 5;
            this.btn_SaveSettings.Text = "Save";
            this.btn_SaveSettings.UseVisualStyleBackColor = true;
            this.btn_SaveSettings.Click += new System.EventHandler(this.btn_SaveSettings_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Select the mod project folder";
            // 
            // Launcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.grpBx_Project);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Launcher";
            this.Text = "Modding-Utils Launcher";
            this.grpBx_Project.ResumeLayout(false);
            this.grpBx_Project.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tab_Assets.ResumeLayout(false);
            this.tab_Assets.PerformLayout();
            this.tab_Scripts.ResumeLayout(false);
            this.tab_Scripts.PerformLayout();
            this.flp_Scripts.ResumeLayout(false);
            this.tab_Settings.ResumeLayout(false);
            this.tab_Settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_AssetImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox grpBx_Project;
        private Button btn_OpenProject;
        private Label lbl_ProjectName;
        private Label lbl_FsVersion;
        private TabControl tabControl;
        private TabPage tab_Assets;
        private ListBox lstBx_Assets;
        private PictureBox pb_AssetImage;
        private Label lbl_AssetDesc;
        private Label lbl_AssetTags;
        private Label lbl_AssetState;
        private ComboBox cmbBx_AssetVersions;
        private Button btn_AddRemoveAsset;
        private TabPage tab_Scripts;
        private ComboBox cmbBx_GEVersion;
        private Button btn_ShowScripts;
        private FlowLayoutPanel flp_Scripts;
        private Button btn_InstallScripts;
        private TabPage tab_Settings;
        private CheckBox ckBx_UpdateLauncher;
        private CheckBox ckBx_UpdateApps;
        private CheckBox ckBx_UpdateScripts;
        private CheckBox ckBx_CacheAssets;
        private CheckBox ckBx_UpdateAssets;
        private Button btn_SaveSettings;
        private FolderBrowserDialog folderBrowserDialog;
    }
}
