namespace belrara
{
    partial class About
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.pAbout_lProduct = new System.Windows.Forms.Label();
            this.pAbout_lCopyright = new System.Windows.Forms.Label();
            this.pAbout_lLicense = new System.Windows.Forms.Label();
            this.pAbout_lnkProduct = new System.Windows.Forms.LinkLabel();
            this.pAbout_lntEmail = new System.Windows.Forms.Label();
            this.pAbout_lnkSupport = new System.Windows.Forms.LinkLabel();
            this.pAbout_lNameComp = new System.Windows.Forms.Label();
            this.pAbout_lKey = new System.Windows.Forms.Label();
            this.pAbout_bOk = new System.Windows.Forms.Button();
            this.pAbout_bDiagnostics = new System.Windows.Forms.Button();
            this.pAbout_lWarning = new System.Windows.Forms.Label();
            this.pAbout_lIcon = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // pAbout_lProduct
            // 
            this.pAbout_lProduct.AutoSize = true;
            this.pAbout_lProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pAbout_lProduct.Location = new System.Drawing.Point(76, 19);
            this.pAbout_lProduct.Name = "pAbout_lProduct";
            this.pAbout_lProduct.Size = new System.Drawing.Size(80, 13);
            this.pAbout_lProduct.TabIndex = 1;
            this.pAbout_lProduct.Text = "Recovery for";
            // 
            // pAbout_lCopyright
            // 
            this.pAbout_lCopyright.AutoSize = true;
            this.pAbout_lCopyright.Location = new System.Drawing.Point(77, 33);
            this.pAbout_lCopyright.Name = "pAbout_lCopyright";
            this.pAbout_lCopyright.Size = new System.Drawing.Size(51, 13);
            this.pAbout_lCopyright.TabIndex = 2;
            this.pAbout_lCopyright.Text = "Copyright";
            // 
            // pAbout_lLicense
            // 
            this.pAbout_lLicense.AutoSize = true;
            this.pAbout_lLicense.Location = new System.Drawing.Point(77, 127);
            this.pAbout_lLicense.Name = "pAbout_lLicense";
            this.pAbout_lLicense.Size = new System.Drawing.Size(89, 13);
            this.pAbout_lLicense.TabIndex = 3;
            this.pAbout_lLicense.Text = "Unknown license";
            // 
            // pAbout_lnkProduct
            // 
            this.pAbout_lnkProduct.AutoSize = true;
            this.pAbout_lnkProduct.Location = new System.Drawing.Point(78, 60);
            this.pAbout_lnkProduct.Name = "pAbout_lnkProduct";
            this.pAbout_lnkProduct.Size = new System.Drawing.Size(155, 13);
            this.pAbout_lnkProduct.TabIndex = 4;
            this.pAbout_lnkProduct.TabStop = true;
            this.pAbout_lnkProduct.Text = "http://www.docrepair.example";
            this.pAbout_lnkProduct.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pAbout_lnkProduct_LinkClicked);
            // 
            // pAbout_lntEmail
            // 
            this.pAbout_lntEmail.AutoSize = true;
            this.pAbout_lntEmail.Location = new System.Drawing.Point(77, 76);
            this.pAbout_lntEmail.Name = "pAbout_lntEmail";
            this.pAbout_lntEmail.Size = new System.Drawing.Size(37, 13);
            this.pAbout_lntEmail.TabIndex = 5;
            this.pAbout_lntEmail.Text = "e-mail:";
            // 
            // pAbout_lnkSupport
            // 
            this.pAbout_lnkSupport.AutoSize = true;
            this.pAbout_lnkSupport.Location = new System.Drawing.Point(113, 76);
            this.pAbout_lnkSupport.Name = "pAbout_lnkSupport";
            this.pAbout_lnkSupport.Size = new System.Drawing.Size(143, 13);
            this.pAbout_lnkSupport.TabIndex = 6;
            this.pAbout_lnkSupport.TabStop = true;
            this.pAbout_lnkSupport.Text = "support@docrepair.example";
            this.pAbout_lnkSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pAbout_lnkSupport_LinkClicked);
            // 
            // pAbout_lNameComp
            // 
            this.pAbout_lNameComp.AutoSize = true;
            this.pAbout_lNameComp.Location = new System.Drawing.Point(77, 96);
            this.pAbout_lNameComp.Name = "pAbout_lNameComp";
            this.pAbout_lNameComp.Size = new System.Drawing.Size(85, 13);
            this.pAbout_lNameComp.TabIndex = 7;
            this.pAbout_lNameComp.Text = "Name, Company";
            // 
            // pAbout_lKey
            // 
            this.pAbout_lKey.AutoSize = true;
            this.pAbout_lKey.Location = new System.Drawing.Point(77, 111);
            this.pAbout_lKey.Name = "pAbout_lKey";
            this.pAbout_lKey.Size = new System.Drawing.Size(25, 13);
            this.pAbout_lKey.TabIndex = 8;
            this.pAbout_lKey.Text = "Key";
            // 
            // pAbout_bOk
            // 
            this.pAbout_bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pAbout_bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.pAbout_bOk.Location = new System.Drawing.Point(272, 149);
            this.pAbout_bOk.Name = "pAbout_bOk";
            this.pAbout_bOk.Size = new System.Drawing.Size(79, 23);
            this.pAbout_bOk.TabIndex = 9;
            this.pAbout_bOk.Text = "&OK";
            this.pAbout_bOk.UseVisualStyleBackColor = true;
            this.pAbout_bOk.Click += new System.EventHandler(this.pAbout_bOk_Click);
            // 
            // pAbout_bDiagnostics
            // 
            this.pAbout_bDiagnostics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pAbout_bDiagnostics.Location = new System.Drawing.Point(272, 179);
            this.pAbout_bDiagnostics.Name = "pAbout_bDiagnostics";
            this.pAbout_bDiagnostics.Size = new System.Drawing.Size(79, 23);
            this.pAbout_bDiagnostics.TabIndex = 10;
            this.pAbout_bDiagnostics.Text = "Diagnostics...";
            this.pAbout_bDiagnostics.UseVisualStyleBackColor = true;
            this.pAbout_bDiagnostics.Click += new System.EventHandler(this.pAbout_bDiagnostics_Click);
            // 
            // pAbout_lWarning
            // 
            this.pAbout_lWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pAbout_lWarning.Location = new System.Drawing.Point(5, 149);
            this.pAbout_lWarning.Name = "pAbout_lWarning";
            this.pAbout_lWarning.Size = new System.Drawing.Size(253, 52);
            this.pAbout_lWarning.TabIndex = 11;
            this.pAbout_lWarning.Text = "This computer program is protected by copyright law and international treaties. " +
    "Unauthorized reproduction or distribution of this program is prohibited.";
            // 
            // pAbout_lIcon
            // 
            this.pAbout_lIcon.ImageKey = "sanet.ico";
            this.pAbout_lIcon.ImageList = this.imageList1;
            this.pAbout_lIcon.Location = new System.Drawing.Point(22, 19);
            this.pAbout_lIcon.Name = "pAbout_lIcon";
            this.pAbout_lIcon.Size = new System.Drawing.Size(35, 30);
            this.pAbout_lIcon.TabIndex = 12;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "sanet.ico");
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 210);
            this.Controls.Add(this.pAbout_lIcon);
            this.Controls.Add(this.pAbout_lWarning);
            this.Controls.Add(this.pAbout_bDiagnostics);
            this.Controls.Add(this.pAbout_bOk);
            this.Controls.Add(this.pAbout_lKey);
            this.Controls.Add(this.pAbout_lNameComp);
            this.Controls.Add(this.pAbout_lnkSupport);
            this.Controls.Add(this.pAbout_lntEmail);
            this.Controls.Add(this.pAbout_lnkProduct);
            this.Controls.Add(this.pAbout_lLicense);
            this.Controls.Add(this.pAbout_lCopyright);
            this.Controls.Add(this.pAbout_lProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label pAbout_lProduct;
        private System.Windows.Forms.Label pAbout_lCopyright;
        private System.Windows.Forms.Label pAbout_lLicense;
        private System.Windows.Forms.LinkLabel pAbout_lnkProduct;
        private System.Windows.Forms.Label pAbout_lntEmail;
        private System.Windows.Forms.LinkLabel pAbout_lnkSupport;
        private System.Windows.Forms.Label pAbout_lNameComp;
        private System.Windows.Forms.Label pAbout_lKey;
        private System.Windows.Forms.Button pAbout_bOk;
        private System.Windows.Forms.Button pAbout_bDiagnostics;
        private System.Windows.Forms.Label pAbout_lWarning;
        private System.Windows.Forms.Label pAbout_lIcon;
        private System.Windows.Forms.ImageList imageList1;
    }
}
