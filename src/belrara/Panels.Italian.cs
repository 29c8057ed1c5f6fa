using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System;
using System.IO;
using belrara.Properties;

namespace belrara {
  partial class Panels {
    #region Код, автоматически созданный конструктором компонентов

    /// <summary> 
    /// Требуемый метод для поддержки конструктора - не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponentItalian() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(Panels));
      pFiles.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
      pFiles.BackColor = SystemColors.Window;
      pFiles.Location = new Point(24, 168);
      pFiles.Name = "pFiles";
      pFiles.Size = new Size(512, 256);
      pFiles.TabIndex = 101;
      //
      // pFiles_bDetect
      //
      pFiles_bDetect.BackColor = SystemColors.Control;
      pFiles_bDetect.ImeMode = ImeMode.NoControl;
      pFiles_bDetect.Location = new Point(226, 8);
      pFiles_bDetect.Name = "pFiles_bDetect";
      pFiles_bDetect.Size = new Size(99, 24);
      pFiles_bDetect.TabIndex = 7;
      pFiles_bDetect.Text = "&Automatische Erkennung";
      pFiles_bDetect.UseVisualStyleBackColor = false;
      pFiles_bDetect.Visible = false;
      //
      // pFiles_bRemoveFiles
      //
      pFiles_bRemoveFiles.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      pFiles_bRemoveFiles.BackColor = SystemColors.Control;
      pFiles_bRemoveFiles.ImeMode = ImeMode.NoControl;
      pFiles_bRemoveFiles.Location = new Point(394, 8);
      pFiles_bRemoveFiles.Name = "pFiles_bRemoveFiles";
      pFiles_bRemoveFiles.Size = new Size(99, 24);
      pFiles_bRemoveFiles.TabIndex = 8;
      pFiles_bRemoveFiles.Text = "Ri&muovi file";
      pFiles_bRemoveFiles.UseVisualStyleBackColor = false;
      //
      // pFiles_dgvFiles
      //
      pFiles_dgvFiles.AllowUserToAddRows = false;
      pFiles_dgvFiles.AllowUserToResizeRows = false;
      pFiles_dgvFiles.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
      pFiles_dgvFiles.BackgroundColor = SystemColors.Window;
      pFiles_dgvFiles.BorderStyle = BorderStyle.Fixed3D;
      pFiles_dgvFiles.RowHeadersVisible = false;
      pFiles_dgvFiles.RowTemplate.ReadOnly = true;
      pFiles_dgvFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      pFiles_dgvFiles.ShowCellToolTips = false;
      pFiles_dgvFiles.Size = new Size(479, 208);
      pFiles_dgvFiles.TabIndex = 6;

      //
      // File
      //
      File.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      File.HeaderText = "File";
      File.MinimumWidth = 100;
      File.Name = "File";
      File.ReadOnly = true;
      //
      // SetPassword
      //
      SetPassword.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      SetPassword.FillWeight = 50F;
      SetPassword.HeaderText = "Set Password";
      SetPassword.MinimumWidth = 80;
      SetPassword.Name = "SetPassword";
      SetPassword.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // Date
      //
      Date.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      Date.FillWeight = 50F;
      Date.HeaderText = "Date";
      Date.Name = "Date";
      Date.ReadOnly = true;
      //
      // FileSize
      //
      FileSize.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      FileSize.FillWeight = 50F;
      FileSize.HeaderText = "Size";
      FileSize.Name = "FileSize";
      FileSize.ReadOnly = true;
      //
      // Type
      //
      Type.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      Type.FillWeight = 50F;
      Type.HeaderText = "Type";
      Type.Name = "Type";
      Type.ReadOnly = true;
      //
      // Notes
      //
      Notes.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      Notes.HeaderText = "Notes";
      Notes.Name = "Notes";
      Notes.ReadOnly = true;
      //
      // RecoveryProduct
      //
      RecoveryProduct.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      RecoveryProduct.FlatStyle = FlatStyle.Flat;
      RecoveryProduct.HeaderText = "Recover With";
      RecoveryProduct.MaxDropDownItems = 16;
      RecoveryProduct.MinimumWidth = 160;
      RecoveryProduct.Name = "RecoveryProduct";
      RecoveryProduct.Resizable = DataGridViewTriState.True;
      RecoveryProduct.SortMode = DataGridViewColumnSortMode.Automatic;
      RecoveryProduct.Visible = false;
      RecoveryProduct.Width = 160;
      //
      // OutputFormat
      //
      OutputFormat.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      OutputFormat.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
      OutputFormat.FlatStyle = FlatStyle.Flat;
      OutputFormat.HeaderText = "Recover To";
      OutputFormat.MinimumWidth = 175;
      OutputFormat.Name = "OutputFormat";
      OutputFormat.Width = 175;

      //
      // pFiles_cntxMenu
      //
      pFiles_cntxMenu.Enabled = false;
      pFiles_cntxMenu.Name = "pFiles_cntxMenu";
      pFiles_cntxMenu.Size = new Size(144, 26);

      //
      // toolStripMenuItemSetPassword
      //
      toolStripMenuItemSetPassword.Enabled = false;
      toolStripMenuItemSetPassword.Name = "toolStripMenuItemSetPassword";
      toolStripMenuItemSetPassword.Size = new Size(143, 22);
      toolStripMenuItemSetPassword.Text = "Set Password";

      //
      // pFiles_bAddFolder
      //
      pFiles_bAddFolder.BackColor = SystemColors.Control;
      pFiles_bAddFolder.ImeMode = ImeMode.NoControl;
      pFiles_bAddFolder.Location = new Point(121, 8);
      pFiles_bAddFolder.Name = "pFiles_bAddFolder";
      pFiles_bAddFolder.Size = new Size(99, 24);
      pFiles_bAddFolder.TabIndex = 3;
      pFiles_bAddFolder.Text = "Ag&giungi cartella";
      pFiles_bAddFolder.UseVisualStyleBackColor = false;
      //
      // pFiles_bAddFiles
      //
      pFiles_bAddFiles.BackColor = SystemColors.Control;
      pFiles_bAddFiles.ImeMode = ImeMode.NoControl;
      pFiles_bAddFiles.Location = new Point(16, 8);
      pFiles_bAddFiles.Name = "pFiles_bAddFiles";
      pFiles_bAddFiles.Size = new Size(99, 24);
      pFiles_bAddFiles.TabIndex = 2;
      pFiles_bAddFiles.Text = "Aggiungi &file";
      pFiles_bAddFiles.UseVisualStyleBackColor = false;

