/*
 * Shows one script as a row: a checkbox named after the script, its current and latest version
 * labels, and status icons. The constructor reads all values from the GEScript once, after
 * InitializeComponent has created the controls, then builds the icons. The checked state lives in
 * a field that both the checkbox event and SetChecked update. Callers read that state through
 * IsChecked and get the script back through GetScriptRef.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using TalviVo.Properties;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace TalviVo
{
    public partial class ScriptInfoPanel : UserControl
    {
        private GEScript script;

        bool isChecked;

        public ScriptInfoPanel(GEScript script)
        {
            this.script = script;
            // Must run before the lines below, since the controls they set are null until it
            // creates them.
            InitializeComponent();

            this.ckBx_ScriptName.Text = script.GetName();
            this.lbl_CurrentVersion.Text = script.GetCurrentVersion();
            this.lbl_LatestVersion.Text = script.GetLatestVersion();
            UpdateIcons();
        }

        /// <summary>
        /// Replaces the cache icon's image in place, but adds new PictureBoxes for the installed
        /// and update states. Because iconPanel flows right to left, each added icon lands to the
        /// left of the ones before it.
        /// </summary>
        private void UpdateIcons()
        {
            if(script.IsCached())
            {
                this.ico_cache.Image = Resources.drive_cache;
                toolTip.SetToolTip(ico_cache, "Cached");
                
            }
            else
            {
                this.ico_cache.Image = Resources.cloud;
                toolTip.SetToolTip(ico_cache, "Available for DL");
            }

            if(script.IsInstalled())
            {
                PictureBox pb_installed = new PictureBox();
                pb_installed.Width = 16;
                pb_installed.Height = 16;
                pb_installed.Image = Resources.tick1;
                pb_installed.SizeMode = PictureBoxSizeMode.Zoom;
                pb_installed.Margin = new Padding(2, 2, 2, 2);

                iconPanel.Controls.Add(pb_installed);
                toolTip.SetToolTip(pb_installed, "Installed on selected GE");
            }

            if(script.IsUpdateAvailable())
            {
                PictureBox pb_updateAvailable = new PictureBox();
                pb_updateAvailable.Width = 16;
                pb_updateAvailable.Height = 16;
                pb_updateAvailable.Image = Resources.update;
                pb_updateAvailable.SizeMode = PictureBoxSizeMode.Zoom;
                pb_updateAvailable.Margin = new Padding(2, 2, 2, 2);

                iconPanel.Controls.Add(pb_updateAvailable);
                toolTip.SetToolTip(pb_updateAvailable, "Update available");
            }
        }

        private void ckBx_ScriptName_CheckedChanged(object sender, EventArgs e)
        {
            this.isChecked = this.ckBx_ScriptName.Checked;
        }

        public void SetChecked(bool isChecked)
        {
            // Setting Checked raises CheckedChanged when the value differs, which writes the same
            // value back to the field.
            this.isChecked = isChecked;
            this.ckBx_ScriptName.Checked = isChecked;
        }

        public bool IsChecked()
        {
            return this.isChecked;
        }

        public GEScript GetScriptRef()
        {
            return script;
        }
    }
}
