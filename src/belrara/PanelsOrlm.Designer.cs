namespace belrara
{
    partial class PanelsOrlm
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
            this.pMode = new System.Windows.Forms.Panel();
            this.pMode_rActivate = new System.Windows.Forms.RadioButton();
            this.pMode_rDeactivate = new System.Windows.Forms.RadioButton();
            this.pKey = new System.Windows.Forms.Panel();
            this.pKey_cMethod = new System.Windows.Forms.ComboBox();
            this.pKey_tCompany = new System.Windows.Forms.TextBox();
            this.pKey_tName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.p1_lLicense = new System.Windows.Forms.Label();
            this.pKey_tKey = new System.Windows.Forms.TextBox();
            this.pCode = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pConfirmation = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.pMode.SuspendLayout();
            this.pKey.SuspendLayout();
            this.pCode.SuspendLayout();
            this.pConfirmation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMode
            // 
            this.pMode.AutoScroll = true;
            this.pMode.BackColor = System.Drawing.SystemColors.Window;
            this.pMode.CausesValidation = false;
            this.pMode.Controls.Add(this.pMode_rActivate);
            this.pMode.Controls.Add(this.pMode_rDeactivate);
            this.pMode.Location = new System.Drawing.Point(32, 32);
            this.pMode.Name = "pMode";
            this.pMode.Size = new System.Drawing.Size(512, 256);
            this.pMode.TabIndex = 0;
            // 
            // pMode_rActivate
            // 
            this.pMode_rActivate.AutoSize = true;
            this.pMode_rActivate.Location = new System.Drawing.Point(188, 55);
            this.pMode_rActivate.Name = "pMode_rActivate";
            this.pMode_rActivate.Size = new System.Drawing.Size(220, 17);
            this.pMode_rActivate.TabIndex = 0;
            this.pMode_rActivate.TabStop = true;
            this.pMode_rActivate.Text = "&Activate product license for this computer";
            this.pMode_rActivate.UseVisualStyleBackColor = true;
            this.pMode_rActivate.CheckedChanged += new System.EventHandler(this.pMode_rActivate_CheckedChanged);
            // 
            // pMode_rDeactivate
            // 
            this.pMode_rDeactivate.AutoSize = true;
            this.pMode_rDeactivate.Location = new System.Drawing.Point(188, 98);
            this.pMode_rDeactivate.Name = "pMode_rDeactivate";
            this.pMode_rDeactivate.Size = new System.Drawing.Size(233, 17);
            this.pMode_rDeactivate.TabIndex = 1;
            this.pMode_rDeactivate.TabStop = true;
            this.pMode_rDeactivate.Text = "&Deactivate product license for this computer";
            this.pMode_rDeactivate.UseVisualStyleBackColor = true;
            this.pMode_rDeactivate.CheckedChanged += new System.EventHandler(this.pMode_rDeactivate_CheckedChanged);
            // 
            // pKey
            // 
            this.pKey.AutoScroll = true;
            this.pKey.BackColor = System.Drawing.SystemColors.Window;
            this.pKey.Controls.Add(this.pKey_cMethod);
            this.pKey.Controls.Add(this.pKey_tCompany);
            this.pKey.Controls.Add(this.pKey_tName);
            this.pKey.Controls.Add(this.label3);
            this.pKey.Controls.Add(this.label2);
            this.pKey.Controls.Add(this.label1);
            this.pKey.Controls.Add(this.p1_lLicense);
            this.pKey.Controls.Add(this.pKey_tKey);
            this.pKey.Location = new System.Drawing.Point(32, 312);
            this.pKey.Name = "pKey";
            this.pKey.Size = new System.Drawing.Size(512, 256);
            this.pKey.TabIndex = 0;
            this.pKey.VisibleChanged += new System.EventHandler(this.pKey_VisibleChanged);
            // 
            // pKey_cMethod
            // 
            this.pKey_cMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pKey_cMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pKey_cMethod.FormattingEnabled = true;
            this.pKey_cMethod.Items.AddRange(new object[] {
            "Default: HTTP request/response",
            "Manual"});
            this.pKey_cMethod.Location = new System.Drawing.Point(112, 168);
            this.pKey_cMethod.Name = "pKey_cMethod";
            this.pKey_cMethod.Size = new System.Drawing.Size(383, 21);
            this.pKey_cMethod.TabIndex = 8;
            this.pKey_cMethod.SelectedIndexChanged += new System.EventHandler(this.pKey_cMethod_SelectedIndexChanged);
            // 
            // pKey_tCompany
            // 
            this.pKey_tCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pKey_tCompany.Location = new System.Drawing.Point(112, 112);
            this.pKey_tCompany.Name = "pKey_tCompany";
            this.pKey_tCompany.Size = new System.Drawing.Size(383, 20);
            this.pKey_tCompany.TabIndex = 6;
            // 
            // pKey_tName
            // 
            this.pKey_tName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pKey_tName.Location = new System.Drawing.Point(112, 72);
            this.pKey_tName.Name = "pKey_tName";
            this.pKey_tName.Size = new System.Drawing.Size(383, 20);
            this.pKey_tName.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 168);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "&Method:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "C&ompany:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "N&ame:";
            // 
            // p1_lLicense
            // 
            this.p1_lLicense.AutoSize = true;
            this.p1_lLicense.Location = new System.Drawing.Point(13, 8);
            this.p1_lLicense.Name = "p1_lLicense";
            this.p1_lLicense.Size = new System.Drawing.Size(67, 13);
            this.p1_lLicense.TabIndex = 1;
            this.p1_lLicense.Text = "&License key:";
            // 
            // pKey_tKey
            // 
            this.pKey_tKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pKey_tKey.Location = new System.Drawing.Point(112, 8);
            this.pKey_tKey.Multiline = true;
            this.pKey_tKey.Name = "pKey_tKey";
            this.pKey_tKey.Size = new System.Drawing.Size(383, 48);
            this.pKey_tKey.TabIndex = 2;
            this.pKey_tKey.TextChanged += new System.EventHandler(this.pKey_tKey_TextChanged);
            // 
            // pCode
            // 
            this.pCode.AutoScroll = true;
            this.pCode.BackColor = System.Drawing.SystemColors.Window;
            this.pCode.Controls.Add(this.linkLabel1);
            this.pCode.Controls.Add(this.label6);
            this.pCode.Controls.Add(this.label5);
            this.pCode.Controls.Add(this.textBox2);
            this.pCode.Controls.Add(this.textBox1);
            this.pCode.Location = new System.Drawing.Point(32, 592);
            this.pCode.Name = "pCode";
            this.pCode.Size = new System.Drawing.Size(581, 256);
            this.pCode.TabIndex = 0;
            this.pCode.VisibleChanged += new System.EventHandler(this.pCode_VisibleChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(406, 24);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(89, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "&Copy to clipboard";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "&2. Enter code:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "&1. Visit the URL:";
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBox2.Location = new System.Drawing.Point(17, 122);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(383, 112);
            this.textBox2.TabIndex = 5;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBox1.Location = new System.Drawing.Point(17, 24);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(383, 56);
            this.textBox1.TabIndex = 3;
            // 
            // pConfirmation
            // 
            this.pConfirmation.AutoScroll = true;
            this.pConfirmation.BackColor = System.Drawing.SystemColors.Window;
            this.pConfirmation.Controls.Add(this.label4);
            this.pConfirmation.Location = new System.Drawing.Point(32, 872);
            this.pConfirmation.Name = "pConfirmation";
            this.pConfirmation.Size = new System.Drawing.Size(512, 256);
            this.pConfirmation.TabIndex = 0;
            this.pConfirmation.VisibleChanged += new System.EventHandler(this.pConfirmation_VisibleChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(0, 13);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(512, 230);
            this.label4.TabIndex = 0;
            this.label4.Text = "Success!";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelsOrlm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pConfirmation);
            this.Controls.Add(this.pCode);
            this.Controls.Add(this.pKey);
            this.Controls.Add(this.pMode);
            this.Name = "PanelsOrlm";
            this.Size = new System.Drawing.Size(793, 1386);
            this.pMode.ResumeLayout(false);
            this.pMode.PerformLayout();
            this.pKey.ResumeLayout(false);
            this.pKey.PerformLayout();
            this.pCode.ResumeLayout(false);
            this.pCode.PerformLayout();
            this.pConfirmation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ComboBox pKey_cMethod;
        private System.Windows.Forms.TextBox pKey_tCompany;
        private System.Windows.Forms.TextBox pKey_tName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Panel pMode;
        public System.Windows.Forms.Panel pKey;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Panel pCode;
        public System.Windows.Forms.Panel pConfirmation;
        private System.Windows.Forms.RadioButton pMode_rActivate;
        private System.Windows.Forms.RadioButton pMode_rDeactivate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
