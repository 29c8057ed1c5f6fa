namespace belrara
{
    partial class Panels
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panels));
            this.pFiles = new System.Windows.Forms.Panel();
            this.pFiles_bDetect = new System.Windows.Forms.Button();
            this.pFiles_bRemoveFiles = new System.Windows.Forms.Button();
            this.pFiles_dgvFiles = new System.Windows.Forms.DataGridView();
            this.File = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecoveryProduct = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OutputFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.pFiles_cntxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSetPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.pFiles_bAddFolder = new System.Windows.Forms.Button();
            this.pFiles_bAddFiles = new System.Windows.Forms.Button();
            this.pSave = new System.Windows.Forms.Panel();
            this.pSave_chkToSubfolders = new System.Windows.Forms.CheckBox();
            this.pSave_chkDemoMode = new System.Windows.Forms.CheckBox();
            this.pSave_bSelDifferentFolder = new System.Windows.Forms.Button();
            this.pSave_rOutFolder = new System.Windows.Forms.RichTextBox();
            this.pBackup = new System.Windows.Forms.Panel();
            this.pBackup_tFiles = new System.Windows.Forms.TextBox();
            this.pOptions = new System.Windows.Forms.Panel();
            this.pOptions_dgvOptions = new System.Windows.Forms.DataGridView();
            this.pFooter_bCancel = new System.Windows.Forms.Button();
            this.pFooter = new System.Windows.Forms.Panel();
            this.pFooter_bHelp = new System.Windows.Forms.Button();
            this.pFooter_bPrevious = new System.Windows.Forms.Button();
            this.pFooter_bNext = new System.Windows.Forms.Button();
            this.pReport = new System.Windows.Forms.Panel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pOptionsEsr = new System.Windows.Forms.Panel();
            this.pOptionsEsr_ScrollLabel = new System.Windows.Forms.Label();
            this.pOptionsEsr_lSelectFolders = new System.Windows.Forms.Label();
            this.pOptionsEsr_gbOptions = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pOptionsEsr_cbMessageClass = new System.Windows.Forms.ComboBox();
            this.pOptionsEsr_chkDisk = new System.Windows.Forms.CheckBox();
            this.pOptionsEsr_chkLowLevel = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pOptionsEsr_lvFolders = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.pMode = new System.Windows.Forms.Panel();
            this.pOptions_ScrollLabel = new System.Windows.Forms.Label();
            this.pMode_gbConfig = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pMode_rCustom = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.pMode_rTypical = new System.Windows.Forms.RadioButton();
            this.pOptionsMsr = new System.Windows.Forms.Panel();
            this.pOptionsMsr_gbDecryptOpt = new System.Windows.Forms.GroupBox();
            this.pOptionsMsr_tPassword = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pOptionsMsr_bKeyBrowse = new System.Windows.Forms.Button();
            this.pOptionsMsr_tKey = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pOptionsMsr_bLogBrowse = new System.Windows.Forms.Button();
            this.pOptionsMsr_tLog = new System.Windows.Forms.TextBox();
            this.pOptionsMsr_lLog = new System.Windows.Forms.Label();
            this.pOptionsMsr_bBackupBrowse = new System.Windows.Forms.Button();
            this.pOptionsMsr_tBackup = new System.Windows.Forms.TextBox();
            this.pOptionsMsr_lBackup = new System.Windows.Forms.Label();
            this.pOptionsMsr_lFixTip = new System.Windows.Forms.Label();
            this.pOptionsMsr_Fix = new System.Windows.Forms.CheckBox();
            this.pOptionsMsr_lSearchTip = new System.Windows.Forms.Label();
            this.pOptionsMsr_chkSearch = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pLicense = new System.Windows.Forms.Panel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.pReport_cntxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pOptionsOlr = new System.Windows.Forms.Panel();
            this.pOptionsOlr_gbOptions = new System.Windows.Forms.GroupBox();
            this.pOptionsOlr_MaxMessage = new System.Windows.Forms.Label();
            this.pOptionsOlr_tMaxMessage = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pAdditionalMr = new System.Windows.Forms.Panel();
            this.pAdditionalMr_tPassword = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pAdditionalMr_tEmail = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pAdditionalMr_bBrowse = new System.Windows.Forms.Button();
            this.pAdditionalMr_tTemplate = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pAdditionalSpr = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pAdditionalSpr_bBrowseServer = new System.Windows.Forms.Button();
            this.pAdditionalSpr_tServerPath = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.pOptionsOlr_ilStates = new System.Windows.Forms.ImageList(this.components);
            this.pOptionsOra = new System.Windows.Forms.Panel();
            this.pOptionsOra_tMaxSize = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.pOptionsOra_lBytes = new System.Windows.Forms.Label();
            this.pOptionsOra_lMaxSize = new System.Windows.Forms.Label();
            this.pOptionsOra_chkHalt = new System.Windows.Forms.CheckBox();
            this.pOptionsOra_cbDataFilesExtansion = new System.Windows.Forms.ComboBox();
            this.pOptionsOra_lExtansions = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pOptionsOra_rOnlyTable = new System.Windows.Forms.RadioButton();
            this.pOptionsOra_rOnlySource = new System.Windows.Forms.RadioButton();
            this.pOptionsOra_rOnly = new System.Windows.Forms.RadioButton();
            this.pOptionsOra_rFromAll = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pOptionsOra_chkFixDamaged = new System.Windows.Forms.CheckBox();
            this.pOptionsOra_chkFixDeleted = new System.Windows.Forms.CheckBox();
            this.pOptionsOra_chkSearchLost = new System.Windows.Forms.CheckBox();
            this.pOptionsOra_chkSearchDamaged = new System.Windows.Forms.CheckBox();
            this.pOptionsOra_chkSearchMissed = new System.Windows.Forms.CheckBox();
            this.pOptionsOra_bBrowse = new System.Windows.Forms.Button();
            this.pOptionsOra_tLobspath = new System.Windows.Forms.TextBox();
            this.pOptionsOra_lLobspath = new System.Windows.Forms.Label();
            this.pAdditionalAdr = new System.Windows.Forms.Panel();
            this.pAdditionalAdr_lWarningDesc = new System.Windows.Forms.Label();
            this.pAdditionalAdr_lWarning = new System.Windows.Forms.Label();
            this.pAdditionalAdr_bCheck = new System.Windows.Forms.Button();
            this.pAdditionalAdr_tPassword = new System.Windows.Forms.TextBox();
            this.pAdditionalAdr_lPassword = new System.Windows.Forms.Label();
            this.pAdditionalAdr_tAccount = new System.Windows.Forms.TextBox();
            this.pAdditionalAdr_lAccount = new System.Windows.Forms.Label();
            this.pAdditionalAdr_lPlease = new System.Windows.Forms.Label();
            this.pAdditionalAdr_lObjects = new System.Windows.Forms.Label();
            this.pAdditionalAdr_lDomain = new System.Windows.Forms.Label();
            this.wMessages = new System.Windows.Forms.WebBrowser();
            this.wHeader = new System.Windows.Forms.WebBrowser();
            this.ttFileInfo = new System.Windows.Forms.ToolTip(this.components);
            this.pOptionsUol = new System.Windows.Forms.Panel();
            this.pOptionsUol_lItems = new System.Windows.Forms.ListView();
            this.ItemType = new System.Windows.Forms.ColumnHeader();
            this.Subject = new System.Windows.Forms.ColumnHeader();
            this.From = new System.Windows.Forms.ColumnHeader();
            this.To = new System.Windows.Forms.ColumnHeader();
            this.ItemDate = new System.Windows.Forms.ColumnHeader();
            this.pOptionsUol_ilType = new System.Windows.Forms.ImageList(this.components);
            this.ilIcons = new System.Windows.Forms.ImageList(this.components);
            this.pOptionsOlr_tvFolders = new belrara.OlrTree(this.components);
            this.pFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pFiles_dgvFiles)).BeginInit();
            this.pFiles_cntxMenu.SuspendLayout();
            this.pSave.SuspendLayout();
            this.pBackup.SuspendLayout();
            this.pOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pOptions_dgvOptions)).BeginInit();
            this.pFooter.SuspendLayout();
            this.pOptionsEsr.SuspendLayout();
            this.pOptionsEsr_gbOptions.SuspendLayout();
            this.pMode.SuspendLayout();
            this.pMode_gbConfig.SuspendLayout();
            this.pOptionsMsr.SuspendLayout();
            this.pOptionsMsr_gbDecryptOpt.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pReport_cntxMenu.SuspendLayout();
            this.pOptionsOlr.SuspendLayout();
            this.pOptionsOlr_gbOptions.SuspendLayout();
            this.pAdditionalMr.SuspendLayout();
            this.pAdditionalSpr.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pOptionsOra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pOptionsOra_tMaxSize)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pAdditionalAdr.SuspendLayout();
            this.pOptionsUol.SuspendLayout();
            this.SuspendLayout();
            // 
            // pFiles
            // 
            this.pFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pFiles.BackColor = System.Drawing.SystemColors.Window;
            this.pFiles.Controls.Add(this.pFiles_bDetect);
            this.pFiles.Controls.Add(this.pFiles_bRemoveFiles);
            this.pFiles.Controls.Add(this.pFiles_dgvFiles);
            this.pFiles.Controls.Add(this.pFiles_bAddFolder);
            this.pFiles.Controls.Add(this.pFiles_bAddFiles);
            this.pFiles.Location = new System.Drawing.Point(24, 168);
            this.pFiles.Name = "pFiles";
            this.pFiles.Size = new System.Drawing.Size(512, 256);
            this.pFiles.TabIndex = 101;
            // 
            // pFiles_bDetect
            // 
            this.pFiles_bDetect.BackColor = System.Drawing.SystemColors.Control;
            this.pFiles_bDetect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pFiles_bDetect.Location = new System.Drawing.Point(226, 8);
            this.pFiles_bDetect.Name = "pFiles_bDetect";
            this.pFiles_bDetect.Size = new System.Drawing.Size(88, 24);
            this.pFiles_bDetect.TabIndex = 7;
            this.pFiles_bDetect.Text = "A&uto detect";
            this.pFiles_bDetect.UseVisualStyleBackColor = false;
            this.pFiles_bDetect.Visible = false;
            // 
            // pFiles_bRemoveFiles
            // 
            this.pFiles_bRemoveFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pFiles_bRemoveFiles.BackColor = System.Drawing.SystemColors.Control;
            this.pFiles_bRemoveFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pFiles_bRemoveFiles.Location = new System.Drawing.Point(408, 8);
            this.pFiles_bRemoveFiles.Name = "pFiles_bRemoveFiles";
            this.pFiles_bRemoveFiles.Size = new System.Drawing.Size(88, 24);
            this.pFiles_bRemoveFiles.TabIndex = 8;
            this.pFiles_bRemoveFiles.Text = "Re&move files";
            this.pFiles_bRemoveFiles.UseVisualStyleBackColor = false;
            // 
            // pFiles_dgvFiles
            // 
            this.pFiles_dgvFiles.AllowUserToAddRows = false;
            this.pFiles_dgvFiles.AllowUserToResizeRows = false;
            this.pFiles_dgvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pFiles_dgvFiles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.pFiles_dgvFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.pFiles_dgvFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.pFiles_dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.pFiles_dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.File,
            this.SetPassword,
            this.Date,
            this.FileSize,
            this.Type,
            this.Notes,
            this.RecoveryProduct,
            this.OutputFormat});
            this.pFiles_dgvFiles.ContextMenuStrip = this.pFiles_cntxMenu;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.pFiles_dgvFiles.DefaultCellStyle = dataGridViewCellStyle2;
            this.pFiles_dgvFiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.pFiles_dgvFiles.Location = new System.Drawing.Point(16, 40);
            this.pFiles_dgvFiles.Name = "pFiles_dgvFiles";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.pFiles_dgvFiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.pFiles_dgvFiles.RowHeadersVisible = false;
            this.pFiles_dgvFiles.RowTemplate.ReadOnly = true;
            this.pFiles_dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.pFiles_dgvFiles.ShowCellToolTips = false;
            this.pFiles_dgvFiles.Size = new System.Drawing.Size(479, 208);
            this.pFiles_dgvFiles.TabIndex = 6;
            // 
            // File
            // 
            this.File.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.File.HeaderText = "File";
            this.File.MinimumWidth = 100;
            this.File.Name = "File";
            this.File.ReadOnly = true;
            // 
            // SetPassword
            // 
            this.SetPassword.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SetPassword.FillWeight = 50F;
            this.SetPassword.HeaderText = "Set Password";
            this.SetPassword.MinimumWidth = 80;
            this.SetPassword.Name = "SetPassword";
            this.SetPassword.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Date
            // 
            this.Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Date.FillWeight = 50F;
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // FileSize
            // 
            this.FileSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FileSize.FillWeight = 50F;
            this.FileSize.HeaderText = "Size";
            this.FileSize.Name = "FileSize";
            this.FileSize.ReadOnly = true;
            // 
            // Type
            // 
            this.Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Type.FillWeight = 50F;
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // Notes
            // 
            this.Notes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Notes.HeaderText = "Notes";
            this.Notes.Name = "Notes";
            this.Notes.ReadOnly = true;
            // 
            // RecoveryProduct
            // 
            this.RecoveryProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RecoveryProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RecoveryProduct.HeaderText = "Recover With";
            this.RecoveryProduct.MaxDropDownItems = 16;
            this.RecoveryProduct.MinimumWidth = 160;
            this.RecoveryProduct.Name = "RecoveryProduct";
            this.RecoveryProduct.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RecoveryProduct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RecoveryProduct.Visible = false;
            // 
            // OutputFormat
            // 
            this.OutputFormat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OutputFormat.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.OutputFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OutputFormat.HeaderText = "Recover To";
            this.OutputFormat.MinimumWidth = 175;
            this.OutputFormat.Name = "OutputFormat";
            // 
            // pFiles_cntxMenu
            // 
            this.pFiles_cntxMenu.Enabled = false;
            this.pFiles_cntxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSetPassword});
            this.pFiles_cntxMenu.Name = "pFiles_cntxMenu";
            this.pFiles_cntxMenu.Size = new System.Drawing.Size(144, 26);
            // 
            // toolStripMenuItemSetPassword
            // 
            this.toolStripMenuItemSetPassword.Enabled = false;
            this.toolStripMenuItemSetPassword.Name = "toolStripMenuItemSetPassword";
            this.toolStripMenuItemSetPassword.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemSetPassword.Text = "Set Password";
            // 
            // pFiles_bAddFolder
            // 
            this.pFiles_bAddFolder.BackColor = System.Drawing.SystemColors.Control;
            this.pFiles_bAddFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pFiles_bAddFolder.Location = new System.Drawing.Point(120, 8);
            this.pFiles_bAddFolder.Name = "pFiles_bAddFolder";
            this.pFiles_bAddFolder.Size = new System.Drawing.Size(88, 24);
            this.pFiles_bAddFolder.TabIndex = 3;
            this.pFiles_bAddFolder.Text = "A&dd folder";
            this.pFiles_bAddFolder.UseVisualStyleBackColor = false;
            // 
            // pFiles_bAddFiles
            // 
            this.pFiles_bAddFiles.BackColor = System.Drawing.SystemColors.Control;
            this.pFiles_bAddFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pFiles_bAddFiles.Location = new System.Drawing.Point(16, 8);
            this.pFiles_bAddFiles.Name = "pFiles_bAddFiles";
            this.pFiles_bAddFiles.Size = new System.Drawing.Size(88, 24);
            this.pFiles_bAddFiles.TabIndex = 2;
            this.pFiles_bAddFiles.Text = "&Add files";
            this.pFiles_bAddFiles.UseVisualStyleBackColor = false;
            // 
            // pSave
            // 
            this.pSave.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pSave.BackColor = System.Drawing.SystemColors.Window;
            this.pSave.Controls.Add(this.pSave_chkToSubfolders);
            this.pSave.Controls.Add(this.pSave_chkDemoMode);
            this.pSave.Controls.Add(this.pSave_bSelDifferentFolder);
            this.pSave.Controls.Add(this.pSave_rOutFolder);
            this.pSave.Location = new System.Drawing.Point(572, 40);
            this.pSave.Name = "pSave";
            this.pSave.Size = new System.Drawing.Size(512, 256);
            this.pSave.TabIndex = 203;
            // 
            // pSave_chkToSubfolders
            // 
            this.pSave_chkToSubfolders.AutoSize = true;
            this.pSave_chkToSubfolders.Checked = true;
            this.pSave_chkToSubfolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pSave_chkToSubfolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pSave_chkToSubfolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pSave_chkToSubfolders.Location = new System.Drawing.Point(16, 103);
            this.pSave_chkToSubfolders.Name = "pSave_chkToSubfolders";
            this.pSave_chkToSubfolders.Size = new System.Drawing.Size(136, 17);
            this.pSave_chkToSubfolders.TabIndex = 6;
            this.pSave_chkToSubfolders.Text = "Reco&ver to subfolder(s)";
            this.pSave_chkToSubfolders.UseVisualStyleBackColor = true;
            // 
            // pSave_chkDemoMode
            // 
            this.pSave_chkDemoMode.AutoSize = true;
            this.pSave_chkDemoMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pSave_chkDemoMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pSave_chkDemoMode.Location = new System.Drawing.Point(16, 124);
            this.pSave_chkDemoMode.Name = "pSave_chkDemoMode";
            this.pSave_chkDemoMode.Size = new System.Drawing.Size(340, 17);
            this.pSave_chkDemoMode.TabIndex = 7;
            this.pSave_chkDemoMode.Text = "Run in &demo mode. Results with demo restrictions will be produced";
            this.pSave_chkDemoMode.UseVisualStyleBackColor = true;
            this.pSave_chkDemoMode.Visible = false;
            // 
            // pSave_bSelDifferentFolder
            // 
            this.pSave_bSelDifferentFolder.BackColor = System.Drawing.SystemColors.Control;
            this.pSave_bSelDifferentFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pSave_bSelDifferentFolder.Location = new System.Drawing.Point(16, 56);
            this.pSave_bSelDifferentFolder.Name = "pSave_bSelDifferentFolder";
            this.pSave_bSelDifferentFolder.Size = new System.Drawing.Size(152, 24);
            this.pSave_bSelDifferentFolder.TabIndex = 3;
            this.pSave_bSelDifferentFolder.Text = "Select a differe&nt folder";
            this.pSave_bSelDifferentFolder.UseVisualStyleBackColor = false;
            // 
            // pSave_rOutFolder
            // 
            this.pSave_rOutFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pSave_rOutFolder.Location = new System.Drawing.Point(16, 8);
            this.pSave_rOutFolder.Name = "pSave_rOutFolder";
            this.pSave_rOutFolder.ReadOnly = true;
            this.pSave_rOutFolder.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.pSave_rOutFolder.Size = new System.Drawing.Size(480, 40);
            this.pSave_rOutFolder.TabIndex = 1;
            this.pSave_rOutFolder.Text = "";
            // 
            // pBackup
            // 
            this.pBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pBackup.BackColor = System.Drawing.SystemColors.Window;
            this.pBackup.Controls.Add(this.pBackup_tFiles);
            this.pBackup.Location = new System.Drawing.Point(24, 504);
            this.pBackup.Name = "pBackup";
            this.pBackup.Size = new System.Drawing.Size(512, 256);
            this.pBackup.TabIndex = 202;
            // 
            // pBackup_tFiles
            // 
            this.pBackup_tFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pBackup_tFiles.Location = new System.Drawing.Point(16, 8);
            this.pBackup_tFiles.Multiline = true;
            this.pBackup_tFiles.Name = "pBackup_tFiles";
            this.pBackup_tFiles.ReadOnly = true;
            this.pBackup_tFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.pBackup_tFiles.Size = new System.Drawing.Size(480, 240);
            this.pBackup_tFiles.TabIndex = 0;
            // 
            // pOptions
            // 
            this.pOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptions.BackColor = System.Drawing.SystemColors.Control;
            this.pOptions.Controls.Add(this.pOptions_dgvOptions);
            this.pOptions.Location = new System.Drawing.Point(572, 320);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(512, 256);
            this.pOptions.TabIndex = 204;
            // 
            // pOptions_dgvOptions
            // 
            this.pOptions_dgvOptions.AllowUserToAddRows = false;
            this.pOptions_dgvOptions.AllowUserToDeleteRows = false;
            this.pOptions_dgvOptions.BackgroundColor = System.Drawing.SystemColors.Window;
            this.pOptions_dgvOptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.pOptions_dgvOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pOptions_dgvOptions.Location = new System.Drawing.Point(0, 0);
            this.pOptions_dgvOptions.Name = "pOptions_dgvOptions";
            this.pOptions_dgvOptions.ReadOnly = true;
            this.pOptions_dgvOptions.Size = new System.Drawing.Size(512, 256);
            this.pOptions_dgvOptions.TabIndex = 0;
            // 
            // pFooter_bCancel
            // 
            this.pFooter_bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pFooter_bCancel.BackColor = System.Drawing.SystemColors.Control;
            this.pFooter_bCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pFooter_bCancel.Location = new System.Drawing.Point(192, 8);
            this.pFooter_bCancel.Name = "pFooter_bCancel";
            this.pFooter_bCancel.Size = new System.Drawing.Size(88, 24);
            this.pFooter_bCancel.TabIndex = 1;
            this.pFooter_bCancel.Text = "&Cancel";
            this.pFooter_bCancel.UseVisualStyleBackColor = false;
            // 
            // pFooter
            // 
            this.pFooter.BackColor = System.Drawing.SystemColors.Window;
            this.pFooter.Controls.Add(this.pFooter_bHelp);
            this.pFooter.Controls.Add(this.pFooter_bCancel);
            this.pFooter.Controls.Add(this.pFooter_bPrevious);
            this.pFooter.Controls.Add(this.pFooter_bNext);
            this.pFooter.Location = new System.Drawing.Point(24, 432);
            this.pFooter.Name = "pFooter";
            this.pFooter.Size = new System.Drawing.Size(512, 48);
            this.pFooter.TabIndex = 207;
            // 
            // pFooter_bHelp
            // 
            this.pFooter_bHelp.BackColor = System.Drawing.SystemColors.Control;
            this.pFooter_bHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pFooter_bHelp.Location = new System.Drawing.Point(16, 8);
            this.pFooter_bHelp.Name = "pFooter_bHelp";
            this.pFooter_bHelp.Size = new System.Drawing.Size(88, 24);
            this.pFooter_bHelp.TabIndex = 0;
            this.pFooter_bHelp.Text = "H&elp";
            this.pFooter_bHelp.UseVisualStyleBackColor = false;
            // 
            // pFooter_bPrevious
            // 
            this.pFooter_bPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pFooter_bPrevious.BackColor = System.Drawing.SystemColors.Control;
            this.pFooter_bPrevious.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pFooter_bPrevious.Location = new System.Drawing.Point(312, 8);
            this.pFooter_bPrevious.Name = "pFooter_bPrevious";
            this.pFooter_bPrevious.Size = new System.Drawing.Size(88, 24);
            this.pFooter_bPrevious.TabIndex = 2;
            this.pFooter_bPrevious.Text = "&Previous";
            this.pFooter_bPrevious.UseVisualStyleBackColor = false;
            // 
            // pFooter_bNext
            // 
            this.pFooter_bNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pFooter_bNext.BackColor = System.Drawing.SystemColors.Control;
            this.pFooter_bNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pFooter_bNext.Location = new System.Drawing.Point(408, 8);
            this.pFooter_bNext.Name = "pFooter_bNext";
            this.pFooter_bNext.Size = new System.Drawing.Size(88, 24);
            this.pFooter_bNext.TabIndex = 3;
            this.pFooter_bNext.Text = "&Next";
            this.pFooter_bNext.UseVisualStyleBackColor = false;
            // 
            // pReport
            // 
            this.pReport.BackColor = System.Drawing.SystemColors.Window;
            this.pReport.Location = new System.Drawing.Point(572, 582);
            this.pReport.Name = "pReport";
            this.pReport.Size = new System.Drawing.Size(512, 178);
            this.pReport.TabIndex = 204;
            // 
            // pOptionsEsr
            // 
            this.pOptionsEsr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsEsr.AutoScroll = true;
            this.pOptionsEsr.BackColor = System.Drawing.SystemColors.Control;
            this.pOptionsEsr.Controls.Add(this.pOptionsEsr_ScrollLabel);
            this.pOptionsEsr.Controls.Add(this.pOptionsEsr_lSelectFolders);
            this.pOptionsEsr.Controls.Add(this.pOptionsEsr_gbOptions);
            this.pOptionsEsr.Controls.Add(this.pOptionsEsr_lvFolders);
            this.pOptionsEsr.Location = new System.Drawing.Point(20, 1046);
            this.pOptionsEsr.Name = "pOptionsEsr";
            this.pOptionsEsr.Size = new System.Drawing.Size(516, 187);
            this.pOptionsEsr.TabIndex = 209;
            // 
            // pOptionsEsr_ScrollLabel
            // 
            this.pOptionsEsr_ScrollLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsEsr_ScrollLabel.AutoSize = true;
            this.pOptionsEsr_ScrollLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsEsr_ScrollLabel.Location = new System.Drawing.Point(284, 171);
            this.pOptionsEsr_ScrollLabel.Name = "pOptionsEsr_ScrollLabel";
            this.pOptionsEsr_ScrollLabel.Size = new System.Drawing.Size(0, 13);
            this.pOptionsEsr_ScrollLabel.TabIndex = 211;
            // 
            // pOptionsEsr_lSelectFolders
            // 
            this.pOptionsEsr_lSelectFolders.AutoSize = true;
            this.pOptionsEsr_lSelectFolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsEsr_lSelectFolders.Location = new System.Drawing.Point(14, 10);
            this.pOptionsEsr_lSelectFolders.Name = "pOptionsEsr_lSelectFolders";
            this.pOptionsEsr_lSelectFolders.Size = new System.Drawing.Size(83, 13);
            this.pOptionsEsr_lSelectFolders.TabIndex = 2;
            this.pOptionsEsr_lSelectFolders.Text = "Select folders to";
            // 
            // pOptionsEsr_gbOptions
            // 
            this.pOptionsEsr_gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsEsr_gbOptions.Controls.Add(this.label2);
            this.pOptionsEsr_gbOptions.Controls.Add(this.pOptionsEsr_cbMessageClass);
            this.pOptionsEsr_gbOptions.Controls.Add(this.pOptionsEsr_chkDisk);
            this.pOptionsEsr_gbOptions.Controls.Add(this.pOptionsEsr_chkLowLevel);
            this.pOptionsEsr_gbOptions.Controls.Add(this.label1);
            this.pOptionsEsr_gbOptions.Location = new System.Drawing.Point(288, 21);
            this.pOptionsEsr_gbOptions.Name = "pOptionsEsr_gbOptions";
            this.pOptionsEsr_gbOptions.Size = new System.Drawing.Size(211, 166);
            this.pOptionsEsr_gbOptions.TabIndex = 1;
            this.pOptionsEsr_gbOptions.TabStop = false;
            this.pOptionsEsr_gbOptions.Text = "Options";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(6, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "&Default message class";
            // 
            // pOptionsEsr_cbMessageClass
            // 
            this.pOptionsEsr_cbMessageClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsEsr_cbMessageClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pOptionsEsr_cbMessageClass.FormattingEnabled = true;
            this.pOptionsEsr_cbMessageClass.Location = new System.Drawing.Point(9, 132);
            this.pOptionsEsr_cbMessageClass.Name = "pOptionsEsr_cbMessageClass";
            this.pOptionsEsr_cbMessageClass.Size = new System.Drawing.Size(181, 21);
            this.pOptionsEsr_cbMessageClass.TabIndex = 4;
            // 
            // pOptionsEsr_chkDisk
            // 
            this.pOptionsEsr_chkDisk.AutoSize = true;
            this.pOptionsEsr_chkDisk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsEsr_chkDisk.Location = new System.Drawing.Point(9, 80);
            this.pOptionsEsr_chkDisk.Name = "pOptionsEsr_chkDisk";
            this.pOptionsEsr_chkDisk.Size = new System.Drawing.Size(95, 17);
            this.pOptionsEsr_chkDisk.TabIndex = 2;
            this.pOptionsEsr_chkDisk.Text = "&Force disk use";
            this.pOptionsEsr_chkDisk.UseVisualStyleBackColor = true;
            // 
            // pOptionsEsr_chkLowLevel
            // 
            this.pOptionsEsr_chkLowLevel.AutoSize = true;
            this.pOptionsEsr_chkLowLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsEsr_chkLowLevel.Location = new System.Drawing.Point(9, 57);
            this.pOptionsEsr_chkLowLevel.Name = "pOptionsEsr_chkLowLevel";
            this.pOptionsEsr_chkLowLevel.Size = new System.Drawing.Size(148, 17);
            this.pOptionsEsr_chkLowLevel.TabIndex = 1;
            this.pOptionsEsr_chkLowLevel.Text = "E&nable low-level algorithm";
            this.pOptionsEsr_chkLowLevel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(199, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please see help before altering any options";
            // 
            // pOptionsEsr_lvFolders
            // 
            this.pOptionsEsr_lvFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsEsr_lvFolders.CheckBoxes = true;
            this.pOptionsEsr_lvFolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.pOptionsEsr_lvFolders.FullRowSelect = true;
            this.pOptionsEsr_lvFolders.GridLines = true;
            this.pOptionsEsr_lvFolders.Location = new System.Drawing.Point(17, 26);
            this.pOptionsEsr_lvFolders.Name = "pOptionsEsr_lvFolders";
            this.pOptionsEsr_lvFolders.Size = new System.Drawing.Size(266, 160);
            this.pOptionsEsr_lvFolders.TabIndex = 0;
            this.pOptionsEsr_lvFolders.UseCompatibleStateImageBehavior = false;
            this.pOptionsEsr_lvFolders.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mailbox name";
            this.columnHeader1.Width = 280;
            // 
            // pMode
            // 
            this.pMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pMode.AutoScroll = true;
            this.pMode.BackColor = System.Drawing.SystemColors.Control;
            this.pMode.Controls.Add(this.pOptions_ScrollLabel);
            this.pMode.Controls.Add(this.pMode_gbConfig);
            this.pMode.Location = new System.Drawing.Point(20, 805);
            this.pMode.Name = "pMode";
            this.pMode.Size = new System.Drawing.Size(516, 213);
            this.pMode.TabIndex = 210;
            // 
            // pOptions_ScrollLabel
            // 
            this.pOptions_ScrollLabel.AutoSize = true;
            this.pOptions_ScrollLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptions_ScrollLabel.Location = new System.Drawing.Point(7, 170);
            this.pOptions_ScrollLabel.Name = "pOptions_ScrollLabel";
            this.pOptions_ScrollLabel.Size = new System.Drawing.Size(0, 13);
            this.pOptions_ScrollLabel.TabIndex = 1;
            // 
            // pMode_gbConfig
            // 
            this.pMode_gbConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pMode_gbConfig.Controls.Add(this.label4);
            this.pMode_gbConfig.Controls.Add(this.pMode_rCustom);
            this.pMode_gbConfig.Controls.Add(this.label3);
            this.pMode_gbConfig.Controls.Add(this.pMode_rTypical);
            this.pMode_gbConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pMode_gbConfig.Location = new System.Drawing.Point(6, 20);
            this.pMode_gbConfig.Name = "pMode_gbConfig";
            this.pMode_gbConfig.Size = new System.Drawing.Size(503, 171);
            this.pMode_gbConfig.TabIndex = 0;
            this.pMode_gbConfig.TabStop = false;
            this.pMode_gbConfig.Text = "Recovery configuration";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(40, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(460, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "Choose this option if you need to run recovery process with specific configuratio" +
                "n options.";
            // 
            // pMode_rCustom
            // 
            this.pMode_rCustom.AutoSize = true;
            this.pMode_rCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pMode_rCustom.Location = new System.Drawing.Point(27, 95);
            this.pMode_rCustom.Name = "pMode_rCustom";
            this.pMode_rCustom.Size = new System.Drawing.Size(160, 17);
            this.pMode_rCustom.TabIndex = 1;
            this.pMode_rCustom.TabStop = true;
            this.pMode_rCustom.Text = "C&ustom (for advanced users)";
            this.pMode_rCustom.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(40, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(460, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "Run recovery process with standard options for optimal recovery results.";
            // 
            // pMode_rTypical
            // 
            this.pMode_rTypical.AutoSize = true;
            this.pMode_rTypical.Checked = true;
            this.pMode_rTypical.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pMode_rTypical.Location = new System.Drawing.Point(27, 33);
            this.pMode_rTypical.Name = "pMode_rTypical";
            this.pMode_rTypical.Size = new System.Drawing.Size(59, 17);
            this.pMode_rTypical.TabIndex = 0;
            this.pMode_rTypical.TabStop = true;
            this.pMode_rTypical.Text = "&Typical";
            this.pMode_rTypical.UseVisualStyleBackColor = true;
            // 
            // pOptionsMsr
            // 
            this.pOptionsMsr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr.AutoScroll = true;
            this.pOptionsMsr.BackColor = System.Drawing.SystemColors.Control;
            this.pOptionsMsr.Controls.Add(this.pOptionsMsr_gbDecryptOpt);
            this.pOptionsMsr.Controls.Add(this.groupBox1);
            this.pOptionsMsr.Controls.Add(this.label5);
            this.pOptionsMsr.Location = new System.Drawing.Point(21, 1252);
            this.pOptionsMsr.Name = "pOptionsMsr";
            this.pOptionsMsr.Size = new System.Drawing.Size(513, 238);
            this.pOptionsMsr.TabIndex = 212;
            // 
            // pOptionsMsr_gbDecryptOpt
            // 
            this.pOptionsMsr_gbDecryptOpt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr_gbDecryptOpt.Controls.Add(this.pOptionsMsr_tPassword);
            this.pOptionsMsr_gbDecryptOpt.Controls.Add(this.label11);
            this.pOptionsMsr_gbDecryptOpt.Controls.Add(this.pOptionsMsr_bKeyBrowse);
            this.pOptionsMsr_gbDecryptOpt.Controls.Add(this.pOptionsMsr_tKey);
            this.pOptionsMsr_gbDecryptOpt.Controls.Add(this.label10);
            this.pOptionsMsr_gbDecryptOpt.Location = new System.Drawing.Point(6, 159);
            this.pOptionsMsr_gbDecryptOpt.Name = "pOptionsMsr_gbDecryptOpt";
            this.pOptionsMsr_gbDecryptOpt.Size = new System.Drawing.Size(505, 76);
            this.pOptionsMsr_gbDecryptOpt.TabIndex = 213;
            this.pOptionsMsr_gbDecryptOpt.TabStop = false;
            this.pOptionsMsr_gbDecryptOpt.Text = "Decryption options";
            // 
            // pOptionsMsr_tPassword
            // 
            this.pOptionsMsr_tPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr_tPassword.Location = new System.Drawing.Point(130, 45);
            this.pOptionsMsr_tPassword.Name = "pOptionsMsr_tPassword";
            this.pOptionsMsr_tPassword.Size = new System.Drawing.Size(274, 20);
            this.pOptionsMsr_tPassword.TabIndex = 14;
            this.pOptionsMsr_tPassword.UseSystemPasswordChar = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(24, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "P&assword:";
            // 
            // pOptionsMsr_bKeyBrowse
            // 
            this.pOptionsMsr_bKeyBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr_bKeyBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsMsr_bKeyBrowse.Location = new System.Drawing.Point(416, 16);
            this.pOptionsMsr_bKeyBrowse.Name = "pOptionsMsr_bKeyBrowse";
            this.pOptionsMsr_bKeyBrowse.Size = new System.Drawing.Size(75, 23);
            this.pOptionsMsr_bKeyBrowse.TabIndex = 12;
            this.pOptionsMsr_bKeyBrowse.Text = "Bro&wse...";
            this.pOptionsMsr_bKeyBrowse.UseVisualStyleBackColor = true;
            // 
            // pOptionsMsr_tKey
            // 
            this.pOptionsMsr_tKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr_tKey.Location = new System.Drawing.Point(130, 17);
            this.pOptionsMsr_tKey.Name = "pOptionsMsr_tKey";
            this.pOptionsMsr_tKey.ReadOnly = true;
            this.pOptionsMsr_tKey.Size = new System.Drawing.Size(274, 20);
            this.pOptionsMsr_tKey.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(24, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(103, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Private key file path:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.pOptionsMsr_bLogBrowse);
            this.groupBox1.Controls.Add(this.pOptionsMsr_tLog);
            this.groupBox1.Controls.Add(this.pOptionsMsr_lLog);
            this.groupBox1.Controls.Add(this.pOptionsMsr_bBackupBrowse);
            this.groupBox1.Controls.Add(this.pOptionsMsr_tBackup);
            this.groupBox1.Controls.Add(this.pOptionsMsr_lBackup);
            this.groupBox1.Controls.Add(this.pOptionsMsr_lFixTip);
            this.groupBox1.Controls.Add(this.pOptionsMsr_Fix);
            this.groupBox1.Controls.Add(this.pOptionsMsr_lSearchTip);
            this.groupBox1.Controls.Add(this.pOptionsMsr_chkSearch);
            this.groupBox1.Location = new System.Drawing.Point(6, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(505, 156);
            this.groupBox1.TabIndex = 212;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Recovery options";
            // 
            // pOptionsMsr_bLogBrowse
            // 
            this.pOptionsMsr_bLogBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr_bLogBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsMsr_bLogBrowse.Location = new System.Drawing.Point(416, 127);
            this.pOptionsMsr_bLogBrowse.Name = "pOptionsMsr_bLogBrowse";
            this.pOptionsMsr_bLogBrowse.Size = new System.Drawing.Size(75, 23);
            this.pOptionsMsr_bLogBrowse.TabIndex = 9;
            this.pOptionsMsr_bLogBrowse.Text = "B&rowse...";
            this.pOptionsMsr_bLogBrowse.UseVisualStyleBackColor = true;
            // 
            // pOptionsMsr_tLog
            // 
            this.pOptionsMsr_tLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr_tLog.Location = new System.Drawing.Point(130, 129);
            this.pOptionsMsr_tLog.Name = "pOptionsMsr_tLog";
            this.pOptionsMsr_tLog.ReadOnly = true;
            this.pOptionsMsr_tLog.Size = new System.Drawing.Size(274, 20);
            this.pOptionsMsr_tLog.TabIndex = 8;
            // 
            // pOptionsMsr_lLog
            // 
            this.pOptionsMsr_lLog.AutoSize = true;
            this.pOptionsMsr_lLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsMsr_lLog.Location = new System.Drawing.Point(24, 131);
            this.pOptionsMsr_lLog.Name = "pOptionsMsr_lLog";
            this.pOptionsMsr_lLog.Size = new System.Drawing.Size(68, 13);
            this.pOptionsMsr_lLog.TabIndex = 7;
            this.pOptionsMsr_lLog.Text = "Log file path:";
            // 
            // pOptionsMsr_bBackupBrowse
            // 
            this.pOptionsMsr_bBackupBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr_bBackupBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsMsr_bBackupBrowse.Location = new System.Drawing.Point(416, 99);
            this.pOptionsMsr_bBackupBrowse.Name = "pOptionsMsr_bBackupBrowse";
            this.pOptionsMsr_bBackupBrowse.Size = new System.Drawing.Size(75, 23);
            this.pOptionsMsr_bBackupBrowse.TabIndex = 6;
            this.pOptionsMsr_bBackupBrowse.Text = "&Browse...";
            this.pOptionsMsr_bBackupBrowse.UseVisualStyleBackColor = true;
            // 
            // pOptionsMsr_tBackup
            // 
            this.pOptionsMsr_tBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr_tBackup.Location = new System.Drawing.Point(130, 101);
            this.pOptionsMsr_tBackup.Name = "pOptionsMsr_tBackup";
            this.pOptionsMsr_tBackup.ReadOnly = true;
            this.pOptionsMsr_tBackup.Size = new System.Drawing.Size(274, 20);
            this.pOptionsMsr_tBackup.TabIndex = 5;
            // 
            // pOptionsMsr_lBackup
            // 
            this.pOptionsMsr_lBackup.AutoSize = true;
            this.pOptionsMsr_lBackup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsMsr_lBackup.Location = new System.Drawing.Point(24, 104);
            this.pOptionsMsr_lBackup.Name = "pOptionsMsr_lBackup";
            this.pOptionsMsr_lBackup.Size = new System.Drawing.Size(90, 13);
            this.pOptionsMsr_lBackup.TabIndex = 4;
            this.pOptionsMsr_lBackup.Text = "Back-up file path:";
            // 
            // pOptionsMsr_lFixTip
            // 
            this.pOptionsMsr_lFixTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr_lFixTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsMsr_lFixTip.Location = new System.Drawing.Point(24, 71);
            this.pOptionsMsr_lFixTip.Name = "pOptionsMsr_lFixTip";
            this.pOptionsMsr_lFixTip.Size = new System.Drawing.Size(478, 27);
            this.pOptionsMsr_lFixTip.TabIndex = 3;
            this.pOptionsMsr_lFixTip.Text = "Computed columns will be created as null to solve the problem of crossed links in" +
                " user-defined functions.";
            // 
            // pOptionsMsr_Fix
            // 
            this.pOptionsMsr_Fix.AutoSize = true;
            this.pOptionsMsr_Fix.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsMsr_Fix.Location = new System.Drawing.Point(27, 53);
            this.pOptionsMsr_Fix.Name = "pOptionsMsr_Fix";
            this.pOptionsMsr_Fix.Size = new System.Drawing.Size(177, 17);
            this.pOptionsMsr_Fix.TabIndex = 2;
            this.pOptionsMsr_Fix.Text = " Fi&x computed columns problem ";
            this.pOptionsMsr_Fix.UseVisualStyleBackColor = true;
            // 
            // pOptionsMsr_lSearchTip
            // 
            this.pOptionsMsr_lSearchTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsMsr_lSearchTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsMsr_lSearchTip.Location = new System.Drawing.Point(24, 35);
            this.pOptionsMsr_lSearchTip.Name = "pOptionsMsr_lSearchTip";
            this.pOptionsMsr_lSearchTip.Size = new System.Drawing.Size(475, 13);
            this.pOptionsMsr_lSearchTip.TabIndex = 1;
            this.pOptionsMsr_lSearchTip.Text = "All deleted records will be recovered, but the speed of the recovery process will" +
                " decrease.";
            // 
            // pOptionsMsr_chkSearch
            // 
            this.pOptionsMsr_chkSearch.AutoSize = true;
            this.pOptionsMsr_chkSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsMsr_chkSearch.Location = new System.Drawing.Point(27, 17);
            this.pOptionsMsr_chkSearch.Name = "pOptionsMsr_chkSearch";
            this.pOptionsMsr_chkSearch.Size = new System.Drawing.Size(157, 17);
            this.pOptionsMsr_chkSearch.TabIndex = 0;
            this.pOptionsMsr_chkSearch.Text = " Search for &deleted records ";
            this.pOptionsMsr_chkSearch.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(-36, 224);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 211;
            // 
            // pLicense
            // 
            this.pLicense.Location = new System.Drawing.Point(1130, 4);
            this.pLicense.Name = "pLicense";
            this.pLicense.Size = new System.Drawing.Size(87, 196);
            this.pLicense.TabIndex = 213;
            // 
            // pReport_cntxMenu
            // 
            this.pReport_cntxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.pReport_cntxMenu.Name = "pReport_cntxMenu";
            this.pReport_cntxMenu.Size = new System.Drawing.Size(108, 92);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Enabled = false;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.cutToolStripMenuItem.Text = "Cu&t";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.ShowShortcutKeys = false;
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Enabled = false;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.pasteToolStripMenuItem.Text = "&Paste";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            // 
            // pOptionsOlr
            // 
            this.pOptionsOlr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsOlr.BackColor = System.Drawing.SystemColors.Control;
            this.pOptionsOlr.Controls.Add(this.pOptionsOlr_gbOptions);
            this.pOptionsOlr.Controls.Add(this.pOptionsOlr_tvFolders);
            this.pOptionsOlr.Controls.Add(this.label6);
            this.pOptionsOlr.Location = new System.Drawing.Point(22, 1524);
            this.pOptionsOlr.Name = "pOptionsOlr";
            this.pOptionsOlr.Size = new System.Drawing.Size(512, 249);
            this.pOptionsOlr.TabIndex = 214;
            // 
            // pOptionsOlr_gbOptions
            // 
            this.pOptionsOlr_gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pOptionsOlr_gbOptions.Controls.Add(this.pOptionsOlr_MaxMessage);
            this.pOptionsOlr_gbOptions.Controls.Add(this.pOptionsOlr_tMaxMessage);
            this.pOptionsOlr_gbOptions.Location = new System.Drawing.Point(7, 3);
            this.pOptionsOlr_gbOptions.Name = "pOptionsOlr_gbOptions";
            this.pOptionsOlr_gbOptions.Size = new System.Drawing.Size(286, 242);
            this.pOptionsOlr_gbOptions.TabIndex = 0;
            this.pOptionsOlr_gbOptions.TabStop = false;
            this.pOptionsOlr_gbOptions.Text = "Options";
            // 
            // pOptionsOlr_MaxMessage
            // 
            this.pOptionsOlr_MaxMessage.AutoSize = true;
            this.pOptionsOlr_MaxMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOlr_MaxMessage.Location = new System.Drawing.Point(5, 19);
            this.pOptionsOlr_MaxMessage.Name = "pOptionsOlr_MaxMessage";
            this.pOptionsOlr_MaxMessage.Size = new System.Drawing.Size(189, 13);
            this.pOptionsOlr_MaxMessage.TabIndex = 2;
            this.pOptionsOlr_MaxMessage.Text = "M&aximum Message Quantity per Folder";
            // 
            // pOptionsOlr_tMaxMessage
            // 
            this.pOptionsOlr_tMaxMessage.Location = new System.Drawing.Point(198, 16);
            this.pOptionsOlr_tMaxMessage.Name = "pOptionsOlr_tMaxMessage";
            this.pOptionsOlr_tMaxMessage.Size = new System.Drawing.Size(64, 20);
            this.pOptionsOlr_tMaxMessage.TabIndex = 3;
            this.pOptionsOlr_tMaxMessage.Text = "15000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(299, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "&Select folders to";
            // 
            // pAdditionalMr
            // 
            this.pAdditionalMr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalMr.AutoScroll = true;
            this.pAdditionalMr.BackColor = System.Drawing.SystemColors.Control;
            this.pAdditionalMr.Controls.Add(this.pAdditionalMr_tPassword);
            this.pAdditionalMr.Controls.Add(this.label13);
            this.pAdditionalMr.Controls.Add(this.pAdditionalMr_tEmail);
            this.pAdditionalMr.Controls.Add(this.label12);
            this.pAdditionalMr.Controls.Add(this.pAdditionalMr_bBrowse);
            this.pAdditionalMr.Controls.Add(this.pAdditionalMr_tTemplate);
            this.pAdditionalMr.Controls.Add(this.label8);
            this.pAdditionalMr.Location = new System.Drawing.Point(572, 805);
            this.pAdditionalMr.Name = "pAdditionalMr";
            this.pAdditionalMr.Size = new System.Drawing.Size(550, 213);
            this.pAdditionalMr.TabIndex = 215;
            // 
            // pAdditionalMr_tPassword
            // 
            this.pAdditionalMr_tPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalMr_tPassword.Location = new System.Drawing.Point(16, 151);
            this.pAdditionalMr_tPassword.Name = "pAdditionalMr_tPassword";
            this.pAdditionalMr_tPassword.PasswordChar = '*';
            this.pAdditionalMr_tPassword.Size = new System.Drawing.Size(514, 20);
            this.pAdditionalMr_tPassword.TabIndex = 5;
            this.pAdditionalMr_tPassword.UseSystemPasswordChar = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(13, 135);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(132, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Pass&word for the template:";
            // 
            // pAdditionalMr_tEmail
            // 
            this.pAdditionalMr_tEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalMr_tEmail.Location = new System.Drawing.Point(16, 91);
            this.pAdditionalMr_tEmail.Name = "pAdditionalMr_tEmail";
            this.pAdditionalMr_tEmail.ReadOnly = true;
            this.pAdditionalMr_tEmail.Size = new System.Drawing.Size(514, 20);
            this.pAdditionalMr_tEmail.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(13, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "E-&mail:";
            // 
            // pAdditionalMr_bBrowse
            // 
            this.pAdditionalMr_bBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalMr_bBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pAdditionalMr_bBrowse.Location = new System.Drawing.Point(455, 32);
            this.pAdditionalMr_bBrowse.Name = "pAdditionalMr_bBrowse";
            this.pAdditionalMr_bBrowse.Size = new System.Drawing.Size(75, 23);
            this.pAdditionalMr_bBrowse.TabIndex = 3;
            this.pAdditionalMr_bBrowse.Text = "&Browse...";
            this.pAdditionalMr_bBrowse.UseVisualStyleBackColor = true;
            // 
            // pAdditionalMr_tTemplate
            // 
            this.pAdditionalMr_tTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalMr_tTemplate.Location = new System.Drawing.Point(16, 34);
            this.pAdditionalMr_tTemplate.Name = "pAdditionalMr_tTemplate";
            this.pAdditionalMr_tTemplate.ReadOnly = true;
            this.pAdditionalMr_tTemplate.Size = new System.Drawing.Size(433, 20);
            this.pAdditionalMr_tTemplate.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(13, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "&Template file:";
            // 
            // pAdditionalSpr
            // 
            this.pAdditionalSpr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalSpr.AutoScroll = true;
            this.pAdditionalSpr.BackColor = System.Drawing.SystemColors.Control;
            this.pAdditionalSpr.Controls.Add(this.groupBox2);
            this.pAdditionalSpr.Location = new System.Drawing.Point(572, 1046);
            this.pAdditionalSpr.Name = "pAdditionalSpr";
            this.pAdditionalSpr.Size = new System.Drawing.Size(550, 187);
            this.pAdditionalSpr.TabIndex = 216;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.pAdditionalSpr_bBrowseServer);
            this.groupBox2.Controls.Add(this.pAdditionalSpr_tServerPath);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Location = new System.Drawing.Point(7, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(535, 168);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Web Server Extensions directory";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(8, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 13);
            this.label7.TabIndex = 5;
            // 
            // pAdditionalSpr_bBrowseServer
            // 
            this.pAdditionalSpr_bBrowseServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalSpr_bBrowseServer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pAdditionalSpr_bBrowseServer.Location = new System.Drawing.Point(452, 20);
            this.pAdditionalSpr_bBrowseServer.Name = "pAdditionalSpr_bBrowseServer";
            this.pAdditionalSpr_bBrowseServer.Size = new System.Drawing.Size(75, 23);
            this.pAdditionalSpr_bBrowseServer.TabIndex = 4;
            this.pAdditionalSpr_bBrowseServer.Text = "&Browse...";
            this.pAdditionalSpr_bBrowseServer.UseVisualStyleBackColor = true;
            // 
            // pAdditionalSpr_tServerPath
            // 
            this.pAdditionalSpr_tServerPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalSpr_tServerPath.Location = new System.Drawing.Point(10, 22);
            this.pAdditionalSpr_tServerPath.Name = "pAdditionalSpr_tServerPath";
            this.pAdditionalSpr_tServerPath.ReadOnly = true;
            this.pAdditionalSpr_tServerPath.Size = new System.Drawing.Size(437, 20);
            this.pAdditionalSpr_tServerPath.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(7, 75);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(175, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "Check Help for detailed information.";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(7, 112);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(518, 50);
            this.label15.TabIndex = 1;
            this.label15.Text = resources.GetString("label15.Text");
            this.label15.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(7, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(407, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Default registry path does not contain link to SharePoint Web Server Extensions f" +
                "iles.";
            // 
            // pOptionsOlr_ilStates
            // 
            this.pOptionsOlr_ilStates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pOptionsOlr_ilStates.ImageStream")));
            this.pOptionsOlr_ilStates.TransparentColor = System.Drawing.Color.Transparent;
            this.pOptionsOlr_ilStates.Images.SetKeyName(0, "defCheck0.ico");
            this.pOptionsOlr_ilStates.Images.SetKeyName(1, "defCheck1.ico");
            this.pOptionsOlr_ilStates.Images.SetKeyName(2, "defCheck2.ico");
            // 
            // pOptionsOra
            // 
            this.pOptionsOra.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsOra.AutoScroll = true;
            this.pOptionsOra.BackColor = System.Drawing.SystemColors.Control;
            this.pOptionsOra.Controls.Add(this.pOptionsOra_tMaxSize);
            this.pOptionsOra.Controls.Add(this.label19);
            this.pOptionsOra.Controls.Add(this.pOptionsOra_lBytes);
            this.pOptionsOra.Controls.Add(this.pOptionsOra_lMaxSize);
            this.pOptionsOra.Controls.Add(this.pOptionsOra_chkHalt);
            this.pOptionsOra.Controls.Add(this.pOptionsOra_cbDataFilesExtansion);
            this.pOptionsOra.Controls.Add(this.pOptionsOra_lExtansions);
            this.pOptionsOra.Controls.Add(this.groupBox4);
            this.pOptionsOra.Controls.Add(this.groupBox3);
            this.pOptionsOra.Controls.Add(this.pOptionsOra_bBrowse);
            this.pOptionsOra.Controls.Add(this.pOptionsOra_tLobspath);
            this.pOptionsOra.Controls.Add(this.pOptionsOra_lLobspath);
            this.pOptionsOra.Location = new System.Drawing.Point(572, 1252);
            this.pOptionsOra.Name = "pOptionsOra";
            this.pOptionsOra.Size = new System.Drawing.Size(550, 238);
            this.pOptionsOra.TabIndex = 217;
            // 
            // pOptionsOra_tMaxSize
            // 
            this.pOptionsOra_tMaxSize.Location = new System.Drawing.Point(207, 217);
            this.pOptionsOra_tMaxSize.Name = "pOptionsOra_tMaxSize";
            this.pOptionsOra_tMaxSize.Size = new System.Drawing.Size(103, 20);
            this.pOptionsOra_tMaxSize.TabIndex = 13;
            this.pOptionsOra_tMaxSize.ThousandsSeparator = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(-4, 222);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(10, 13);
            this.label19.TabIndex = 15;
            this.label19.Text = " ";
            // 
            // pOptionsOra_lBytes
            // 
            this.pOptionsOra_lBytes.AutoSize = true;
            this.pOptionsOra_lBytes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_lBytes.Location = new System.Drawing.Point(313, 219);
            this.pOptionsOra_lBytes.Name = "pOptionsOra_lBytes";
            this.pOptionsOra_lBytes.Size = new System.Drawing.Size(32, 13);
            this.pOptionsOra_lBytes.TabIndex = 14;
            this.pOptionsOra_lBytes.Text = "bytes";
            // 
            // pOptionsOra_lMaxSize
            // 
            this.pOptionsOra_lMaxSize.AutoSize = true;
            this.pOptionsOra_lMaxSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_lMaxSize.Location = new System.Drawing.Point(38, 219);
            this.pOptionsOra_lMaxSize.Name = "pOptionsOra_lMaxSize";
            this.pOptionsOra_lMaxSize.Size = new System.Drawing.Size(167, 13);
            this.pOptionsOra_lMaxSize.TabIndex = 12;
            this.pOptionsOra_lMaxSize.Text = "Maximum si&ze of an empty file part";
            // 
            // pOptionsOra_chkHalt
            // 
            this.pOptionsOra_chkHalt.AutoSize = true;
            this.pOptionsOra_chkHalt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_chkHalt.Location = new System.Drawing.Point(15, 196);
            this.pOptionsOra_chkHalt.Name = "pOptionsOra_chkHalt";
            this.pOptionsOra_chkHalt.Size = new System.Drawing.Size(284, 17);
            this.pOptionsOra_chkHalt.TabIndex = 11;
            this.pOptionsOra_chkHalt.Text = "Halt recovery if the beginning of so&urce file is damaged";
            this.pOptionsOra_chkHalt.UseVisualStyleBackColor = true;
            // 
            // pOptionsOra_cbDataFilesExtansion
            // 
            this.pOptionsOra_cbDataFilesExtansion.FormattingEnabled = true;
            this.pOptionsOra_cbDataFilesExtansion.Items.AddRange(new object[] {
            "*",
            "ora",
            "dbf"});
            this.pOptionsOra_cbDataFilesExtansion.Location = new System.Drawing.Point(228, 172);
            this.pOptionsOra_cbDataFilesExtansion.Name = "pOptionsOra_cbDataFilesExtansion";
            this.pOptionsOra_cbDataFilesExtansion.Size = new System.Drawing.Size(65, 21);
            this.pOptionsOra_cbDataFilesExtansion.TabIndex = 10;
            // 
            // pOptionsOra_lExtansions
            // 
            this.pOptionsOra_lExtansions.AutoSize = true;
            this.pOptionsOra_lExtansions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_lExtansions.Location = new System.Drawing.Point(12, 175);
            this.pOptionsOra_lExtansions.Name = "pOptionsOra_lExtansions";
            this.pOptionsOra_lExtansions.Size = new System.Drawing.Size(205, 13);
            this.pOptionsOra_lExtansions.TabIndex = 9;
            this.pOptionsOra_lExtansions.Text = "Recover only files with following e&xtension";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Controls.Add(this.pOptionsOra_rOnly);
            this.groupBox4.Controls.Add(this.pOptionsOra_rFromAll);
            this.groupBox4.Location = new System.Drawing.Point(280, 38);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(243, 126);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Fix data";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pOptionsOra_rOnlyTable);
            this.panel1.Controls.Add(this.pOptionsOra_rOnlySource);
            this.panel1.Location = new System.Drawing.Point(14, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(175, 58);
            this.panel1.TabIndex = 4;
            // 
            // pOptionsOra_rOnlyTable
            // 
            this.pOptionsOra_rOnlyTable.AutoSize = true;
            this.pOptionsOra_rOnlyTable.Enabled = false;
            this.pOptionsOra_rOnlyTable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_rOnlyTable.Location = new System.Drawing.Point(20, 23);
            this.pOptionsOra_rOnlyTable.Name = "pOptionsOra_rOnlyTable";
            this.pOptionsOra_rOnlyTable.Size = new System.Drawing.Size(147, 17);
            this.pOptionsOra_rOnlyTable.TabIndex = 9;
            this.pOptionsOra_rOnlyTable.Text = "&Table space of source file";
            this.pOptionsOra_rOnlyTable.UseVisualStyleBackColor = true;
            // 
            // pOptionsOra_rOnlySource
            // 
            this.pOptionsOra_rOnlySource.AutoSize = true;
            this.pOptionsOra_rOnlySource.Checked = true;
            this.pOptionsOra_rOnlySource.Enabled = false;
            this.pOptionsOra_rOnlySource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_rOnlySource.Location = new System.Drawing.Point(20, 3);
            this.pOptionsOra_rOnlySource.Name = "pOptionsOra_rOnlySource";
            this.pOptionsOra_rOnlySource.Size = new System.Drawing.Size(75, 17);
            this.pOptionsOra_rOnlySource.TabIndex = 8;
            this.pOptionsOra_rOnlySource.TabStop = true;
            this.pOptionsOra_rOnlySource.Text = "S&ource file";
            this.pOptionsOra_rOnlySource.UseVisualStyleBackColor = true;
            // 
            // pOptionsOra_rOnly
            // 
            this.pOptionsOra_rOnly.AutoSize = true;
            this.pOptionsOra_rOnly.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_rOnly.Location = new System.Drawing.Point(14, 42);
            this.pOptionsOra_rOnly.Name = "pOptionsOra_rOnly";
            this.pOptionsOra_rOnly.Size = new System.Drawing.Size(69, 17);
            this.pOptionsOra_rOnly.TabIndex = 7;
            this.pOptionsOra_rOnly.Text = "Onl&y from";
            this.pOptionsOra_rOnly.UseVisualStyleBackColor = true;
            // 
            // pOptionsOra_rFromAll
            // 
            this.pOptionsOra_rFromAll.AutoSize = true;
            this.pOptionsOra_rFromAll.Checked = true;
            this.pOptionsOra_rFromAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_rFromAll.Location = new System.Drawing.Point(14, 19);
            this.pOptionsOra_rFromAll.Name = "pOptionsOra_rFromAll";
            this.pOptionsOra_rFromAll.Size = new System.Drawing.Size(108, 17);
            this.pOptionsOra_rFromAll.TabIndex = 6;
            this.pOptionsOra_rFromAll.TabStop = true;
            this.pOptionsOra_rFromAll.Text = "From &all database";
            this.pOptionsOra_rFromAll.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pOptionsOra_chkFixDamaged);
            this.groupBox3.Controls.Add(this.pOptionsOra_chkFixDeleted);
            this.groupBox3.Controls.Add(this.pOptionsOra_chkSearchLost);
            this.groupBox3.Controls.Add(this.pOptionsOra_chkSearchDamaged);
            this.groupBox3.Controls.Add(this.pOptionsOra_chkSearchMissed);
            this.groupBox3.Location = new System.Drawing.Point(22, 38);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(245, 126);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Recovery options";
            // 
            // pOptionsOra_chkFixDamaged
            // 
            this.pOptionsOra_chkFixDamaged.AutoSize = true;
            this.pOptionsOra_chkFixDamaged.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_chkFixDamaged.Location = new System.Drawing.Point(11, 103);
            this.pOptionsOra_chkFixDamaged.Name = "pOptionsOra_chkFixDamaged";
            this.pOptionsOra_chkFixDamaged.Size = new System.Drawing.Size(124, 17);
            this.pOptionsOra_chkFixDamaged.TabIndex = 5;
            this.pOptionsOra_chkFixDamaged.Text = "Fix da&maged records";
            this.pOptionsOra_chkFixDamaged.UseVisualStyleBackColor = true;
            this.pOptionsOra_chkFixDamaged.Visible = false;
            // 
            // pOptionsOra_chkFixDeleted
            // 
            this.pOptionsOra_chkFixDeleted.AutoSize = true;
            this.pOptionsOra_chkFixDeleted.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_chkFixDeleted.Location = new System.Drawing.Point(11, 20);
            this.pOptionsOra_chkFixDeleted.Name = "pOptionsOra_chkFixDeleted";
            this.pOptionsOra_chkFixDeleted.Size = new System.Drawing.Size(115, 17);
            this.pOptionsOra_chkFixDeleted.TabIndex = 4;
            this.pOptionsOra_chkFixDeleted.Text = "&Fix deleted records";
            this.pOptionsOra_chkFixDeleted.UseVisualStyleBackColor = true;
            // 
            // pOptionsOra_chkSearchLost
            // 
            this.pOptionsOra_chkSearchLost.AutoSize = true;
            this.pOptionsOra_chkSearchLost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_chkSearchLost.Location = new System.Drawing.Point(11, 83);
            this.pOptionsOra_chkSearchLost.Name = "pOptionsOra_chkSearchLost";
            this.pOptionsOra_chkSearchLost.Size = new System.Drawing.Size(132, 17);
            this.pOptionsOra_chkSearchLost.TabIndex = 3;
            this.pOptionsOra_chkSearchLost.Text = "Search for &lost records";
            this.pOptionsOra_chkSearchLost.UseVisualStyleBackColor = true;
            this.pOptionsOra_chkSearchLost.Visible = false;
            // 
            // pOptionsOra_chkSearchDamaged
            // 
            this.pOptionsOra_chkSearchDamaged.AutoSize = true;
            this.pOptionsOra_chkSearchDamaged.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_chkSearchDamaged.Location = new System.Drawing.Point(11, 62);
            this.pOptionsOra_chkSearchDamaged.Name = "pOptionsOra_chkSearchDamaged";
            this.pOptionsOra_chkSearchDamaged.Size = new System.Drawing.Size(146, 17);
            this.pOptionsOra_chkSearchDamaged.TabIndex = 2;
            this.pOptionsOra_chkSearchDamaged.Text = "Search for &damaged data";
            this.pOptionsOra_chkSearchDamaged.UseVisualStyleBackColor = true;
            this.pOptionsOra_chkSearchDamaged.Visible = false;
            // 
            // pOptionsOra_chkSearchMissed
            // 
            this.pOptionsOra_chkSearchMissed.AutoSize = true;
            this.pOptionsOra_chkSearchMissed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_chkSearchMissed.Location = new System.Drawing.Point(11, 41);
            this.pOptionsOra_chkSearchMissed.Name = "pOptionsOra_chkSearchMissed";
            this.pOptionsOra_chkSearchMissed.Size = new System.Drawing.Size(165, 17);
            this.pOptionsOra_chkSearchMissed.TabIndex = 1;
            this.pOptionsOra_chkSearchMissed.Text = "Search for m&issed LOBs parts";
            this.pOptionsOra_chkSearchMissed.UseVisualStyleBackColor = true;
            this.pOptionsOra_chkSearchMissed.Visible = false;
            // 
            // pOptionsOra_bBrowse
            // 
            this.pOptionsOra_bBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_bBrowse.Location = new System.Drawing.Point(448, 9);
            this.pOptionsOra_bBrowse.Name = "pOptionsOra_bBrowse";
            this.pOptionsOra_bBrowse.Size = new System.Drawing.Size(75, 23);
            this.pOptionsOra_bBrowse.TabIndex = 0;
            this.pOptionsOra_bBrowse.Text = "&Browse...";
            this.pOptionsOra_bBrowse.UseVisualStyleBackColor = true;
            // 
            // pOptionsOra_tLobspath
            // 
            this.pOptionsOra_tLobspath.Location = new System.Drawing.Point(77, 12);
            this.pOptionsOra_tLobspath.Name = "pOptionsOra_tLobspath";
            this.pOptionsOra_tLobspath.ReadOnly = true;
            this.pOptionsOra_tLobspath.Size = new System.Drawing.Size(365, 20);
            this.pOptionsOra_tLobspath.TabIndex = 1;
            // 
            // pOptionsOra_lLobspath
            // 
            this.pOptionsOra_lLobspath.AutoSize = true;
            this.pOptionsOra_lLobspath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pOptionsOra_lLobspath.Location = new System.Drawing.Point(5, 15);
            this.pOptionsOra_lLobspath.Name = "pOptionsOra_lLobspath";
            this.pOptionsOra_lLobspath.Size = new System.Drawing.Size(66, 13);
            this.pOptionsOra_lLobspath.TabIndex = 0;
            this.pOptionsOra_lLobspath.Text = "LOBs output";
            // 
            // pAdditionalAdr
            // 
            this.pAdditionalAdr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalAdr.BackColor = System.Drawing.SystemColors.Control;
            this.pAdditionalAdr.Controls.Add(this.pAdditionalAdr_lWarningDesc);
            this.pAdditionalAdr.Controls.Add(this.pAdditionalAdr_lWarning);
            this.pAdditionalAdr.Controls.Add(this.pAdditionalAdr_bCheck);
            this.pAdditionalAdr.Controls.Add(this.pAdditionalAdr_tPassword);
            this.pAdditionalAdr.Controls.Add(this.pAdditionalAdr_lPassword);
            this.pAdditionalAdr.Controls.Add(this.pAdditionalAdr_tAccount);
            this.pAdditionalAdr.Controls.Add(this.pAdditionalAdr_lAccount);
            this.pAdditionalAdr.Controls.Add(this.pAdditionalAdr_lPlease);
            this.pAdditionalAdr.Controls.Add(this.pAdditionalAdr_lObjects);
            this.pAdditionalAdr.Controls.Add(this.pAdditionalAdr_lDomain);
            this.pAdditionalAdr.Location = new System.Drawing.Point(572, 1524);
            this.pAdditionalAdr.Name = "pAdditionalAdr";
            this.pAdditionalAdr.Size = new System.Drawing.Size(495, 249);
            this.pAdditionalAdr.TabIndex = 218;
            // 
            // pAdditionalAdr_lWarningDesc
            // 
            this.pAdditionalAdr_lWarningDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalAdr_lWarningDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pAdditionalAdr_lWarningDesc.Location = new System.Drawing.Point(14, 210);
            this.pAdditionalAdr_lWarningDesc.Name = "pAdditionalAdr_lWarningDesc";
            this.pAdditionalAdr_lWarningDesc.Size = new System.Drawing.Size(451, 35);
            this.pAdditionalAdr_lWarningDesc.TabIndex = 9;
            this.pAdditionalAdr_lWarningDesc.Text = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx (orcmn load)";
            this.pAdditionalAdr_lWarningDesc.Visible = false;
            // 
            // pAdditionalAdr_lWarning
            // 
            this.pAdditionalAdr_lWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pAdditionalAdr_lWarning.AutoSize = true;
            this.pAdditionalAdr_lWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pAdditionalAdr_lWarning.Location = new System.Drawing.Point(14, 192);
            this.pAdditionalAdr_lWarning.Name = "pAdditionalAdr_lWarning";
            this.pAdditionalAdr_lWarning.Size = new System.Drawing.Size(50, 13);
            this.pAdditionalAdr_lWarning.TabIndex = 8;
            this.pAdditionalAdr_lWarning.Text = "Warning:";
            this.pAdditionalAdr_lWarning.Visible = false;
            // 
            // pAdditionalAdr_bCheck
            // 
            this.pAdditionalAdr_bCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalAdr_bCheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pAdditionalAdr_bCheck.Location = new System.Drawing.Point(404, 155);
            this.pAdditionalAdr_bCheck.Name = "pAdditionalAdr_bCheck";
            this.pAdditionalAdr_bCheck.Size = new System.Drawing.Size(75, 23);
            this.pAdditionalAdr_bCheck.TabIndex = 2;
            this.pAdditionalAdr_bCheck.Text = "Chec&k";
            this.pAdditionalAdr_bCheck.UseVisualStyleBackColor = true;
            // 
            // pAdditionalAdr_tPassword
            // 
            this.pAdditionalAdr_tPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalAdr_tPassword.Location = new System.Drawing.Point(129, 157);
            this.pAdditionalAdr_tPassword.Name = "pAdditionalAdr_tPassword";
            this.pAdditionalAdr_tPassword.Size = new System.Drawing.Size(253, 20);
            this.pAdditionalAdr_tPassword.TabIndex = 1;
            this.pAdditionalAdr_tPassword.UseSystemPasswordChar = true;
            // 
            // pAdditionalAdr_lPassword
            // 
            this.pAdditionalAdr_lPassword.AutoSize = true;
            this.pAdditionalAdr_lPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pAdditionalAdr_lPassword.Location = new System.Drawing.Point(67, 157);
            this.pAdditionalAdr_lPassword.Name = "pAdditionalAdr_lPassword";
            this.pAdditionalAdr_lPassword.Size = new System.Drawing.Size(56, 13);
            this.pAdditionalAdr_lPassword.TabIndex = 5;
            this.pAdditionalAdr_lPassword.Text = "Pass&word:";
            // 
            // pAdditionalAdr_tAccount
            // 
            this.pAdditionalAdr_tAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAdditionalAdr_tAccount.Location = new System.Drawing.Point(129, 127);
            this.pAdditionalAdr_tAccount.Name = "pAdditionalAdr_tAccount";
            this.pAdditionalAdr_tAccount.ReadOnly = true;
            this.pAdditionalAdr_tAccount.Size = new System.Drawing.Size(253, 20);
            this.pAdditionalAdr_tAccount.TabIndex = 0;
            // 
            // pAdditionalAdr_lAccount
            // 
            this.pAdditionalAdr_lAccount.AutoSize = true;
            this.pAdditionalAdr_lAccount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pAdditionalAdr_lAccount.Location = new System.Drawing.Point(44, 130);
            this.pAdditionalAdr_lAccount.Name = "pAdditionalAdr_lAccount";
            this.pAdditionalAdr_lAccount.Size = new System.Drawing.Size(79, 13);
            this.pAdditionalAdr_lAccount.TabIndex = 3;
            this.pAdditionalAdr_lAccount.Text = "&Account name:";
            // 
            // pAdditionalAdr_lPlease
            // 
            this.pAdditionalAdr_lPlease.AutoSize = true;
            this.pAdditionalAdr_lPlease.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pAdditionalAdr_lPlease.Location = new System.Drawing.Point(14, 99);
            this.pAdditionalAdr_lPlease.Name = "pAdditionalAdr_lPlease";
            this.pAdditionalAdr_lPlease.Size = new System.Drawing.Size(310, 13);
            this.pAdditionalAdr_lPlease.TabIndex = 2;
            this.pAdditionalAdr_lPlease.Text = "Please enter the password for the required adminisrator account:";
            // 
            // pAdditionalAdr_lObjects
            // 
            this.pAdditionalAdr_lObjects.AutoSize = true;
            this.pAdditionalAdr_lObjects.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pAdditionalAdr_lObjects.Location = new System.Drawing.Point(14, 42);
            this.pAdditionalAdr_lObjects.Name = "pAdditionalAdr_lObjects";
            this.pAdditionalAdr_lObjects.Size = new System.Drawing.Size(314, 13);
            this.pAdditionalAdr_lObjects.TabIndex = 1;
            this.pAdditionalAdr_lObjects.Text = "Recovered Active Directory objects will be created on the server.";
            // 
            // pAdditionalAdr_lDomain
            // 
            this.pAdditionalAdr_lDomain.AutoSize = true;
            this.pAdditionalAdr_lDomain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pAdditionalAdr_lDomain.Location = new System.Drawing.Point(14, 22);
            this.pAdditionalAdr_lDomain.Name = "pAdditionalAdr_lDomain";
            this.pAdditionalAdr_lDomain.Size = new System.Drawing.Size(376, 13);
            this.pAdditionalAdr_lDomain.TabIndex = 0;
            this.pAdditionalAdr_lDomain.Text = "Domain controller with administrator permissions is required to run the recovery." +
                "";
            // 
            // wMessages
            // 
            this.wMessages.IsWebBrowserContextMenuEnabled = false;
            this.wMessages.Location = new System.Drawing.Point(24, 102);
            this.wMessages.MinimumSize = new System.Drawing.Size(20, 20);
            this.wMessages.Name = "wMessages";
            this.wMessages.ScriptErrorsSuppressed = true;
            this.wMessages.ScrollBarsEnabled = false;
            this.wMessages.Size = new System.Drawing.Size(512, 58);
            this.wMessages.TabIndex = 1000;
            this.wMessages.TabStop = false;
            this.wMessages.WebBrowserShortcutsEnabled = false;
            // 
            // wHeader
            // 
            this.wHeader.IsWebBrowserContextMenuEnabled = false;
            this.wHeader.Location = new System.Drawing.Point(24, 40);
            this.wHeader.MinimumSize = new System.Drawing.Size(20, 20);
            this.wHeader.Name = "wHeader";
            this.wHeader.ScriptErrorsSuppressed = true;
            this.wHeader.ScrollBarsEnabled = false;
            this.wHeader.Size = new System.Drawing.Size(512, 56);
            this.wHeader.TabIndex = 1001;
            this.wHeader.TabStop = false;
            // 
            // pOptionsUol
            // 
            this.pOptionsUol.Controls.Add(this.pOptionsUol_lItems);
            this.pOptionsUol.Location = new System.Drawing.Point(22, 1803);
            this.pOptionsUol.Name = "pOptionsUol";
            this.pOptionsUol.Size = new System.Drawing.Size(512, 250);
            this.pOptionsUol.TabIndex = 219;
            // 
            // pOptionsUol_lItems
            // 
            this.pOptionsUol_lItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsUol_lItems.CheckBoxes = true;
            this.pOptionsUol_lItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ItemType,
            this.Subject,
            this.From,
            this.To,
            this.ItemDate});
            this.pOptionsUol_lItems.FullRowSelect = true;
            this.pOptionsUol_lItems.GridLines = true;
            this.pOptionsUol_lItems.Location = new System.Drawing.Point(15, 3);
            this.pOptionsUol_lItems.Name = "pOptionsUol_lItems";
            this.pOptionsUol_lItems.Size = new System.Drawing.Size(480, 244);
            this.pOptionsUol_lItems.SmallImageList = this.pOptionsUol_ilType;
            this.pOptionsUol_lItems.TabIndex = 2;
            this.pOptionsUol_lItems.UseCompatibleStateImageBehavior = false;
            this.pOptionsUol_lItems.View = System.Windows.Forms.View.Details;
            // 
            // ItemType
            // 
            this.ItemType.Text = "Type";
            this.ItemType.Width = 80;
            // 
            // Subject
            // 
            this.Subject.Text = "Subject";
            this.Subject.Width = 180;
            // 
            // From
            // 
            this.From.Text = "From";
            this.From.Width = 100;
            // 
            // To
            // 
            this.To.Text = "To";
            this.To.Width = 100;
            // 
            // ItemDate
            // 
            this.ItemDate.Text = "Date";
            this.ItemDate.Width = 100;
            // 
            // pOptionsUol_ilType
            // 
            this.pOptionsUol_ilType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pOptionsUol_ilType.ImageStream")));
            this.pOptionsUol_ilType.TransparentColor = System.Drawing.Color.Transparent;
            this.pOptionsUol_ilType.Images.SetKeyName(0, "empty16x16.png");
            this.pOptionsUol_ilType.Images.SetKeyName(1, "eps_closedHS.png");
            this.pOptionsUol_ilType.Images.SetKeyName(2, "109_AllAnnotations_Default_16x16_72.png");
            // 
            // ilIcons
            // 
            this.ilIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilIcons.ImageStream")));
            this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ilIcons.Images.SetKeyName(0, "adr.ico");
            this.ilIcons.Images.SetKeyName(1, "ar.ico");
            this.ilIcons.Images.SetKeyName(2, "bkr.ico");
            this.ilIcons.Images.SetKeyName(3, "btr.ico");
            this.ilIcons.Images.SetKeyName(4, "dbf.ico");
            this.ilIcons.Images.SetKeyName(5, "er.ico");
            this.ilIcons.Images.SetKeyName(6, "esr.ico");
            this.ilIcons.Images.SetKeyName(7, "favicon.ico");
            this.ilIcons.Images.SetKeyName(8, "fmr.ico");
            this.ilIcons.Images.SetKeyName(9, "fru.ico");
            this.ilIcons.Images.SetKeyName(10, "ibr.ico");
            this.ilIcons.Images.SetKeyName(11, "lnr.ico");
            this.ilIcons.Images.SetKeyName(12, "mhc.ico");
            this.ilIcons.Images.SetKeyName(13, "mhd.ico");
            this.ilIcons.Images.SetKeyName(14, "mhf.ico");
            this.ilIcons.Images.SetKeyName(15, "mhi.ico");
            this.ilIcons.Images.SetKeyName(16, "mhr.ico");
            this.ilIcons.Images.SetKeyName(17, "mhv.ico");
            this.ilIcons.Images.SetKeyName(18, "mr.ico");
            this.ilIcons.Images.SetKeyName(19, "msr.ico");
            this.ilIcons.Images.SetKeyName(20, "myr.ico");
            this.ilIcons.Images.SetKeyName(21, "oer.ico");
            this.ilIcons.Images.SetKeyName(22, "olr.ico");
            this.ilIcons.Images.SetKeyName(23, "onr.ico");
            this.ilIcons.Images.SetKeyName(24, "ooc.ico");
            this.ilIcons.Images.SetKeyName(25, "oow.ico");
            this.ilIcons.Images.SetKeyName(26, "ora.ico");
            this.ilIcons.Images.SetKeyName(27, "pbr.ico");
            this.ilIcons.Images.SetKeyName(28, "pdf.ico");
            this.ilIcons.Images.SetKeyName(29, "pgr.ico");
            this.ilIcons.Images.SetKeyName(30, "phr.ico");
            this.ilIcons.Images.SetKeyName(31, "pir.ico");
            this.ilIcons.Images.SetKeyName(32, "ppr.ico");
            this.ilIcons.Images.SetKeyName(33, "prr.ico");
            this.ilIcons.Images.SetKeyName(34, "prs.ico");
            this.ilIcons.Images.SetKeyName(35, "psr.ico");
            this.ilIcons.Images.SetKeyName(36, "pxr.ico");
            this.ilIcons.Images.SetKeyName(37, "qbr.ico");
            this.ilIcons.Images.SetKeyName(38, "reg.ico");
            this.ilIcons.Images.SetKeyName(39, "sar.ico");
            this.ilIcons.Images.SetKeyName(40, "sbr.ico");
            this.ilIcons.Images.SetKeyName(41, "spr.ico");
            this.ilIcons.Images.SetKeyName(42, "uol.ico");
            this.ilIcons.Images.SetKeyName(43, "wkd.ico");
            this.ilIcons.Images.SetKeyName(44, "wkw.ico");
            this.ilIcons.Images.SetKeyName(45, "wpr.ico");
            this.ilIcons.Images.SetKeyName(46, "wr.ico");
            this.ilIcons.Images.SetKeyName(47, "xr.ico");
            this.ilIcons.Images.SetKeyName(48, "zr.ico");
            // 
            // pOptionsOlr_tvFolders
            // 
            this.pOptionsOlr_tvFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptionsOlr_tvFolders.Location = new System.Drawing.Point(302, 19);
            this.pOptionsOlr_tvFolders.Name = "pOptionsOlr_tvFolders";
            this.pOptionsOlr_tvFolders.Size = new System.Drawing.Size(193, 225);
            this.pOptionsOlr_tvFolders.TabIndex = 4;
            // 
            // Panels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pOptionsUol);
            this.Controls.Add(this.pAdditionalAdr);
            this.Controls.Add(this.wMessages);
            this.Controls.Add(this.wHeader);
            this.Controls.Add(this.pOptionsOra);
            this.Controls.Add(this.pFooter);
            this.Controls.Add(this.pBackup);
            this.Controls.Add(this.pLicense);
            this.Controls.Add(this.pMode);
            this.Controls.Add(this.pSave);
            this.Controls.Add(this.pOptionsOlr);
            this.Controls.Add(this.pOptionsMsr);
            this.Controls.Add(this.pOptions);
            this.Controls.Add(this.pOptionsEsr);
            this.Controls.Add(this.pReport);
            this.Controls.Add(this.pAdditionalMr);
            this.Controls.Add(this.pAdditionalSpr);
            this.Controls.Add(this.pFiles);
            this.Name = "Panels";
            this.Size = new System.Drawing.Size(1220, 3316);
            this.pFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pFiles_dgvFiles)).EndInit();
            this.pFiles_cntxMenu.ResumeLayout(false);
            this.pSave.ResumeLayout(false);
            this.pSave.PerformLayout();
            this.pBackup.ResumeLayout(false);
            this.pBackup.PerformLayout();
            this.pOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pOptions_dgvOptions)).EndInit();
            this.pFooter.ResumeLayout(false);
            this.pOptionsEsr.ResumeLayout(false);
            this.pOptionsEsr.PerformLayout();
            this.pOptionsEsr_gbOptions.ResumeLayout(false);
            this.pOptionsEsr_gbOptions.PerformLayout();
            this.pMode.ResumeLayout(false);
            this.pMode.PerformLayout();
            this.pMode_gbConfig.ResumeLayout(false);
            this.pMode_gbConfig.PerformLayout();
            this.pOptionsMsr.ResumeLayout(false);
            this.pOptionsMsr.PerformLayout();
            this.pOptionsMsr_gbDecryptOpt.ResumeLayout(false);
            this.pOptionsMsr_gbDecryptOpt.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pReport_cntxMenu.ResumeLayout(false);
            this.pOptionsOlr.ResumeLayout(false);
            this.pOptionsOlr.PerformLayout();
            this.pOptionsOlr_gbOptions.ResumeLayout(false);
            this.pOptionsOlr_gbOptions.PerformLayout();
            this.pAdditionalMr.ResumeLayout(false);
            this.pAdditionalMr.PerformLayout();
            this.pAdditionalSpr.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pOptionsOra.ResumeLayout(false);
            this.pOptionsOra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pOptionsOra_tMaxSize)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pAdditionalAdr.ResumeLayout(false);
            this.pAdditionalAdr.PerformLayout();
            this.pOptionsUol.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
