using System.Windows.Forms;

namespace TalviVo
{
    partial class ScriptInfoPanel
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.iconPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ico_cache = new System.Windows.Forms.PictureBox();
            this.ckBx_ScriptName = new System.Windows.Forms.CheckBox();
            this.lbl_CurrentVersion = new System.Windows.Forms.Label();
            this.lbl_LatestVersion = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.iconPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ico_cache)).BeginInit();
            this.SuspendLayout();
            // 
            // iconPanel
            // 
            this.iconPanel.Controls.Add(this.ico_cache);
            this.iconPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.iconPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.iconPanel.Location = new System.Drawing.Point(0, 0);
            this.iconPanel.Margin = new System.Windows.Forms.Padding(2);
            this.iconPanel.Name = "iconPanel";
            this.iconPanel.Size = new System.Drawing.Size(64, 20);
            this.iconPanel.TabIndex = 3;
            // 
            // ico_cache
            // 
            this.ico_cache.Image = global::TalviVo.Properties.Resources.drive_cache;
            this.ico_cache.Location = new System.Drawing.Point(46, 2);
            this.ico_cache.Margin = new System.Windows.Forms.Padding(2);
            this.ico_cache.Name = "ico_cache";
            this.ico_cache.Size = new System.Drawing.Size(16, 16);
            this.ico_cache.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ico_cache.TabIndex = 0;
            this.ico_cache.TabStop = false;
            // 
            // ckBx_ScriptName
            // 
            this.ckBx_ScriptName.AutoSize = true;
            this.ckBx_ScriptName.Location = new System.Drawing.Point(70, 2);
            this.ckBx_ScriptName.Name = "ckBx_ScriptName";
            this.ckBx_ScriptName.Size = new System.Drawing.Size(80, 17);
            this.ckBx_ScriptName.TabIndex = 2;
            this.ckBx_ScriptName.Text = "checkBox1";
            this.ckBx_ScriptName.UseVisualStyleBackColor = true;
            this.ckBx_ScriptName.CheckedChanged += new System.EventHandler(this.ckBx_ScriptName_CheckedChanged);
            // 
            // lbl_CurrentVersion
            // 
            this.lbl_CurrentVersion.AutoSize = true;
            this.lbl_CurrentVersion.Location = new System.Drawing.Point(300, 3);
            this.lbl_CurrentVersion.Name = "lbl_CurrentVersion";
            this.lbl_CurrentVersion.Size = new System.Drawing.Size(31, 13);
            this.lbl_CurrentVersion.TabIndex = 4;
            this.lbl_CurrentVersion.Text = "1.0.0";
            // 
            // lbl_LatestVersion
            // 
            this.lbl_LatestVersion.AutoSize = true;
            this.lbl_LatestVersion.Location = new System.Drawing.Point(350, 3);
            this.lbl_LatestVersion.Name = "lbl_LatestVersion";
            this.lbl_LatestVersion.Size = new System.Drawing.Size(31, 13);
            this.lbl_LatestVersion.TabIndex = 5;
            this.lbl_LatestVersion.Text = "1.0.0";
            // 
            // ScriptInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_LatestVersion);
            this.Controls.Add(this.lbl_CurrentVersion);
            this.Controls.Add(this.iconPanel);
            this.Controls.Add(this.ckBx_ScriptName);
            this.Name = "ScriptInfoPanel";
            this.Size = new System.Drawing.Size(400, 20);
            this.iconPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ico_cache)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FlowLayoutPanel iconPanel;
        private CheckBox ckBx_ScriptName;
        private Label lbl_CurrentVersion;
        private Label lbl_LatestVersion;
        private PictureBox ico_cache;
        private ToolTip toolTip;
    }
}