      //
      // pSave
      //
      pSave.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
      pSave.BackColor = SystemColors.Window;
      pSave.Location = new Point(572, 40);
      pSave.Name = "pSave";
      pSave.Size = new Size(512, 256);
      pSave.TabIndex = 203;
      //
      // pSave_chkToSubfolders
      //
      pSave_chkToSubfolders.AutoSize = true;
      pSave_chkToSubfolders.Checked = true;
      pSave_chkToSubfolders.CheckState = CheckState.Checked;
      pSave_chkToSubfolders.Font = new Font("Microsoft Sans Serif", 8F);
      pSave_chkToSubfolders.ImeMode = ImeMode.NoControl;
      pSave_chkToSubfolders.Location = new Point(16, 103);
      pSave_chkToSubfolders.Name = "pSave_chkToSubfolders";
      pSave_chkToSubfolders.Size = new Size(136, 17);
      pSave_chkToSubfolders.TabIndex = 6;
      pSave_chkToSubfolders.Text = "Reco&ver to subfolder(s)";
      pSave_chkToSubfolders.UseVisualStyleBackColor = true;
      //
      // pSave_chkDemoMode
      //
      pSave_chkDemoMode.AutoSize = true;
      pSave_chkDemoMode.Font = new Font("Microsoft Sans Serif", 8F);
      pSave_chkDemoMode.ImeMode = ImeMode.NoControl;
      pSave_chkDemoMode.Location = new Point(16, 124);
      pSave_chkDemoMode.Name = "pSave_chkDemoMode";
      pSave_chkDemoMode.Size = new Size(344, 17);
      pSave_chkDemoMode.TabIndex = 7;
      pSave_chkDemoMode.Text = "Esegui in modalita &demo. Risultati con restrizioni demo sara prodotta";
      pSave_chkDemoMode.UseVisualStyleBackColor = true;
      pSave_chkDemoMode.Visible = false;
      //
      // pSave_bSelDifferentFolder
      //
      pSave_bSelDifferentFolder.BackColor = SystemColors.Control;
      pSave_bSelDifferentFolder.ImeMode = ImeMode.NoControl;
      pSave_bSelDifferentFolder.Location = new Point(16, 56);
      pSave_bSelDifferentFolder.Name = "pSave_bSelDifferentFolder";
      pSave_bSelDifferentFolder.Size = new Size(182, 24);
      pSave_bSelDifferentFolder.TabIndex = 3;
      pSave_bSelDifferentFolder.Text = "&Seleziona un'altra cartella";
      pSave_bSelDifferentFolder.UseVisualStyleBackColor = false;
      //
      // pSave_rOutFolder
      //
      pSave_rOutFolder.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
      pSave_rOutFolder.Location = new Point(16, 8);
      pSave_rOutFolder.Name = "pSave_rOutFolder";
      pSave_rOutFolder.ReadOnly = true;
      pSave_rOutFolder.ScrollBars = RichTextBoxScrollBars.Vertical;
      pSave_rOutFolder.Size = new Size(480, 40);
      pSave_rOutFolder.TabIndex = 1;
      pSave_rOutFolder.Text = "";
      //
      // pBackup
      //
      pBackup.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
      pBackup.BackColor = SystemColors.Window;
      pBackup.Location = new Point(24, 504);
      pBackup.Name = "pBackup";
      pBackup.Size = new Size(512, 256);
      pBackup.TabIndex = 202;
      //
      // pBackup_tFiles
      //
      pBackup_tFiles.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
      pBackup_tFiles.Location = new Point(16, 8);
      pBackup_tFiles.Multiline = true;
      pBackup_tFiles.Name = "pBackup_tFiles";
      pBackup_tFiles.ReadOnly = true;
      pBackup_tFiles.ScrollBars = ScrollBars.Vertical;
      pBackup_tFiles.Size = new Size(480, 240);
      pBackup_tFiles.TabIndex = 0;
      //
      // pOptions
      //
      pOptions.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
      pOptions.BackColor = SystemColors.Control;
      pOptions.Location = new Point(572, 320);
      pOptions.Name = "pOptions";
      pOptions.Size = new Size(512, 256);
      pOptions.TabIndex = 204;
      //
      // pOptions_dgvOptions
      //
      pOptions_dgvOptions.AllowUserToAddRows = false;
      pOptions_dgvOptions.AllowUserToDeleteRows = false;
      pOptions_dgvOptions.BackgroundColor = SystemColors.Window;
      pOptions_dgvOptions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      pOptions_dgvOptions.Dock = DockStyle.Fill;
      pOptions_dgvOptions.Location = new Point(0, 0);
      pOptions_dgvOptions.Name = "pOptions_dgvOptions";
      pOptions_dgvOptions.ReadOnly = true;
      pOptions_dgvOptions.Size = new Size(512, 256);
      pOptions_dgvOptions.TabIndex = 0;
      //
      // pFooter_bCancel
      //
      pFooter_bCancel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      pFooter_bCancel.BackColor = SystemColors.Control;
      pFooter_bCancel.ImeMode = ImeMode.NoControl;
      pFooter_bCancel.Location = new Point(192, 8);
      pFooter_bCancel.Name = "pFooter_bCancel";
      pFooter_bCancel.Size = new Size(88, 24);
      pFooter_bCancel.TabIndex = 1;
      pFooter_bCancel.Text = "&Cancel";
      pFooter_bCancel.UseVisualStyleBackColor = false;
      //
      // pFooter
      //
      pFooter.BackColor = SystemColors.Window;
      pFooter.Location = new Point(24, 432);
      pFooter.Name = "pFooter";
      pFooter.Size = new Size(512, 48);
      pFooter.TabIndex = 207;
      //
      // pFooter_bHelp
      //
      pFooter_bHelp.BackColor = SystemColors.Control;
      pFooter_bHelp.ImeMode = ImeMode.NoControl;
      pFooter_bHelp.Location = new Point(16, 8);
      pFooter_bHelp.Name = "pFooter_bHelp";
      pFooter_bHelp.Size = new Size(88, 24);
      pFooter_bHelp.TabIndex = 0;
      pFooter_bHelp.Text = "H&elp";
      pFooter_bHelp.UseVisualStyleBackColor = false;
      //
      // pFooter_bPrevious
      //
      pFooter_bPrevious.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      pFooter_bPrevious.BackColor = SystemColors.Control;
      pFooter_bPrevious.ImeMode = ImeMode.NoControl;
      pFooter_bPrevious.Location = new Point(312, 8);
      pFooter_bPrevious.Name = "pFooter_bPrevious";
      pFooter_bPrevious.Size = new Size(88, 24);
      pFooter_bPrevious.TabIndex = 2;
      pFooter_bPrevious.Text = "&Previous";
      pFooter_bPrevious.UseVisualStyleBackColor = false;
      //
      // pFooter_bNext
      //
      pFooter_bNext.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      pFooter_bNext.BackColor = SystemColors.Control;
      pFooter_bNext.ImeMode = ImeMode.NoControl;
      pFooter_bNext.Location = new Point(408, 8);
      pFooter_bNext.Name = "pFooter_bNext";
      pFooter_bNext.Size = new Size(88, 24);
      pFooter_bNext.TabIndex = 3;
      pFooter_bNext.Text = "&Next";
      pFooter_bNext.UseVisualStyleBackColor = false;
      //
      // pReport
      //
      pReport.BackColor = SystemColors.Window;
      pReport.Location = new Point(572, 582);
      pReport.Name = "pReport";
      pReport.Size = new Size(512, 178);
      pReport.TabIndex = 204;
      //
      // pOptionsEsr
      //
      pOptionsEsr.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pOptionsEsr.AutoScroll = true;
      pOptionsEsr.BackColor = SystemColors.Control;
      pOptionsEsr.Location = new Point(20, 1046);
      pOptionsEsr.Name = "pOptionsEsr";
      pOptionsEsr.Size = new Size(516, 187);
      pOptionsEsr.TabIndex = 209;
      //
      // pOptionsEsr_ScrollLabel
      //
      pOptionsEsr_ScrollLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      pOptionsEsr_ScrollLabel.AutoSize = true;
      pOptionsEsr_ScrollLabel.ImeMode = ImeMode.NoControl;
      pOptionsEsr_ScrollLabel.Location = new Point(284, 171);
      pOptionsEsr_ScrollLabel.Name = "pOptionsEsr_ScrollLabel";
      pOptionsEsr_ScrollLabel.Size = new Size(0, 13);
      pOptionsEsr_ScrollLabel.TabIndex = 211;
      //
      // pOptionsEsr_lSelectFolders
      //
      pOptionsEsr_lSelectFolders.AutoSize = true;
      pOptionsEsr_lSelectFolders.ImeMode = ImeMode.NoControl;
      pOptionsEsr_lSelectFolders.Location = new Point(14, 10);
      pOptionsEsr_lSelectFolders.Name = "pOptionsEsr_lSelectFolders";
      pOptionsEsr_lSelectFolders.Size = new Size(125, 13);
      pOptionsEsr_lSelectFolders.TabIndex = 2;
      pOptionsEsr_lSelectFolders.Text = "Selezionate le cartelle da";
      //
      // pOptionsEsr_gbOptions
      //
      pOptionsEsr_gbOptions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right))));
      pOptionsEsr_gbOptions.Location = new Point(288, 21);
      pOptionsEsr_gbOptions.Name = "pOptionsEsr_gbOptions";
      pOptionsEsr_gbOptions.Size = new Size(211, 166);
      pOptionsEsr_gbOptions.TabIndex = 1;
      pOptionsEsr_gbOptions.TabStop = false;
      pOptionsEsr_gbOptions.Text = "Options";
      //
      // label2
      //
      label2.AutoSize = true;
      label2.ImeMode = ImeMode.NoControl;
      label2.Location = new Point(6, 116);
      label2.Name = "label2";
      label2.Size = new Size(143, 13);
      label2.TabIndex = 3;
      label2.Text = "Predefinito classe messa&ggio";
      //
      // pOptionsEsr_cbMessageClass
      //
      pOptionsEsr_cbMessageClass.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pOptionsEsr_cbMessageClass.DropDownStyle = ComboBoxStyle.DropDownList;
      pOptionsEsr_cbMessageClass.FormattingEnabled = true;
      pOptionsEsr_cbMessageClass.Location = new Point(9, 132);
      pOptionsEsr_cbMessageClass.Name = "pOptionsEsr_cbMessageClass";
      pOptionsEsr_cbMessageClass.Size = new Size(181, 21);
      pOptionsEsr_cbMessageClass.TabIndex = 4;
      //
      // pOptionsEsr_chkDisk
      //
      pOptionsEsr_chkDisk.AutoSize = true;
      pOptionsEsr_chkDisk.ImeMode = ImeMode.NoControl;
      pOptionsEsr_chkDisk.Location = new Point(9, 80);
      pOptionsEsr_chkDisk.Name = "pOptionsEsr_chkDisk";
      pOptionsEsr_chkDisk.Size = new Size(95, 17);
      pOptionsEsr_chkDisk.TabIndex = 2;
      pOptionsEsr_chkDisk.Text = "&Force disk use";
      pOptionsEsr_chkDisk.UseVisualStyleBackColor = true;
      //
      // pOptionsEsr_chkLowLevel
      //
      pOptionsEsr_chkLowLevel.AutoSize = true;
      pOptionsEsr_chkLowLevel.ImeMode = ImeMode.NoControl;
      pOptionsEsr_chkLowLevel.Location = new Point(9, 57);
      pOptionsEsr_chkLowLevel.Name = "pOptionsEsr_chkLowLevel";
      pOptionsEsr_chkLowLevel.Size = new Size(148, 17);
      pOptionsEsr_chkLowLevel.TabIndex = 1;
      pOptionsEsr_chkLowLevel.Text = "E&nable low-level algorithm";
      pOptionsEsr_chkLowLevel.UseVisualStyleBackColor = true;
      //
      // label1
      //
      label1.ImeMode = ImeMode.NoControl;
      label1.Location = new Point(6, 20);
      label1.Name = "label1";
      label1.Size = new Size(206, 34);
      label1.TabIndex = 0;
      label1.Text = "Si prega di consultare la guida prima di modificare le opzioni";
      //
      // pOptionsEsr_lvFolders
      //
      pOptionsEsr_lvFolders.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pOptionsEsr_lvFolders.CheckBoxes = true;
      pOptionsEsr_lvFolders.FullRowSelect = true;
      pOptionsEsr_lvFolders.GridLines = true;
      pOptionsEsr_lvFolders.Location = new Point(17, 26);
      pOptionsEsr_lvFolders.Name = "pOptionsEsr_lvFolders";
      pOptionsEsr_lvFolders.Size = new Size(266, 160);
      pOptionsEsr_lvFolders.TabIndex = 0;
      pOptionsEsr_lvFolders.UseCompatibleStateImageBehavior = false;
      pOptionsEsr_lvFolders.View = View.Details;

      columnHeader1.Text = "Mailbox name";
      columnHeader1.Width = 280;

      //
      // pMode
      //
      pMode.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pMode.AutoScroll = true;
      pMode.BackColor = SystemColors.Control;
      pMode.Location = new Point(20, 805);
      pMode.Name = "pMode";
      pMode.Size = new Size(516, 213);
      pMode.TabIndex = 210;
      //
      // pOptions_ScrollLabel
      //
      pOptions_ScrollLabel.AutoSize = true;
      pOptions_ScrollLabel.ImeMode = ImeMode.NoControl;
      pOptions_ScrollLabel.Location = new Point(7, 170);
      pOptions_ScrollLabel.Name = "pOptions_ScrollLabel";
      pOptions_ScrollLabel.Size = new Size(0, 13);
      pOptions_ScrollLabel.TabIndex = 1;
      //
      // pMode_gbConfig
      //
      pMode_gbConfig.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pMode_gbConfig.FlatStyle = FlatStyle.Flat;
      pMode_gbConfig.Location = new Point(6, 20);
      pMode_gbConfig.Name = "pMode_gbConfig";
      pMode_gbConfig.Size = new Size(503, 171);
      pMode_gbConfig.TabIndex = 0;
      pMode_gbConfig.TabStop = false;
      pMode_gbConfig.Text = "Recovery configuration";
      //
      // label4
      //
      label4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      label4.ImeMode = ImeMode.NoControl;
      label4.Location = new Point(40, 115);
      label4.Name = "label4";
      label4.Size = new Size(460, 36);
      label4.TabIndex = 3;
      label4.Text = "Scegliere questa opzione se e necessario eseguire il processo di recupero con le opzioni di configurazione specifiche.";
      //
      // pMode_rCustom
      //
      pMode_rCustom.AutoSize = true;
      pMode_rCustom.ImeMode = ImeMode.NoControl;
      pMode_rCustom.Location = new Point(27, 95);
      pMode_rCustom.Name = "pMode_rCustom";
      pMode_rCustom.Size = new Size(180, 17);
      pMode_rCustom.TabIndex = 1;
      pMode_rCustom.TabStop = true;
      pMode_rCustom.Text = "Pe&rsonalizzato (per utenti esperti)";
      pMode_rCustom.UseVisualStyleBackColor = true;
      //
      // label3
      //
      label3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      label3.ImeMode = ImeMode.NoControl;
      label3.Location = new Point(40, 53);
      label3.Name = "label3";
      label3.Size = new Size(460, 27);
      label3.TabIndex = 1;
      label3.Text = "Esegue il processo di recupero con le opzioni standard per risultati di recupero ottimali.";
      //
      // pMode_rTypical
      //
      pMode_rTypical.AutoSize = true;
      pMode_rTypical.Checked = true;
      pMode_rTypical.ImeMode = ImeMode.NoControl;
      pMode_rTypical.Location = new Point(27, 33);
      pMode_rTypical.Name = "pMode_rTypical";
      pMode_rTypical.Size = new Size(59, 17);
      pMode_rTypical.TabIndex = 0;
      pMode_rTypical.TabStop = true;
      pMode_rTypical.Text = "&Typical";
      pMode_rTypical.UseVisualStyleBackColor = true;
      //
      // pOptionsMsr
      //
      pOptionsMsr.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pOptionsMsr.AutoScroll = true;
      pOptionsMsr.BackColor = SystemColors.Control;
      pOptionsMsr.Location = new Point(21, 1252);
      pOptionsMsr.Name = "pOptionsMsr";
      pOptionsMsr.Size = new Size(513, 238);
      pOptionsMsr.TabIndex = 212;
      //
      // pOptionsMsr_gbDecryptOpt
      //
      pOptionsMsr_gbDecryptOpt.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pOptionsMsr_gbDecryptOpt.Location = new Point(6, 164);
      pOptionsMsr_gbDecryptOpt.Name = "pOptionsMsr_gbDecryptOpt";
      pOptionsMsr_gbDecryptOpt.Size = new Size(505, 71);
      pOptionsMsr_gbDecryptOpt.TabIndex = 213;
      pOptionsMsr_gbDecryptOpt.TabStop = false;
      pOptionsMsr_gbDecryptOpt.Text = "Decryption options";
      //
      // pOptionsMsr_tPassword
      //
      pOptionsMsr_tPassword.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pOptionsMsr_tPassword.Location = new Point(200, 46);
      pOptionsMsr_tPassword.Name = "pOptionsMsr_tPassword";
      pOptionsMsr_tPassword.Size = new Size(204, 20);
      pOptionsMsr_tPassword.TabIndex = 14;
      pOptionsMsr_tPassword.UseSystemPasswordChar = true;
      //
      // label11
      //
      label11.AutoSize = true;
      label11.ImeMode = ImeMode.NoControl;
      label11.Location = new Point(23, 49);
      label11.Name = "label11";
      label11.Size = new Size(56, 13);
      label11.TabIndex = 13;
      label11.Text = "Pass&word:";
      //
      // pOptionsMsr_bKeyBrowse
      //
      pOptionsMsr_bKeyBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      pOptionsMsr_bKeyBrowse.ImeMode = ImeMode.NoControl;
      pOptionsMsr_bKeyBrowse.Location = new Point(416, 17);
      pOptionsMsr_bKeyBrowse.Name = "pOptionsMsr_bKeyBrowse";
      pOptionsMsr_bKeyBrowse.Size = new Size(75, 23);
      pOptionsMsr_bKeyBrowse.TabIndex = 12;
      pOptionsMsr_bKeyBrowse.Text = "Bro&wse...";
      pOptionsMsr_bKeyBrowse.UseVisualStyleBackColor = true;
      //
      // pOptionsMsr_tKey
      //
      pOptionsMsr_tKey.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pOptionsMsr_tKey.Location = new Point(200, 18);
      pOptionsMsr_tKey.Name = "pOptionsMsr_tKey";
      pOptionsMsr_tKey.ReadOnly = true;
      pOptionsMsr_tKey.Size = new Size(204, 20);
      pOptionsMsr_tKey.TabIndex = 11;
      //
      // label10
      //
      label10.AutoSize = true;
      label10.ImeMode = ImeMode.NoControl;
      label10.Location = new Point(23, 21);
      label10.Name = "label10";
      label10.Size = new Size(166, 13);
      label10.TabIndex = 10;
      label10.Text = "Percorso del file di chiave privata:";
      //
      // groupBox1
      //
      groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      groupBox1.Location = new Point(6, 2);
      groupBox1.Name = "groupBox1";
      groupBox1.Size = new Size(505, 173);
      groupBox1.TabIndex = 212;
      groupBox1.TabStop = false;
      groupBox1.Text = "Recovery options";
      //
      // pOptionsMsr_bLogBrowse
      //
      pOptionsMsr_bLogBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      pOptionsMsr_bLogBrowse.ImeMode = ImeMode.NoControl;
      pOptionsMsr_bLogBrowse.Location = new Point(416, 140);
      pOptionsMsr_bLogBrowse.Name = "pOptionsMsr_bLogBrowse";
      pOptionsMsr_bLogBrowse.Size = new Size(75, 23);
      pOptionsMsr_bLogBrowse.TabIndex = 9;
      pOptionsMsr_bLogBrowse.Text = "B&rowse...";
      pOptionsMsr_bLogBrowse.UseVisualStyleBackColor = true;
      //
      // pOptionsMsr_tLog
      //
      pOptionsMsr_tLog.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pOptionsMsr_tLog.Location = new Point(200, 142);
      pOptionsMsr_tLog.Name = "pOptionsMsr_tLog";
      pOptionsMsr_tLog.ReadOnly = true;
      pOptionsMsr_tLog.Size = new Size(204, 20);
      pOptionsMsr_tLog.TabIndex = 8;
      //
      // pOptionsMsr_lLog
      //
      pOptionsMsr_lLog.AutoSize = true;
      pOptionsMsr_lLog.ImeMode = ImeMode.NoControl;
      pOptionsMsr_lLog.Location = new Point(24, 144);
      pOptionsMsr_lLog.Name = "pOptionsMsr_lLog";
      pOptionsMsr_lLog.Size = new Size(96, 13);
      pOptionsMsr_lLog.TabIndex = 7;
      pOptionsMsr_lLog.Text = "Percorso file di log:";
      //
      // pOptionsMsr_bBackupBrowse
      //
      pOptionsMsr_bBackupBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      pOptionsMsr_bBackupBrowse.ImeMode = ImeMode.NoControl;
      pOptionsMsr_bBackupBrowse.Location = new Point(416, 112);
      pOptionsMsr_bBackupBrowse.Name = "pOptionsMsr_bBackupBrowse";
      pOptionsMsr_bBackupBrowse.Size = new Size(75, 23);
      pOptionsMsr_bBackupBrowse.TabIndex = 6;
      pOptionsMsr_bBackupBrowse.Text = "&Browse...";
      pOptionsMsr_bBackupBrowse.UseVisualStyleBackColor = true;
      //
      // pOptionsMsr_tBackup
      //
      pOptionsMsr_tBackup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pOptionsMsr_tBackup.Location = new Point(200, 114);
      pOptionsMsr_tBackup.Name = "pOptionsMsr_tBackup";
      pOptionsMsr_tBackup.ReadOnly = true;
      pOptionsMsr_tBackup.Size = new Size(204, 20);
      pOptionsMsr_tBackup.TabIndex = 5;
      //
      // pOptionsMsr_lBackup
      //
      pOptionsMsr_lBackup.AutoSize = true;
      pOptionsMsr_lBackup.ImeMode = ImeMode.NoControl;
      pOptionsMsr_lBackup.Location = new Point(24, 117);
      pOptionsMsr_lBackup.Name = "pOptionsMsr_lBackup";
      pOptionsMsr_lBackup.Size = new Size(142, 13);
      pOptionsMsr_lBackup.TabIndex = 4;
      pOptionsMsr_lBackup.Text = "Il percorso del file di backup:";
      //
      // pOptionsMsr_lFixTip
      //
      pOptionsMsr_lFixTip.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pOptionsMsr_lFixTip.ImeMode = ImeMode.NoControl;
      pOptionsMsr_lFixTip.Location = new Point(24, 84);
      pOptionsMsr_lFixTip.Name = "pOptionsMsr_lFixTip";
      pOptionsMsr_lFixTip.Size = new Size(478, 27);
      pOptionsMsr_lFixTip.TabIndex = 3;
      pOptionsMsr_lFixTip.Text = "Le colonne calcolate verra creato nulla per risolvere il problema dei collegamenti incrociati a funzioni definite dall'utente.";
      //
      // pOptionsMsr_Fix
      //
      pOptionsMsr_Fix.AutoSize = true;
      pOptionsMsr_Fix.ImeMode = ImeMode.NoControl;
      pOptionsMsr_Fix.Location = new Point(27, 66);
      pOptionsMsr_Fix.Name = "pOptionsMsr_Fix";
      pOptionsMsr_Fix.Size = new Size(177, 17);
      pOptionsMsr_Fix.TabIndex = 2;
      pOptionsMsr_Fix.Text = " Fi&x computed columns problem ";
      pOptionsMsr_Fix.UseVisualStyleBackColor = true;
      //
      // pOptionsMsr_lSearchTip
      //
      pOptionsMsr_lSearchTip.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pOptionsMsr_lSearchTip.ImeMode = ImeMode.NoControl;
      pOptionsMsr_lSearchTip.Location = new Point(24, 35);
      pOptionsMsr_lSearchTip.Name = "pOptionsMsr_lSearchTip";
      pOptionsMsr_lSearchTip.Size = new Size(475, 28);
      pOptionsMsr_lSearchTip.TabIndex = 1;
      pOptionsMsr_lSearchTip.Text = "Tutti i record eliminati verranno recuperati, ma la velocita del processo di recupero diminuira.";
      //
      // pOptionsMsr_chkSearch
      //
      pOptionsMsr_chkSearch.AutoSize = true;
      pOptionsMsr_chkSearch.ImeMode = ImeMode.NoControl;
      pOptionsMsr_chkSearch.Location = new Point(27, 17);
      pOptionsMsr_chkSearch.Name = "pOptionsMsr_chkSearch";
      pOptionsMsr_chkSearch.Size = new Size(225, 17);
      pOptionsMsr_chkSearch.TabIndex = 0;
      pOptionsMsr_chkSearch.Text = "Cerca i record eli&minati";
      pOptionsMsr_chkSearch.UseVisualStyleBackColor = true;
      //
      // label5
      //
      label5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      label5.AutoSize = true;
      label5.ImeMode = ImeMode.NoControl;
      label5.Location = new Point(-36, 224);
      label5.Name = "label5";
      label5.Size = new Size(0, 13);
      label5.TabIndex = 211;
      //
      // pLicense
      //
      pLicense.Location = new Point(1130, 4);
      pLicense.Name = "pLicense";
      pLicense.Size = new Size(87, 196);
      pLicense.TabIndex = 213;
      //
      // pReport_cntxMenu
      //
      pReport_cntxMenu.Name = "pReport_cntxMenu";
      pReport_cntxMenu.Size = new Size(108, 92);
      //
      // cutToolStripMenuItem
      //
      cutToolStripMenuItem.Enabled = false;
      cutToolStripMenuItem.Name = "cutToolStripMenuItem";
      cutToolStripMenuItem.Size = new Size(107, 22);
      cutToolStripMenuItem.Text = "Cu&t";
      //
      // copyToolStripMenuItem
      //
      copyToolStripMenuItem.Name = "copyToolStripMenuItem";
      copyToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.C)));
      copyToolStripMenuItem.ShowShortcutKeys = false;
      copyToolStripMenuItem.Size = new Size(107, 22);
      copyToolStripMenuItem.Text = "&Copy";
      //
      // pasteToolStripMenuItem
      //
      pasteToolStripMenuItem.Enabled = false;
      pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
      pasteToolStripMenuItem.Size = new Size(107, 22);
      pasteToolStripMenuItem.Text = "&Paste";
      //
      // deleteToolStripMenuItem
      //
      deleteToolStripMenuItem.Enabled = false;
      deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
      deleteToolStripMenuItem.Size = new Size(107, 22);
      deleteToolStripMenuItem.Text = "&Delete";
      //
      // pOptionsOlr
      //
      pOptionsOlr.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pOptionsOlr.BackColor = SystemColors.Control;
      pOptionsOlr.Location = new Point(22, 1524);
      pOptionsOlr.Name = "pOptionsOlr";
      pOptionsOlr.Size = new Size(512, 249);
      pOptionsOlr.TabIndex = 214;
      //
      // pOptionsOlr_gbOptions
      //
      pOptionsOlr_gbOptions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
      pOptionsOlr_gbOptions.Location = new Point(7, 3);
      pOptionsOlr_gbOptions.Name = "pOptionsOlr_gbOptions";
      pOptionsOlr_gbOptions.Size = new Size(286, 242);
      pOptionsOlr_gbOptions.TabIndex = 0;
      pOptionsOlr_gbOptions.TabStop = false;
      pOptionsOlr_gbOptions.Text = "Options";
      //
      // pOptionsOlr_MaxMessage
      //
      pOptionsOlr_MaxMessage.AutoSize = true;
      pOptionsOlr_MaxMessage.ImeMode = ImeMode.NoControl;
      pOptionsOlr_MaxMessage.Location = new Point(5, 19);
      pOptionsOlr_MaxMessage.Name = "pOptionsOlr_MaxMessage";
      pOptionsOlr_MaxMessage.Size = new Size(209, 13);
      pOptionsOlr_MaxMessage.TabIndex = 2;
      pOptionsOlr_MaxMessage.Text = "&Messaggio quantitativo massimo per Folder";
      //
      // pOptionsOlr_tMaxMessage
      //
      pOptionsOlr_tMaxMessage.Location = new Point(216, 16);
      pOptionsOlr_tMaxMessage.Name = "pOptionsOlr_tMaxMessage";
      pOptionsOlr_tMaxMessage.Size = new Size(64, 20);
      pOptionsOlr_tMaxMessage.TabIndex = 3;
      pOptionsOlr_tMaxMessage.Text = "15000";
      //
      // label6
      //
      label6.AutoSize = true;
      label6.ImeMode = ImeMode.NoControl;
      label6.Location = new Point(299, 3);
      label6.Name = "label6";
      label6.Size = new Size(125, 13);
      label6.TabIndex = 2;
      label6.Text = "&Selezionate le cartelle da";
      //
      // pAdditionalMr
      //
      pAdditionalMr.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pAdditionalMr.AutoScroll = true;
      pAdditionalMr.BackColor = SystemColors.Control;
      pAdditionalMr.Location = new Point(572, 805);
      pAdditionalMr.Name = "pAdditionalMr";
      pAdditionalMr.Size = new Size(550, 213);
      pAdditionalMr.TabIndex = 215;
      //
      // pAdditionalMr_tPassword
      //
      pAdditionalMr_tPassword.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pAdditionalMr_tPassword.Location = new Point(16, 151);
      pAdditionalMr_tPassword.Name = "pAdditionalMr_tPassword";
      pAdditionalMr_tPassword.PasswordChar = '*';
      pAdditionalMr_tPassword.Size = new Size(514, 20);
      pAdditionalMr_tPassword.TabIndex = 5;
      pAdditionalMr_tPassword.UseSystemPasswordChar = true;
      //
      // label13
      //
      label13.AutoSize = true;
      label13.ImeMode = ImeMode.NoControl;
      label13.Location = new Point(13, 135);
      label13.Name = "label13";
      label13.Size = new Size(120, 13);
      label13.TabIndex = 4;
      label13.Text = "Pass&word per il modello:";
      //
      // pAdditionalMr_tEmail
      //
      pAdditionalMr_tEmail.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pAdditionalMr_tEmail.Location = new Point(16, 91);
      pAdditionalMr_tEmail.Name = "pAdditionalMr_tEmail";
      pAdditionalMr_tEmail.ReadOnly = true;
      pAdditionalMr_tEmail.Size = new Size(514, 20);
      pAdditionalMr_tEmail.TabIndex = 7;
      //
      // label12
      //
      label12.AutoSize = true;
      label12.ImeMode = ImeMode.NoControl;
      label12.Location = new Point(13, 73);
      label12.Name = "label12";
      label12.Size = new Size(38, 13);
      label12.TabIndex = 6;
      label12.Text = "E-&mail:";
      //
      // pAdditionalMr_bBrowse
      //
      pAdditionalMr_bBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      pAdditionalMr_bBrowse.ImeMode = ImeMode.NoControl;
      pAdditionalMr_bBrowse.Location = new Point(455, 32);
      pAdditionalMr_bBrowse.Name = "pAdditionalMr_bBrowse";
      pAdditionalMr_bBrowse.Size = new Size(75, 23);
      pAdditionalMr_bBrowse.TabIndex = 3;
      pAdditionalMr_bBrowse.Text = "&Browse...";
      pAdditionalMr_bBrowse.UseVisualStyleBackColor = true;
      //
      // pAdditionalMr_tTemplate
      //
      pAdditionalMr_tTemplate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pAdditionalMr_tTemplate.Location = new Point(16, 34);
      pAdditionalMr_tTemplate.Name = "pAdditionalMr_tTemplate";
      pAdditionalMr_tTemplate.ReadOnly = true;
      pAdditionalMr_tTemplate.Size = new Size(433, 20);
      pAdditionalMr_tTemplate.TabIndex = 2;
      //
      // label8
      //
      label8.AutoSize = true;
      label8.ImeMode = ImeMode.NoControl;
      label8.Location = new Point(13, 16);
      label8.Name = "label8";
      label8.Size = new Size(87, 13);
      label8.TabIndex = 1;
      label8.Text = "&Template del file:";
      //
      // pAdditionalSpr
      //
      pAdditionalSpr.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pAdditionalSpr.AutoScroll = true;
      pAdditionalSpr.BackColor = SystemColors.Control;
      pAdditionalSpr.Location = new Point(572, 1046);
      pAdditionalSpr.Name = "pAdditionalSpr";
      pAdditionalSpr.Size = new Size(550, 187);
      pAdditionalSpr.TabIndex = 216;
      //
      // groupBox2
      //
      groupBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      groupBox2.Location = new Point(7, 6);
      groupBox2.Name = "groupBox2";
      groupBox2.Size = new Size(535, 168);
      groupBox2.TabIndex = 0;
      groupBox2.TabStop = false;
      groupBox2.Text = "Web Server Extensions directory";
      //
      // label7
      //
      label7.AutoSize = true;
      label7.ImeMode = ImeMode.NoControl;
      label7.Location = new Point(8, 99);
      label7.Name = "label7";
      label7.Size = new Size(0, 13);
      label7.TabIndex = 5;
      //
      // pAdditionalSpr_bBrowseServer
      //
      pAdditionalSpr_bBrowseServer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      pAdditionalSpr_bBrowseServer.ImeMode = ImeMode.NoControl;
      pAdditionalSpr_bBrowseServer.Location = new Point(452, 20);
      pAdditionalSpr_bBrowseServer.Name = "pAdditionalSpr_bBrowseServer";
      pAdditionalSpr_bBrowseServer.Size = new Size(75, 23);
      pAdditionalSpr_bBrowseServer.TabIndex = 4;
      pAdditionalSpr_bBrowseServer.Text = "&Browse...";
      pAdditionalSpr_bBrowseServer.UseVisualStyleBackColor = true;
      //
      // pAdditionalSpr_tServerPath
      //
      pAdditionalSpr_tServerPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pAdditionalSpr_tServerPath.Location = new Point(10, 22);
      pAdditionalSpr_tServerPath.Name = "pAdditionalSpr_tServerPath";
      pAdditionalSpr_tServerPath.ReadOnly = true;
      pAdditionalSpr_tServerPath.Size = new Size(437, 20);
      pAdditionalSpr_tServerPath.TabIndex = 3;
      //
      // label16
      //
      label16.AutoSize = true;
      label16.ImeMode = ImeMode.NoControl;
      label16.Location = new Point(7, 77);
      label16.Name = "label16";
      label16.Size = new Size(215, 13);
      label16.TabIndex = 2;
      label16.Text = "Controllare Aiuto per informazioni dettagliate.";
      //
      // label15
      //
      label15.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      label15.ImeMode = ImeMode.NoControl;
      label15.Location = new Point(7, 106);
      label15.Name = "label15";
      label15.Size = new Size(518, 56);
      label15.TabIndex = 1;
      label15.Text = resources.GetString("label15.Text");
      label15.Visible = false;
      //
      // label14
      //
      label14.AutoSize = true;
      label14.ImeMode = ImeMode.NoControl;
      label14.Location = new Point(7, 62);
      label14.Name = "label14";
      label14.Size = new Size(434, 13);
      label14.TabIndex = 0;
      label14.Text = "Registro percorso predefinito non contiene link a file di SharePoint Web Server Extensions.";

      //
      // pOptionsOlr_ilStates
      //
      pOptionsOlr_ilStates.ImageStream = ((ImageListStreamer)(resources.GetObject("pOptionsOlr_ilStates.ImageStream")));
      pOptionsOlr_ilStates.TransparentColor = Color.Transparent;
      pOptionsOlr_ilStates.Images.SetKeyName(0, "defCheck0.ico");
      pOptionsOlr_ilStates.Images.SetKeyName(1, "defCheck1.ico");
      pOptionsOlr_ilStates.Images.SetKeyName(2, "defCheck2.ico");

      //
      // pOptionsOra
      //
      pOptionsOra.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pOptionsOra.AutoScroll = true;
      pOptionsOra.BackColor = SystemColors.Control;
      pOptionsOra.Location = new Point(572, 1252);
      pOptionsOra.Name = "pOptionsOra";
      pOptionsOra.Size = new Size(550, 238);
      pOptionsOra.TabIndex = 217;
      //
      // label19
      //
      label19.AutoSize = true;
      label19.ImeMode = ImeMode.NoControl;
      label19.Location = new Point(-4, 222);
      label19.Name = "label19";
      label19.Size = new Size(10, 13);
      label19.TabIndex = 15;
      label19.Text = " ";
      //
      // pOptionsOra_lBytes
      //
      pOptionsOra_lBytes.AutoSize = true;
      pOptionsOra_lBytes.ImeMode = ImeMode.NoControl;
      pOptionsOra_lBytes.Location = new Point(339, 216);
      pOptionsOra_lBytes.Name = "pOptionsOra_lBytes";
      pOptionsOra_lBytes.Size = new Size(32, 13);
      pOptionsOra_lBytes.TabIndex = 14;
      pOptionsOra_lBytes.Text = "bytes";
      //
      // pOptionsOra_tMaxSize
      //
      pOptionsOra_tMaxSize.Location = new Point(254, 213);
      pOptionsOra_tMaxSize.Name = "pOptionsOra_tMaxSize";
      pOptionsOra_tMaxSize.Size = new Size(79, 20);
      pOptionsOra_tMaxSize.TabIndex = 13;
      pOptionsOra_tMaxSize.Text = "0";
      //
      // pOptionsOra_lMaxSize
      //
      pOptionsOra_lMaxSize.AutoSize = true;
      pOptionsOra_lMaxSize.ImeMode = ImeMode.NoControl;
      pOptionsOra_lMaxSize.Location = new Point(38, 216);
      pOptionsOra_lMaxSize.Name = "pOptionsOra_lMaxSize";
      pOptionsOra_lMaxSize.Size = new Size(210, 13);
      pOptionsOra_lMaxSize.TabIndex = 12;
      pOptionsOra_lMaxSize.Text = "Dimensione &massima di una parte file vuoto";
      //
      // pOptionsOra_chkHalt
      //
      pOptionsOra_chkHalt.AutoSize = true;
      pOptionsOra_chkHalt.ImeMode = ImeMode.NoControl;
      pOptionsOra_chkHalt.Location = new Point(23, 196);
      pOptionsOra_chkHalt.Name = "pOptionsOra_chkHalt";
      pOptionsOra_chkHalt.Size = new Size(304, 17);
      pOptionsOra_chkHalt.TabIndex = 11;
      pOptionsOra_chkHalt.Text = "Fermare il ripristino se l'inizio del file so&rgente e danneggiato";
      pOptionsOra_chkHalt.UseVisualStyleBackColor = true;
      //
      // pOptionsOra_cbDataFilesExtansion
      //
      pOptionsOra_cbDataFilesExtansion.FormattingEnabled = true;
      pOptionsOra_cbDataFilesExtansion.Location = new Point(254, 172);
      pOptionsOra_cbDataFilesExtansion.Name = "pOptionsOra_cbDataFilesExtansion";
      pOptionsOra_cbDataFilesExtansion.Size = new Size(138, 21);
      pOptionsOra_cbDataFilesExtansion.TabIndex = 10;
      pOptionsOra_cbDataFilesExtansion.Text = "*";
      //
      // pOptionsOra_lExtansions
      //
      pOptionsOra_lExtansions.AutoSize = true;
      pOptionsOra_lExtansions.ImeMode = ImeMode.NoControl;
      pOptionsOra_lExtansions.Location = new Point(20, 175);
      pOptionsOra_lExtansions.Name = "pOptionsOra_lExtansions";
      pOptionsOra_lExtansions.Size = new Size(228, 13);
      pOptionsOra_lExtansions.TabIndex = 9;
      pOptionsOra_lExtansions.Text = "R&ecuperare solo i file con estensione seguente";
      //
      // groupBox4
      //
      groupBox4.Location = new Point(280, 38);
      groupBox4.Name = "groupBox4";
      groupBox4.Size = new Size(243, 126);
      groupBox4.TabIndex = 8;
      groupBox4.TabStop = false;
      groupBox4.Text = "Fix data";
      //
      // panel1
      //
      panel1.Location = new Point(14, 59);
      panel1.Name = "panel1";
      panel1.Size = new Size(175, 58);
      panel1.TabIndex = 4;
      //
      // pOptionsOra_rOnlyTable
      //
      pOptionsOra_rOnlyTable.AutoSize = true;
      pOptionsOra_rOnlyTable.Enabled = false;
      pOptionsOra_rOnlyTable.ImeMode = ImeMode.NoControl;
      pOptionsOra_rOnlyTable.Location = new Point(20, 23);
      pOptionsOra_rOnlyTable.Name = "pOptionsOra_rOnlyTable";
      pOptionsOra_rOnlyTable.Size = new Size(147, 17);
      pOptionsOra_rOnlyTable.TabIndex = 9;
      pOptionsOra_rOnlyTable.Text = "&Table space of source file";
      pOptionsOra_rOnlyTable.UseVisualStyleBackColor = true;
      //
      // pOptionsOra_rOnlySource
      //
      pOptionsOra_rOnlySource.AutoSize = true;
      pOptionsOra_rOnlySource.Checked = true;
      pOptionsOra_rOnlySource.Enabled = false;
      pOptionsOra_rOnlySource.ImeMode = ImeMode.NoControl;
      pOptionsOra_rOnlySource.Location = new Point(20, 3);
      pOptionsOra_rOnlySource.Name = "pOptionsOra_rOnlySource";
      pOptionsOra_rOnlySource.Size = new Size(75, 17);
      pOptionsOra_rOnlySource.TabIndex = 8;
      pOptionsOra_rOnlySource.TabStop = true;
      pOptionsOra_rOnlySource.Text = "S&ource file";
      pOptionsOra_rOnlySource.UseVisualStyleBackColor = true;
      //
      // pOptionsOra_rOnly
      //
      pOptionsOra_rOnly.AutoSize = true;
      pOptionsOra_rOnly.ImeMode = ImeMode.NoControl;
      pOptionsOra_rOnly.Location = new Point(14, 42);
      pOptionsOra_rOnly.Name = "pOptionsOra_rOnly";
      pOptionsOra_rOnly.Size = new Size(69, 17);
      pOptionsOra_rOnly.TabIndex = 7;
      pOptionsOra_rOnly.Text = "Onl&y from";
      pOptionsOra_rOnly.UseVisualStyleBackColor = true;
      //
      // pOptionsOra_rFromAll
      //
      pOptionsOra_rFromAll.AutoSize = true;
      pOptionsOra_rFromAll.Checked = true;
      pOptionsOra_rFromAll.ImeMode = ImeMode.NoControl;
      pOptionsOra_rFromAll.Location = new Point(14, 19);
      pOptionsOra_rFromAll.Name = "pOptionsOra_rFromAll";
      pOptionsOra_rFromAll.Size = new Size(108, 17);
      pOptionsOra_rFromAll.TabIndex = 6;
      pOptionsOra_rFromAll.TabStop = true;
      pOptionsOra_rFromAll.Text = "From &all database";
      pOptionsOra_rFromAll.UseVisualStyleBackColor = true;
      //
      // groupBox3
      //
      groupBox3.Location = new Point(22, 38);
      groupBox3.Name = "groupBox3";
      groupBox3.Size = new Size(245, 126);
      groupBox3.TabIndex = 7;
      groupBox3.TabStop = false;
      groupBox3.Text = "Recovery options";
      //
      // pOptionsOra_chkFixDamaged
      //
      pOptionsOra_chkFixDamaged.AutoSize = true;
      pOptionsOra_chkFixDamaged.ImeMode = ImeMode.NoControl;
      pOptionsOra_chkFixDamaged.Location = new Point(11, 103);
      pOptionsOra_chkFixDamaged.Name = "pOptionsOra_chkFixDamaged";
      pOptionsOra_chkFixDamaged.Size = new Size(124, 17);
      pOptionsOra_chkFixDamaged.TabIndex = 5;
      pOptionsOra_chkFixDamaged.Text = "Fix da&maged records";
      pOptionsOra_chkFixDamaged.UseVisualStyleBackColor = true;
      pOptionsOra_chkFixDamaged.Visible = false;
      //
      // pOptionsOra_chkFixDeleted
      //
      pOptionsOra_chkFixDeleted.AutoSize = true;
      pOptionsOra_chkFixDeleted.ImeMode = ImeMode.NoControl;
      pOptionsOra_chkFixDeleted.Location = new Point(11, 20);
      pOptionsOra_chkFixDeleted.Name = "pOptionsOra_chkFixDeleted";
      pOptionsOra_chkFixDeleted.Size = new Size(191, 17);
      pOptionsOra_chkFixDeleted.TabIndex = 4;
      pOptionsOra_chkFixDeleted.Text = "Corre&ggi i record eliminati";
      pOptionsOra_chkFixDeleted.UseVisualStyleBackColor = true;
      //
      // pOptionsOra_chkSearchLost
      //
      pOptionsOra_chkSearchLost.AutoSize = true;
      pOptionsOra_chkSearchLost.ImeMode = ImeMode.NoControl;
      pOptionsOra_chkSearchLost.Location = new Point(11, 83);
      pOptionsOra_chkSearchLost.Name = "pOptionsOra_chkSearchLost";
      pOptionsOra_chkSearchLost.Size = new Size(132, 17);
      pOptionsOra_chkSearchLost.TabIndex = 3;
      pOptionsOra_chkSearchLost.Text = "Search for &lost records";
      pOptionsOra_chkSearchLost.UseVisualStyleBackColor = true;
      pOptionsOra_chkSearchLost.Visible = false;
      //
      // pOptionsOra_chkSearchDamaged
      //
      pOptionsOra_chkSearchDamaged.AutoSize = true;
      pOptionsOra_chkSearchDamaged.ImeMode = ImeMode.NoControl;
      pOptionsOra_chkSearchDamaged.Location = new Point(11, 62);
      pOptionsOra_chkSearchDamaged.Name = "pOptionsOra_chkSearchDamaged";
      pOptionsOra_chkSearchDamaged.Size = new Size(146, 17);
      pOptionsOra_chkSearchDamaged.TabIndex = 2;
      pOptionsOra_chkSearchDamaged.Text = "Search for &damaged data";
      pOptionsOra_chkSearchDamaged.UseVisualStyleBackColor = true;
      pOptionsOra_chkSearchDamaged.Visible = false;
      //
      // pOptionsOra_chkSearchMissed
      //
      pOptionsOra_chkSearchMissed.AutoSize = true;
      pOptionsOra_chkSearchMissed.ImeMode = ImeMode.NoControl;
      pOptionsOra_chkSearchMissed.Location = new Point(11, 41);
      pOptionsOra_chkSearchMissed.Name = "pOptionsOra_chkSearchMissed";
      pOptionsOra_chkSearchMissed.Size = new Size(165, 17);
      pOptionsOra_chkSearchMissed.TabIndex = 1;
      pOptionsOra_chkSearchMissed.Text = "Search for m&issed LOBs parts";
      pOptionsOra_chkSearchMissed.UseVisualStyleBackColor = true;
      pOptionsOra_chkSearchMissed.Visible = false;
      //
      // pOptionsOra_bBrowse
      //
      pOptionsOra_bBrowse.ImeMode = ImeMode.NoControl;
      pOptionsOra_bBrowse.Location = new Point(448, 9);
      pOptionsOra_bBrowse.Name = "pOptionsOra_bBrowse";
      pOptionsOra_bBrowse.Size = new Size(75, 23);
      pOptionsOra_bBrowse.TabIndex = 0;
      pOptionsOra_bBrowse.Text = "&Browse...";
      pOptionsOra_bBrowse.UseVisualStyleBackColor = true;
      //
      // pOptionsOra_tLobspath
      //
      pOptionsOra_tLobspath.Location = new Point(89, 12);
      pOptionsOra_tLobspath.Name = "pOptionsOra_tLobspath";
      pOptionsOra_tLobspath.ReadOnly = true;
      pOptionsOra_tLobspath.Size = new Size(353, 20);
      pOptionsOra_tLobspath.TabIndex = 1;
      //
      // pOptionsOra_lLobspath
      //
      pOptionsOra_lLobspath.AutoSize = true;
      pOptionsOra_lLobspath.ImeMode = ImeMode.NoControl;
      pOptionsOra_lLobspath.Location = new Point(25, 15);
      pOptionsOra_lLobspath.Name = "pOptionsOra_lLobspath";
      pOptionsOra_lLobspath.Size = new Size(59, 13);
      pOptionsOra_lLobspath.TabIndex = 0;
      pOptionsOra_lLobspath.Text = "LOB uscita";
      //
      // pAdditionalAdr
      //
      pAdditionalAdr.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pAdditionalAdr.BackColor = SystemColors.Control;
      pAdditionalAdr.Location = new Point(572, 1524);
      pAdditionalAdr.Name = "pAdditionalAdr";
      pAdditionalAdr.Size = new Size(512, 249);
      pAdditionalAdr.TabIndex = 218;
      //
      // pAdditionalAdr_lWarningDesc
      //
      pAdditionalAdr_lWarningDesc.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
      pAdditionalAdr_lWarningDesc.ImeMode = ImeMode.NoControl;
      pAdditionalAdr_lWarningDesc.Location = new Point(14, 210);
      pAdditionalAdr_lWarningDesc.Name = "pAdditionalAdr_lWarningDesc";
      pAdditionalAdr_lWarningDesc.Size = new Size(468, 35);
      pAdditionalAdr_lWarningDesc.TabIndex = 9;
      pAdditionalAdr_lWarningDesc.Text = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx (orcmn load)";
      pAdditionalAdr_lWarningDesc.Visible = false;
      //
      // pAdditionalAdr_lWarning
      //
      pAdditionalAdr_lWarning.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      pAdditionalAdr_lWarning.AutoSize = true;
      pAdditionalAdr_lWarning.ImeMode = ImeMode.NoControl;
      pAdditionalAdr_lWarning.Location = new Point(14, 192);
      pAdditionalAdr_lWarning.Name = "pAdditionalAdr_lWarning";
      pAdditionalAdr_lWarning.Size = new Size(60, 13);
      pAdditionalAdr_lWarning.TabIndex = 8;
      pAdditionalAdr_lWarning.Text = "Attenzione:";
      pAdditionalAdr_lWarning.Visible = false;
      //
      // pAdditionalAdr_bCheck
      //
      pAdditionalAdr_bCheck.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      pAdditionalAdr_bCheck.ImeMode = ImeMode.NoControl;
      pAdditionalAdr_bCheck.Location = new Point(421, 155);
      pAdditionalAdr_bCheck.Name = "pAdditionalAdr_bCheck";
      pAdditionalAdr_bCheck.Size = new Size(75, 23);
      pAdditionalAdr_bCheck.TabIndex = 2;
      pAdditionalAdr_bCheck.Text = "Chec&k";
      pAdditionalAdr_bCheck.UseVisualStyleBackColor = true;
      //
      // pAdditionalAdr_tPassword
      //
      pAdditionalAdr_tPassword.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pAdditionalAdr_tPassword.Location = new Point(129, 157);
      pAdditionalAdr_tPassword.Name = "pAdditionalAdr_tPassword";
      pAdditionalAdr_tPassword.Size = new Size(270, 20);
      pAdditionalAdr_tPassword.TabIndex = 1;
      pAdditionalAdr_tPassword.UseSystemPasswordChar = true;
      //
      // pAdditionalAdr_lPassword
      //
      pAdditionalAdr_lPassword.AutoSize = true;
      pAdditionalAdr_lPassword.ImeMode = ImeMode.NoControl;
      pAdditionalAdr_lPassword.Location = new Point(67, 157);
      pAdditionalAdr_lPassword.Name = "pAdditionalAdr_lPassword";
      pAdditionalAdr_lPassword.Size = new Size(56, 13);
      pAdditionalAdr_lPassword.TabIndex = 5;
      pAdditionalAdr_lPassword.Text = "Pass&word:";
      //
      // pAdditionalAdr_tAccount
      //
      pAdditionalAdr_tAccount.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      pAdditionalAdr_tAccount.Location = new Point(129, 127);
      pAdditionalAdr_tAccount.Name = "pAdditionalAdr_tAccount";
      pAdditionalAdr_tAccount.ReadOnly = true;
      pAdditionalAdr_tAccount.Size = new Size(270, 20);
      pAdditionalAdr_tAccount.TabIndex = 0;
      //
      // pAdditionalAdr_lAccount
      //
      pAdditionalAdr_lAccount.AutoSize = true;
      pAdditionalAdr_lAccount.ImeMode = ImeMode.NoControl;
      pAdditionalAdr_lAccount.Location = new Point(43, 127);
      pAdditionalAdr_lAccount.Name = "pAdditionalAdr_lAccount";
      pAdditionalAdr_lAccount.Size = new Size(80, 13);
      pAdditionalAdr_lAccount.TabIndex = 3;
      pAdditionalAdr_lAccount.Text = "Nome &account:";
      //
      // pAdditionalAdr_lPlease
      //
      pAdditionalAdr_lPlease.AutoSize = true;
      pAdditionalAdr_lPlease.ImeMode = ImeMode.NoControl;
      pAdditionalAdr_lPlease.Location = new Point(14, 99);
      pAdditionalAdr_lPlease.Name = "pAdditionalAdr_lPlease";
      pAdditionalAdr_lPlease.Size = new Size(354, 13);
      pAdditionalAdr_lPlease.TabIndex = 2;
      pAdditionalAdr_lPlease.Text = "Si prega di inserire la password per l'account di amministratore necessarie:";
      //
      // pAdditionalAdr_lObjects
      //
      pAdditionalAdr_lObjects.AutoSize = true;
      pAdditionalAdr_lObjects.ImeMode = ImeMode.NoControl;
      pAdditionalAdr_lObjects.Location = new Point(14, 42);
      pAdditionalAdr_lObjects.Name = "pAdditionalAdr_lObjects";
      pAdditionalAdr_lObjects.Size = new Size(297, 13);
      pAdditionalAdr_lObjects.TabIndex = 1;
      pAdditionalAdr_lObjects.Text = "Recovered Active Directory gli oggetti verra creato sul server.";
      //
      // pAdditionalAdr_lDomain
      //
      pAdditionalAdr_lDomain.AutoSize = true;
      pAdditionalAdr_lDomain.ImeMode = ImeMode.NoControl;
      pAdditionalAdr_lDomain.Location = new Point(14, 22);
      pAdditionalAdr_lDomain.Name = "pAdditionalAdr_lDomain";
      pAdditionalAdr_lDomain.Size = new Size(414, 13);
      pAdditionalAdr_lDomain.TabIndex = 0;
      pAdditionalAdr_lDomain.Text = "Controller di dominio con autorizzazioni di amministratore e tenuto a eseguire il ripristino.";
      //
      // wMessages
      //
      wMessages.IsWebBrowserContextMenuEnabled = false;
      wMessages.Location = new Point(24, 102);
      wMessages.MinimumSize = new Size(20, 20);
      wMessages.Name = "wMessages";
      wMessages.ScriptErrorsSuppressed = true;
      wMessages.ScrollBarsEnabled = false;
      wMessages.Size = new Size(512, 58);
      wMessages.TabIndex = 1000;
      wMessages.TabStop = false;
      wMessages.WebBrowserShortcutsEnabled = false;

      //
      //wHeader
      //
      wHeader.IsWebBrowserContextMenuEnabled = false;
      wHeader.Location = new Point(24, 40);
      wHeader.MinimumSize = new Size(20, 20);
      wHeader.Name = "wHeader";
      wHeader.ScriptErrorsSuppressed = true;
      wHeader.ScrollBarsEnabled = false;
      wHeader.Size = new Size(512, 56);
      wHeader.TabIndex = 1001;
      wHeader.TabStop = false;

      //
      // pOptionsUol
      //
      pOptionsUol.Location = new Point(22, 1803);
      pOptionsUol.Name = "pOptionsUol";
      pOptionsUol.Size = new Size(512, 250);
      pOptionsUol.TabIndex = 219;
      //
      // pOptionsUol_lItems
      //
      pOptionsUol_lItems.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pOptionsUol_lItems.CheckBoxes = true;
      pOptionsUol_lItems.FullRowSelect = true;
      pOptionsUol_lItems.GridLines = true;
      pOptionsUol_lItems.Location = new Point(15, 3);
      pOptionsUol_lItems.Name = "pOptionsUol_lItems";
      pOptionsUol_lItems.Size = new Size(480, 244);
      pOptionsUol_lItems.SmallImageList = pOptionsUol_ilType;
      pOptionsUol_lItems.TabIndex = 2;
      pOptionsUol_lItems.UseCompatibleStateImageBehavior = false;
      pOptionsUol_lItems.View = View.Details;
      //
      // ItemType
      //
      ItemType.Text = "Type";
      ItemType.Width = 80;
      //
      // Subject
      //
      Subject.Text = "Subject";
      Subject.Width = 180;
      //
      // From
      //
      From.Text = "From";
      From.Width = 100;
      //
      // To
      //
      To.Text = "To";
      To.Width = 100;
      //
      // ItemDate
      //
      ItemDate.Text = "Date";
      ItemDate.Width = 100;
      //
      // pOptionsUol_ilType
      //
      pOptionsUol_ilType.ImageStream = ((ImageListStreamer)(resources.GetObject("pOptionsUol_ilType.ImageStream")));
      pOptionsUol_ilType.TransparentColor = Color.Transparent;
      pOptionsUol_ilType.Images.SetKeyName(0, "empty16x16.png");
      pOptionsUol_ilType.Images.SetKeyName(1, "eps_closedHS.png");
      pOptionsUol_ilType.Images.SetKeyName(2, "109_AllAnnotations_Default_16x16_72.png");


      //
      // ilIcons
      //
      ilIcons.ImageStream = ((ImageListStreamer)(resources.GetObject("ilIcons.ImageStream")));
      ilIcons.TransparentColor = Color.Transparent;
      ilIcons.Images.SetKeyName(0, "adr.ico");
      ilIcons.Images.SetKeyName(1, "ar.ico");
      ilIcons.Images.SetKeyName(2, "bkr.ico");
      ilIcons.Images.SetKeyName(3, "btr.ico");
      ilIcons.Images.SetKeyName(4, "dbf.ico");
      ilIcons.Images.SetKeyName(5, "er.ico");
      ilIcons.Images.SetKeyName(6, "esr.ico");
      ilIcons.Images.SetKeyName(7, "favicon.ico");
      ilIcons.Images.SetKeyName(8, "fmr.ico");
      ilIcons.Images.SetKeyName(9, "fru.ico");
      ilIcons.Images.SetKeyName(10, "ibr.ico");
      ilIcons.Images.SetKeyName(11, "lnr.ico");
      ilIcons.Images.SetKeyName(12, "mhc.ico");
      ilIcons.Images.SetKeyName(13, "mhd.ico");
      ilIcons.Images.SetKeyName(14, "mhf.ico");
      ilIcons.Images.SetKeyName(15, "mhi.ico");
      ilIcons.Images.SetKeyName(16, "mhr.ico");
      ilIcons.Images.SetKeyName(17, "mhv.ico");
      ilIcons.Images.SetKeyName(18, "mr.ico");
      ilIcons.Images.SetKeyName(19, "msr.ico");
      ilIcons.Images.SetKeyName(20, "myr.ico");
      ilIcons.Images.SetKeyName(21, "oer.ico");
      ilIcons.Images.SetKeyName(22, "olr.ico");
      ilIcons.Images.SetKeyName(23, "onr.ico");
      ilIcons.Images.SetKeyName(24, "ooc.ico");
      ilIcons.Images.SetKeyName(25, "oow.ico");
      ilIcons.Images.SetKeyName(26, "ora.ico");
      ilIcons.Images.SetKeyName(27, "pbr.ico");
      ilIcons.Images.SetKeyName(28, "pdf.ico");
      ilIcons.Images.SetKeyName(29, "pgr.ico");
      ilIcons.Images.SetKeyName(30, "phr.ico");
      ilIcons.Images.SetKeyName(31, "pir.ico");
      ilIcons.Images.SetKeyName(32, "ppr.ico");
      ilIcons.Images.SetKeyName(33, "prr.ico");
      ilIcons.Images.SetKeyName(34, "prs.ico");
      ilIcons.Images.SetKeyName(35, "psr.ico");
      ilIcons.Images.SetKeyName(36, "pxr.ico");
      ilIcons.Images.SetKeyName(37, "qbr.ico");
      ilIcons.Images.SetKeyName(38, "reg.ico");
      ilIcons.Images.SetKeyName(39, "sar.ico");
      ilIcons.Images.SetKeyName(40, "sbr.ico");
      ilIcons.Images.SetKeyName(41, "spr.ico");
      ilIcons.Images.SetKeyName(42, "uol.ico");
      ilIcons.Images.SetKeyName(43, "wkd.ico");
      ilIcons.Images.SetKeyName(44, "wkw.ico");
      ilIcons.Images.SetKeyName(45, "wpr.ico");
      ilIcons.Images.SetKeyName(46, "wr.ico");
      ilIcons.Images.SetKeyName(47, "xr.ico");
      ilIcons.Images.SetKeyName(48, "zr.ico");

      //
      // pOptionsOlr_tvFolders
      //
      pOptionsOlr_tvFolders.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      pOptionsOlr_tvFolders.Location = new Point(302, 19);
      pOptionsOlr_tvFolders.Name = "pOptionsOlr_tvFolders";
      pOptionsOlr_tvFolders.Size = new Size(193, 225);
      pOptionsOlr_tvFolders.TabIndex = 4;
    }

    #endregion
  }
}
