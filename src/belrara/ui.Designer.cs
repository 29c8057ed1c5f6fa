namespace belrara
{
    partial class ui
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

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpLM = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelLicense = new System.Windows.Forms.ToolStripStatusLabel();
            this.pHost = new System.Windows.Forms.Panel();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(560, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // mHelp
            // 
            this.mHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mHelpContents,
            this.mHelpLM,
            this.mHelpSeparator,
            this.mHelpAbout});
            this.mHelp.Name = "mHelp";
            this.mHelp.Size = new System.Drawing.Size(44, 20);
            this.mHelp.Text = "&Help";
            // 
            // mHelpContents
            // 
            this.mHelpContents.Name = "mHelpContents";
            this.mHelpContents.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mHelpContents.Size = new System.Drawing.Size(180, 22);
            this.mHelpContents.Text = "&Contents";
            this.mHelpContents.Click += new System.EventHandler(this.mHelpContents_Click);
            // 
            // mHelpLM
            // 
            this.mHelpLM.Name = "mHelpLM";
            this.mHelpLM.Size = new System.Drawing.Size(180, 22);
            this.mHelpLM.Text = "&License Manager...";
            this.mHelpLM.Click += new System.EventHandler(this.mHelpLM_Click);
            // 
            // mHelpSeparator
            // 
            this.mHelpSeparator.Name = "mHelpSeparator";
            this.mHelpSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // mHelpAbout
            // 
            this.mHelpAbout.Name = "mHelpAbout";
            this.mHelpAbout.Size = new System.Drawing.Size(180, 22);
            this.mHelpAbout.Text = "&About...";
            this.mHelpAbout.Click += new System.EventHandler(this.mHelpAbout_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripProgressBar,
            this.toolStripStatusLabelLicense});
            this.statusStrip.Location = new System.Drawing.Point(0, 514);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(560, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(300, 17);
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabelLicense
            // 
            this.toolStripStatusLabelLicense.Name = "toolStripStatusLabelLicense";
            this.toolStripStatusLabelLicense.Size = new System.Drawing.Size(120, 17);
            // 
            // pHost
            // 
            this.pHost.BackColor = System.Drawing.SystemColors.Window;
            this.pHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pHost.Location = new System.Drawing.Point(0, 24);
            this.pHost.Name = "pHost";
            this.pHost.Size = new System.Drawing.Size(560, 490);
            this.pHost.TabIndex = 1;
            // 
            // ui
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 536);
            this.Controls.Add(this.pHost);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(480, 440);
            this.Name = "ui";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mHelp;
        private System.Windows.Forms.ToolStripMenuItem mHelpContents;
        private System.Windows.Forms.ToolStripMenuItem mHelpLM;
        private System.Windows.Forms.ToolStripSeparator mHelpSeparator;
        private System.Windows.Forms.ToolStripMenuItem mHelpAbout;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLicense;
        private System.Windows.Forms.Panel pHost;
    }
}
