namespace belrara
{
  partial class ORMessageBox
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
      this.pbMessageIcon = new System.Windows.Forms.PictureBox();
      this.bOK = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.linkLabel1 = new System.Windows.Forms.LinkLabel();
      this.lMessage = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pbMessageIcon)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      //
      // pbMessageIcon
      //
      this.pbMessageIcon.Location = new System.Drawing.Point(26, 27);
      this.pbMessageIcon.Name = "pbMessageIcon";
      this.pbMessageIcon.Size = new System.Drawing.Size(48, 45);
      this.pbMessageIcon.TabIndex = 0;
      this.pbMessageIcon.TabStop = false;
      //
      // bOK
      //
      this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.bOK.Location = new System.Drawing.Point(376, 124);
      this.bOK.Name = "bOK";
      this.bOK.Size = new System.Drawing.Size(88, 26);
      this.bOK.TabIndex = 2;
      this.bOK.Text = "OK";
      this.bOK.UseVisualStyleBackColor = true;
      this.bOK.Click += new System.EventHandler(this.bOK_Click);
      //
      // panel1
      //
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
      this.panel1.Controls.Add(this.lMessage);
      this.panel1.Controls.Add(this.linkLabel1);
      this.panel1.Controls.Add(this.pbMessageIcon);
      this.panel1.Location = new System.Drawing.Point(-1, -1);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(475, 114);
      this.panel1.TabIndex = 3;
      //
      // linkLabel1
      //
      this.linkLabel1.AutoSize = true;
      this.linkLabel1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.linkLabel1.Location = new System.Drawing.Point(63, 74);
      this.linkLabel1.Name = "linkLabel1";
      this.linkLabel1.Size = new System.Drawing.Size(64, 15);
      this.linkLabel1.TabIndex = 3;
      this.linkLabel1.TabStop = true;
      this.linkLabel1.Text = "linkLabel1";
      this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
      //
      // lMessage
      //
      this.lMessage.AutoSize = true;
      this.lMessage.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lMessage.Location = new System.Drawing.Point(63, 28);
      this.lMessage.MaximumSize = new System.Drawing.Size(410, 0);
      this.lMessage.Name = "lMessage";
      this.lMessage.Size = new System.Drawing.Size(377, 45);
      this.lMessage.TabIndex = 4;
      this.lMessage.Text = "Recovery for Product  requires Internet Explorer 6 or higher to function. Please follow this link to download the latest version of Internet Explorer: ";
      //
      // ORMessageBox
      //
      this.AcceptButton = this.bOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(473, 161);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.bOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ORMessageBox";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "TorviBex";
      ((System.ComponentModel.ISupportInitialize)(this.pbMessageIcon)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.PictureBox pbMessageIcon;
    private System.Windows.Forms.Button bOK;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.LinkLabel linkLabel1;
    private System.Windows.Forms.Label lMessage;
  }
}
