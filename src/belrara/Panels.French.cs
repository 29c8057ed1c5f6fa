/*
 * Sets the position, size, anchoring, captions and starting state of every wizard panel and its
 * child controls on the Panels user control, one property at a time, with no branching and no
 * return value. Every statement dereferences a field, so each panel, button, grid column, menu
 * item and image list must already be constructed before InitializeComponentFrench runs, or the
 * first access throws NullReferenceException. The method only assigns properties: it adds no
 * control to a container and hooks no event. One long caption and three image lists come from the
 * Panels resource set. All other values are literals.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Resources;
using Microsoft.Win32;
using System.Text;
using System.Web;
using System.Net.Sockets;
using System.IO.Compression;

namespace belrara
{
	/// <summary>
	///  The User Panels class
	/// </summary>
	/// <seealso cref="System.Windows.Forms.UserControl"/>
	internal partial class Panels : UserControl
	{
		/// <summary>
		/// Walks the panels in a fixed order: file list, save, backup, generic options, footer,
		/// report, the per-format option panels, the additional-input panels, the two browser
		/// views, and the image lists. Each property is written once, and the last write to a
		/// property is the one that sticks. Running the method a second time reapplies the same
		/// literals and reloads the image streams.
		/// </summary>
		private void InitializeComponentFrench()
		{
			// ComponentResourceManager finds the resource set named after the Panels type. It
			// returns entries for the current UI culture and falls back to neutral resources. Only
			// label15's text and the three image-list streams read from it.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Panels));
			// Anchoring on all four sides keeps the panel's distance to each parent edge fixed, so
			// the panel stretches with its parent. For example, a parent that grows 100 px wider
			// and 50 px taller turns the 512x256 panel into 612x306.
			this.pFiles.Anchor = AnchorStyles.Top |AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pFiles.BackColor = SystemColors.Window;
			this.pFiles.Location = new Point(24, 168);
			this.pFiles.Name = "pFiles";
			this.pFiles.Size = new Size(512, 256);
			this.pFiles.TabIndex = 101;

			this.pFiles_bDetect.BackColor = SystemColors.Control;
			// ImeMode.NoControl leaves the input method editor state to the parent, so focusing
			// this button never switches the IME on or off. The many later controls with the same
			// setting behave the same way.
			this.pFiles_bDetect.ImeMode = ImeMode.NoControl;
			// The hidden button's slot runs from x 242 to 337 (242 + 95). That lies between Add
			// folder, which ends at 236 (128 + 108), and Remove files, which starts at 377. Making
			// it visible therefore overlaps neither neighbour.
			this.pFiles_bDetect.Location = new Point(242, 8);
			this.pFiles_bDetect.Name = "pFiles_bDetect";
			this.pFiles_bDetect.Size = new Size(95, 24);
			this.pFiles_bDetect.TabIndex = 7;
			this.pFiles_bDetect.Text = "&Automatische Erkennung";
			// With UseVisualStyleBackColor false, the button paints its own BackColor
			// (SystemColors.Control) instead of the visual-style theme background.
			this.pFiles_bDetect.UseVisualStyleBackColor = false;
			// The button starts hidden. Nothing in this method makes it visible again.
			this.pFiles_bDetect.Visible = false;

			// Top|Right anchoring keeps the button at a fixed distance from its parent's right
			// edge. Its right edge is at 377 + 119 = 496, which is 16 px inside a 512 px parent,
			// and that gap stays 16 px as the parent widens.
			this.pFiles_bRemoveFiles.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pFiles_bRemoveFiles.BackColor = SystemColors.Control;
			this.pFiles_bRemoveFiles.ImeMode = ImeMode.NoControl;
			this.pFiles_bRemoveFiles.Location = new Point(377, 8);
			this.pFiles_bRemoveFiles.Name = "pFiles_bRemoveFiles";
			this.pFiles_bRemoveFiles.Size = new Size(119, 24);
			this.pFiles_bRemoveFiles.TabIndex = 8;
			// The character after & is underlined and Alt plus that letter activates the control.
			// Here "Suppri&mer" answers to Alt+M. The same rule applies to every caption below
			// that contains &.
			this.pFiles_bRemoveFiles.Text = "Suppri&mer les fichiers";
			this.pFiles_bRemoveFiles.UseVisualStyleBackColor = false;
			// Without the trailing blank new-row, Rows.Count equals the number of real rows. If
			// this were left at true, an empty grid would still report one row.
			this.pFiles_dgvFiles.AllowUserToAddRows = false;
			this.pFiles_dgvFiles.AllowUserToResizeRows = false;
			this.pFiles_dgvFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pFiles_dgvFiles.BackgroundColor = SystemColors.Window;
			this.pFiles_dgvFiles.BorderStyle = BorderStyle.Fixed3D;
			// Hiding the row headers removes the selector column at the left, so the data columns
			// get the full grid width.
			this.pFiles_dgvFiles.RowHeadersVisible = false;
			// A cell is read-only when its row or its column is read-only. Rows built from this
			// template therefore stay read-only even in columns that don't set ReadOnly
			// themselves.
			this.pFiles_dgvFiles.RowTemplate.ReadOnly = true;
			// FullRowSelect makes a click on any cell select its whole row, so SelectedRows, not
			// only SelectedCells, reflects what the user picked.
			this.pFiles_dgvFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// Cell tooltips are off, so text cut off in a narrow cell isn't shown on hover.
			this.pFiles_dgvFiles.ShowCellToolTips = false;
			this.pFiles_dgvFiles.Size = new Size(479, 208);
			this.pFiles_dgvFiles.TabIndex = 6;

			// Fill-mode columns in one grid share the leftover width in proportion to FillWeight,
			// and File keeps the default weight of 100. Suppose a grid holds File, four columns at
			// weight 50 and Notes at 100: the weights total 400, so File gets a quarter of the
			// free width. With 320 px free that is 80 px, which its 100 px MinimumWidth raises to
			// 100.
			this.File.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			// In expressions inside Panels, the simple name File binds to this column member, not
			// to System.IO.File. Static file calls in this class must therefore spell out
			// System.IO.File, and likewise System.Type for the Type member.
			this.File.HeaderText = "File";
			this.File.MinimumWidth = 100;
			this.File.Name = "File";
			this.File.ReadOnly = true;

			// This column is the only one here that leaves ReadOnly unset at column level and
			// turns sorting off. Clicking its header never reorders rows. Its 80 px minimum stops
			// the Fill share from shrinking it further.
			this.SetPassword.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.SetPassword.FillWeight = 50F;
			this.SetPassword.HeaderText = "Set Password";
			this.SetPassword.MinimumWidth = 80;
			this.SetPassword.Name = "SetPassword";
			this.SetPassword.SortMode = DataGridViewColumnSortMode.NotSortable;

			// Date, FileSize and Type each carry half of File's fill weight. Date, FileSize and
			// Type set no MinimumWidth, so a narrow grid can squeeze them down to the library
			// default minimum.
			this.Date.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Date.FillWeight = 50F;
			this.Date.HeaderText = "Date";
			this.Date.Name = "Date";
			this.Date.ReadOnly = true;

			this.FileSize.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.FileSize.FillWeight = 50F;
			this.FileSize.HeaderText = "Size";
			this.FileSize.Name = "FileSize";
			this.FileSize.ReadOnly = true;

			this.Type.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Type.FillWeight = 50F;
			this.Type.HeaderText = "Type";
			this.Type.Name = "Type";
			this.Type.ReadOnly = true;

			// Notes has no FillWeight set, so it keeps the default 100 and claims the same share
			// of free width as File. Unlike File, it has no minimum width.
			this.Notes.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Notes.HeaderText = "Notes";
			this.Notes.Name = "Notes";
			this.Notes.ReadOnly = true;

			// With AutoSizeMode None the column doesn't share fill width. It stays at a fixed 160
			// px, which equals its minimum, so the user can widen it but not narrow it. It starts
			// hidden. MaxDropDownItems caps the open list at 16 visible entries before scrolling.
			this.RecoveryProduct.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.RecoveryProduct.FlatStyle = FlatStyle.Flat;
			this.RecoveryProduct.HeaderText = "Recover With";
			this.RecoveryProduct.MaxDropDownItems = 16;
			this.RecoveryProduct.MinimumWidth = 160;
			this.RecoveryProduct.Name = "RecoveryProduct";
			this.RecoveryProduct.Resizable = DataGridViewTriState.True;
			this.RecoveryProduct.SortMode = DataGridViewColumnSortMode.Automatic;
			this.RecoveryProduct.Visible = false;
			this.RecoveryProduct.Width = 160;

			// DisplayStyle Nothing hides the drop-down button, so cells look like plain text until
			// editing starts. The fixed 175 px width again equals the minimum, so resizing can
			// only widen the column.
			this.OutputFormat.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.OutputFormat.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			this.OutputFormat.FlatStyle = FlatStyle.Flat;
			this.OutputFormat.HeaderText = "Recover To";
			this.OutputFormat.MinimumWidth = 175;
			this.OutputFormat.Name = "OutputFormat";
			this.OutputFormat.Width = 175;

			// The menu strip and its Set Password item both start disabled. This method enables
			// neither of them.
			this.pFiles_cntxMenu.Enabled = false;
			this.pFiles_cntxMenu.Name = "pFiles_cntxMenu";
			this.pFiles_cntxMenu.Size = new Size(144, 26);

			this.toolStripMenuItemSetPassword.Enabled = false;
			this.toolStripMenuItemSetPassword.Name = "toolStripMenuItemSetPassword";
			this.toolStripMenuItemSetPassword.Size = new Size(143, 22);
			this.toolStripMenuItemSetPassword.Text = "Set Password";
			// Add files spans 16..122 and Add folder spans 128..236, leaving a 6 px gap. Their
			// TabIndex values 2 and 3 make Tab visit Add files first.
			this.pFiles_bAddFolder.BackColor = SystemColors.Control;
			this.pFiles_bAddFolder.ImeMode = ImeMode.NoControl;
			this.pFiles_bAddFolder.Location = new Point(128, 8);
			this.pFiles_bAddFolder.Name = "pFiles_bAddFolder";
			this.pFiles_bAddFolder.Size = new Size(108, 24);
			this.pFiles_bAddFolder.TabIndex = 3;
			this.pFiles_bAddFolder.Text = "Ajouter un &dossier";
			this.pFiles_bAddFolder.UseVisualStyleBackColor = false;
			this.pFiles_bAddFiles.BackColor = SystemColors.Control;
			this.pFiles_bAddFiles.ImeMode = ImeMode.NoControl;
			this.pFiles_bAddFiles.Location = new Point(16, 8);
			this.pFiles_bAddFiles.Name = "pFiles_bAddFiles";
			this.pFiles_bAddFiles.Size = new Size(106, 24);
			this.pFiles_bAddFiles.TabIndex = 2;
			this.pFiles_bAddFiles.Text = "Ajouter &des fichiers";
			this.pFiles_bAddFiles.UseVisualStyleBackColor = false;
			// The save panel uses the same 512x256 size and four-side anchoring as the file panel,
			// so both stretch the same way with their parents.
			this.pSave.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pSave.BackColor = SystemColors.Window;
			this.pSave.Location = new Point(572, 40);
			this.pSave.Name = "pSave";
			this.pSave.Size = new Size(512, 256);
			this.pSave.TabIndex = 203;


			// Checked and CheckState are linked views of one state, and both are set to checked so
			// they agree. Because AutoSize is true, the 136x17 size is recomputed from the caption
			// and the explicit 8 pt font.
			this.pSave_chkToSubfolders.AutoSize = true;
			this.pSave_chkToSubfolders.Checked = true;
			this.pSave_chkToSubfolders.CheckState = CheckState.Checked;
			this.pSave_chkToSubfolders.Font = new Font("Microsoft Sans Serif", 8F);
			this.pSave_chkToSubfolders.ImeMode = ImeMode.NoControl;
			this.pSave_chkToSubfolders.Location = new Point(16, 103);
			this.pSave_chkToSubfolders.Name = "pSave_chkToSubfolders";
			this.pSave_chkToSubfolders.Size = new Size(136, 17);
			this.pSave_chkToSubfolders.TabIndex = 6;
			this.pSave_chkToSubfolders.Text = "Reco&ver to subfolder(s)";
			this.pSave_chkToSubfolders.UseVisualStyleBackColor = true;

			// The demo-mode box starts hidden. At x 16 and 495 px wide, its right edge lands at
			// 511, just inside the 512 px panel width.
			this.pSave_chkDemoMode.AutoSize = true;
			this.pSave_chkDemoMode.Font = new Font("Microsoft Sans Serif", 8F);
			this.pSave_chkDemoMode.ImeMode = ImeMode.NoControl;
			this.pSave_chkDemoMode.Location = new Point(16, 124);
			this.pSave_chkDemoMode.Name = "pSave_chkDemoMode";
			this.pSave_chkDemoMode.Size = new Size(495, 17);
			this.pSave_chkDemoMode.TabIndex = 7;
			this.pSave_chkDemoMode.Text = "E&xecuter en mode demo. Les resultats obtenus avec des restrictions de demonstration sera produite";
			this.pSave_chkDemoMode.UseVisualStyleBackColor = true;
			this.pSave_chkDemoMode.Visible = false;

			this.pSave_bSelDifferentFolder.BackColor = SystemColors.Control;
			this.pSave_bSelDifferentFolder.ImeMode = ImeMode.NoControl;
			// The button sits at y 56, below the output-folder box, which spans y 8 to 48. The two
			// don't overlap.
			this.pSave_bSelDifferentFolder.Location = new Point(16, 56);
			this.pSave_bSelDifferentFolder.Name = "pSave_bSelDifferentFolder";
			this.pSave_bSelDifferentFolder.Size = new Size(182, 24);
			this.pSave_bSelDifferentFolder.TabIndex = 3;
			this.pSave_bSelDifferentFolder.Text = "&Wählen Sie einen anderen Ordner";
			this.pSave_bSelDifferentFolder.UseVisualStyleBackColor = false;
			// Anchored to Top, Left and Right, the folder box widens with its parent but keeps its
			// height. ReadOnly means only code can put a path into it. At 40 px tall with a
			// vertical scrollbar, a long path wraps onto more lines and scrolls instead of being
			// cut off.
			this.pSave_rOutFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pSave_rOutFolder.Location = new Point(16, 8);
			this.pSave_rOutFolder.Name = "pSave_rOutFolder";
			this.pSave_rOutFolder.ReadOnly = true;
			this.pSave_rOutFolder.ScrollBars = RichTextBoxScrollBars.Vertical;
			this.pSave_rOutFolder.Size = new Size(480, 40);
			this.pSave_rOutFolder.TabIndex = 1;
			// The folder box starts with an empty string as its text.
			this.pSave_rOutFolder.Text = "";
			this.pBackup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pBackup.BackColor = SystemColors.Window;
			this.pBackup.Location = new Point(24, 504);
			this.pBackup.Name = "pBackup";
			this.pBackup.Size = new Size(512, 256);
			this.pBackup.TabIndex = 202;

			// The read-only multiline box spans x 16..496 and y 8..248 inside a 512x256 panel.
			// That leaves 16 px side margins and an 8 px bottom margin, which the four-side
			// anchoring preserves as the panel resizes.
			this.pBackup_tFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pBackup_tFiles.Location = new Point(16, 8);
			this.pBackup_tFiles.Multiline = true;
			this.pBackup_tFiles.Name = "pBackup_tFiles";
			this.pBackup_tFiles.ReadOnly = true;
			this.pBackup_tFiles.ScrollBars = ScrollBars.Vertical;
			this.pBackup_tFiles.Size = new Size(480, 240);
			this.pBackup_tFiles.TabIndex = 0;
			this.pOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left |AnchorStyles.Right;
			// This panel paints in SystemColors.Control, while the file, save and backup panels
			// use SystemColors.Window.
			this.pOptions.BackColor = SystemColors.Control;
			this.pOptions.Location = new Point(572, 320);
			this.pOptions.Name = "pOptions";
			this.pOptions.Size = new Size(512, 256);
			this.pOptions.TabIndex = 204;

			// The options grid is fully read-only, with no user-added or user-deleted rows and a
			// fixed header height. Dock Fill makes it always fill its parent, so the Location and
			// Size set below are overridden by docking whenever the parent lays out.
			this.pOptions_dgvOptions.AllowUserToAddRows = false;
			this.pOptions_dgvOptions.AllowUserToDeleteRows = false;
			this.pOptions_dgvOptions.BackgroundColor = SystemColors.Window;
			this.pOptions_dgvOptions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.pOptions_dgvOptions.Dock = DockStyle.Fill;
			this.pOptions_dgvOptions.Location = new Point(0, 0);
			this.pOptions_dgvOptions.Name = "pOptions_dgvOptions";
			this.pOptions_dgvOptions.ReadOnly = true;
			this.pOptions_dgvOptions.Size = new Size(512, 256);
			this.pOptions_dgvOptions.TabIndex = 0;
			// The footer buttons are 88 px wide: Help at 16, Cancel at 192, Previous at 312 and
			// Next at 408. Next ends at 496, leaving the same 16 px right margin as Help's left
			// margin. Cancel, Previous and Next are anchored right and keep their spacing from the
			// right edge.
			this.pFooter_bCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pFooter_bCancel.BackColor = SystemColors.Control;
			this.pFooter_bCancel.ImeMode = ImeMode.NoControl;
			this.pFooter_bCancel.Location = new Point(192, 8);
			this.pFooter_bCancel.Name = "pFooter_bCancel";
			this.pFooter_bCancel.Size = new Size(88, 24);
			this.pFooter_bCancel.TabIndex = 1;
			this.pFooter_bCancel.Text = "&Cancel";
			this.pFooter_bCancel.UseVisualStyleBackColor = false;
			// No Anchor is set on the footer, so it keeps the default Top|Left and a fixed 512x48
			// size instead of stretching.
			this.pFooter.BackColor = SystemColors.Window;
			this.pFooter.Location = new Point(24, 432);
			this.pFooter.Name = "pFooter";
			this.pFooter.Size = new Size(512, 48);
			this.pFooter.TabIndex = 207;
			// Help keeps the default Top|Left anchor, so it stays put at the left while the
			// right-anchored buttons follow the right edge.
			this.pFooter_bHelp.BackColor = SystemColors.Control;
			this.pFooter_bHelp.ImeMode = ImeMode.NoControl;
			this.pFooter_bHelp.Location = new Point(16, 8);
			this.pFooter_bHelp.Name = "pFooter_bHelp";
			this.pFooter_bHelp.Size = new Size(88, 24);
			this.pFooter_bHelp.TabIndex = 0;
			this.pFooter_bHelp.Text = "H&elp";
			this.pFooter_bHelp.UseVisualStyleBackColor = false;
			this.pFooter_bPrevious.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pFooter_bPrevious.BackColor = SystemColors.Control;
			this.pFooter_bPrevious.ImeMode = ImeMode.NoControl;
			this.pFooter_bPrevious.Location = new Point(312, 8);
			this.pFooter_bPrevious.Name = "pFooter_bPrevious";
			this.pFooter_bPrevious.Size = new Size(88, 24);
			this.pFooter_bPrevious.TabIndex = 2;
			this.pFooter_bPrevious.Text = "&Previous";
			this.pFooter_bPrevious.UseVisualStyleBackColor = false;
			this.pFooter_bNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pFooter_bNext.BackColor = SystemColors.Control;
			this.pFooter_bNext.ImeMode = ImeMode.NoControl;
			this.pFooter_bNext.Location = new Point(408, 8);
			this.pFooter_bNext.Name = "pFooter_bNext";
			this.pFooter_bNext.Size = new Size(88, 24);
			this.pFooter_bNext.TabIndex = 3;
			this.pFooter_bNext.Text = "&Next";
			this.pFooter_bNext.UseVisualStyleBackColor = false;
			// The report panel sets no Anchor, so it keeps a fixed 512x178 size.
			this.pReport.BackColor = SystemColors.Window;
			this.pReport.Location = new Point(572, 582);
			this.pReport.Name = "pReport";
			this.pReport.Size = new Size(512, 178);
			this.pReport.TabIndex = 204;

			// AutoScroll adds scrollbars whenever child controls extend beyond the panel's 516x187
			// client area. The user can then reach option rows that don't fit.
			this.pOptionsEsr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsEsr.AutoScroll = true;
			this.pOptionsEsr.BackColor = SystemColors.Control;
			this.pOptionsEsr.Location = new Point(20, 1046);
			this.pOptionsEsr.Name = "pOptionsEsr";
			this.pOptionsEsr.Size = new Size(516, 187);
			this.pOptionsEsr.TabIndex = 209;

			// The label has no text and AutoSize is on, so its 0x13 size shows nothing. Setting
			// its Text later makes AutoSize recompute the width. Its Top|Right anchor keeps it at
			// a fixed distance from the right edge.
			this.pOptionsEsr_ScrollLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pOptionsEsr_ScrollLabel.AutoSize = true;
			this.pOptionsEsr_ScrollLabel.ImeMode = ImeMode.NoControl;
			this.pOptionsEsr_ScrollLabel.Location = new Point(284, 171);
			this.pOptionsEsr_ScrollLabel.Name = "pOptionsEsr_ScrollLabel";
			this.pOptionsEsr_ScrollLabel.Size = new Size(0, 13);
			this.pOptionsEsr_ScrollLabel.TabIndex = 211;
			this.pOptionsEsr_lSelectFolders.AutoSize = true;
			this.pOptionsEsr_lSelectFolders.ImeMode = ImeMode.NoControl;
			this.pOptionsEsr_lSelectFolders.Location = new Point(14, 10);
			this.pOptionsEsr_lSelectFolders.Name = "pOptionsEsr_lSelectFolders";
			this.pOptionsEsr_lSelectFolders.Size = new Size(134, 13);
			this.pOptionsEsr_lSelectFolders.TabIndex = 2;
			this.pOptionsEsr_lSelectFolders.Text = "Selectionnez les dossiers a";
			// Anchored Top, Bottom and Right, the options group stays against the right edge and
			// grows in height only. Its x span is 288..499.
			this.pOptionsEsr_gbOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.pOptionsEsr_gbOptions.Location = new Point(288, 21);
			this.pOptionsEsr_gbOptions.Name = "pOptionsEsr_gbOptions";
			this.pOptionsEsr_gbOptions.Size = new Size(211, 166);
			this.pOptionsEsr_gbOptions.TabIndex = 1;
			this.pOptionsEsr_gbOptions.TabStop = false;
			this.pOptionsEsr_gbOptions.Text = "Options";
			this.label2.AutoSize = true;
			this.label2.ImeMode = ImeMode.NoControl;
			this.label2.Location = new Point(6, 116);
			this.label2.Name = "label2";
			this.label2.Size = new Size(149, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Classe de mes&sage par defaut";
			this.pOptionsEsr_cbMessageClass.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// DropDownList lets the user pick only listed entries and never type one. This method
			// adds no items, so the box starts with nothing selected (SelectedIndex -1).
			this.pOptionsEsr_cbMessageClass.DropDownStyle = ComboBoxStyle.DropDownList;
			this.pOptionsEsr_cbMessageClass.FormattingEnabled = true;
			this.pOptionsEsr_cbMessageClass.Location = new Point(9, 132);
			this.pOptionsEsr_cbMessageClass.Name = "pOptionsEsr_cbMessageClass";
			this.pOptionsEsr_cbMessageClass.Size = new Size(181, 21);
			this.pOptionsEsr_cbMessageClass.TabIndex = 4;
			// Both option check boxes keep the default unchecked state. The caption above them
			// asks the user to read the help before changing them.
			this.pOptionsEsr_chkDisk.AutoSize = true;
			this.pOptionsEsr_chkDisk.ImeMode = ImeMode.NoControl;
			this.pOptionsEsr_chkDisk.Location = new Point(9, 80);
			this.pOptionsEsr_chkDisk.Name = "pOptionsEsr_chkDisk";
			this.pOptionsEsr_chkDisk.Size = new Size(95, 17);
			this.pOptionsEsr_chkDisk.TabIndex = 2;
			this.pOptionsEsr_chkDisk.Text = "&Force disk use";
			this.pOptionsEsr_chkDisk.UseVisualStyleBackColor = true;
			this.pOptionsEsr_chkLowLevel.AutoSize = true;
			this.pOptionsEsr_chkLowLevel.ImeMode = ImeMode.NoControl;
			this.pOptionsEsr_chkLowLevel.Location = new Point(9, 57);
			this.pOptionsEsr_chkLowLevel.Name = "pOptionsEsr_chkLowLevel";
			this.pOptionsEsr_chkLowLevel.Size = new Size(148, 17);
			this.pOptionsEsr_chkLowLevel.TabIndex = 1;
			this.pOptionsEsr_chkLowLevel.Text = "E&nable low-level algorithm";
			this.pOptionsEsr_chkLowLevel.UseVisualStyleBackColor = true;
			// AutoSize is left off for this caption, so its fixed 206x34 box wraps the text onto
			// two lines instead of growing sideways.
			this.label1.ImeMode = ImeMode.NoControl;
			this.label1.Location = new Point(6, 20);
			this.label1.Name = "label1";
			this.label1.Size = new Size(206, 34);
			this.label1.TabIndex = 0;
			this.label1.Text = "S'il vous plait voir l'aide avant de modifier les options";
			// In Details view with CheckBoxes on, each row shows a check box. Ticked rows are
			// listed in CheckedItems. Four-side anchoring lets the list grow with the panel.
			this.pOptionsEsr_lvFolders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsEsr_lvFolders.CheckBoxes = true;
			this.pOptionsEsr_lvFolders.FullRowSelect = true;
			this.pOptionsEsr_lvFolders.GridLines = true;
			this.pOptionsEsr_lvFolders.Location = new Point(17, 26);
			this.pOptionsEsr_lvFolders.Name = "pOptionsEsr_lvFolders";
			this.pOptionsEsr_lvFolders.Size = new Size(266, 160);
			this.pOptionsEsr_lvFolders.TabIndex = 0;
			this.pOptionsEsr_lvFolders.UseCompatibleStateImageBehavior = false;
			this.pOptionsEsr_lvFolders.View = View.Details;

			// The header sets only caption and width. Its 280 px width is fixed and not computed
			// from content.
			this.columnHeader1.Text = "Mailbox name";
			this.columnHeader1.Width = 280;
			// The mode panel scrolls when its contents exceed 516x213, like the other AutoScroll
			// option panels.
			this.pMode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pMode.AutoScroll = true;
			this.pMode.BackColor = SystemColors.Control;
			this.pMode.Location = new Point(20, 805);
			this.pMode.Name = "pMode";
			this.pMode.Size = new Size(516, 213);
			this.pMode.TabIndex = 210;

			// This is another empty AutoSize label at 0x13 that stays invisible until it is given
			// text.
			this.pOptions_ScrollLabel.AutoSize = true;
			this.pOptions_ScrollLabel.ImeMode = ImeMode.NoControl;
			this.pOptions_ScrollLabel.Location = new Point(7, 170);
			this.pOptions_ScrollLabel.Name = "pOptions_ScrollLabel";
			this.pOptions_ScrollLabel.Size = new Size(0, 13);
			this.pOptions_ScrollLabel.TabIndex = 1;
			// The configuration group is anchored on all sides and grows with the mode panel. Flat
			// style draws its border without the 3D effect.
			this.pMode_gbConfig.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pMode_gbConfig.FlatStyle = FlatStyle.Flat;
			this.pMode_gbConfig.Location = new Point(6, 20);
			this.pMode_gbConfig.Name = "pMode_gbConfig";
			this.pMode_gbConfig.Size = new Size(503, 171);
			this.pMode_gbConfig.TabIndex = 0;
			this.pMode_gbConfig.TabStop = false;
			this.pMode_gbConfig.Text = "Recovery configuration";
			// The description labels keep AutoSize off and are anchored left and right, so their
			// fixed heights (36 and 27 px) hold the wrapped text as the width changes.
			this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label4.ImeMode = ImeMode.NoControl;
			this.label4.Location = new Point(40, 115);
			this.label4.Name = "label4";
			this.label4.Size = new Size(460, 36);
			this.label4.TabIndex = 3;
			this.label4.Text = "Choisissez cette option si vous avez besoin pour executer processus de recuperation avec des options de configuration specifiques.";
			// Radio buttons only exclude each other among children of one parent. Whichever
			// container holds Custom and Typical decides whether checking one clears the other.
			this.pMode_rCustom.AutoSize = true;
			this.pMode_rCustom.ImeMode = ImeMode.NoControl;
			this.pMode_rCustom.Location = new Point(27, 95);
			this.pMode_rCustom.Name = "pMode_rCustom";
			this.pMode_rCustom.Size = new Size(227, 17);
			this.pMode_rCustom.TabIndex = 1;
			this.pMode_rCustom.TabStop = true;
			this.pMode_rCustom.Text = "Personnalise (po&ur les utilisateurs avances)";
			this.pMode_rCustom.UseVisualStyleBackColor = true;
			this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label3.ImeMode = ImeMode.NoControl;
			this.label3.Location = new Point(40, 53);
			this.label3.Name = "label3";
			this.label3.Size = new Size(460, 27);
			this.label3.TabIndex = 1;
			this.label3.Text = "Execute le processus de recuperation avec des options standard pour des resultats optimaux de recuperation.";
			// Typical is the one mode that starts checked. Custom is left unchecked.
			this.pMode_rTypical.AutoSize = true;
			this.pMode_rTypical.Checked = true;
			this.pMode_rTypical.ImeMode = ImeMode.NoControl;
			this.pMode_rTypical.Location = new Point(27, 33);
			this.pMode_rTypical.Name = "pMode_rTypical";
			this.pMode_rTypical.Size = new Size(59, 17);
			this.pMode_rTypical.TabIndex = 0;
			this.pMode_rTypical.TabStop = true;
			this.pMode_rTypical.Text = "&Typical";
			this.pMode_rTypical.UseVisualStyleBackColor = true;
			// The panel is 513x238 with AutoScroll on, so the decryption group further down is
			// reached by scrolling when the panel is shorter than its contents.
			this.pOptionsMsr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsMsr.AutoScroll = true;
			this.pOptionsMsr.BackColor = SystemColors.Control;
			this.pOptionsMsr.Location = new Point(21, 1252);
			this.pOptionsMsr.Name = "pOptionsMsr";
			this.pOptionsMsr.Size = new Size(513, 238);
			this.pOptionsMsr.TabIndex = 212;
			// The decryption group is anchored on all sides and starts at y 164. It widens with
			// the panel together with the recovery-options group at y 2.
			this.pOptionsMsr_gbDecryptOpt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsMsr_gbDecryptOpt.Location = new Point(6, 164);
			this.pOptionsMsr_gbDecryptOpt.Name = "pOptionsMsr_gbDecryptOpt";
			this.pOptionsMsr_gbDecryptOpt.Size = new Size(505, 71);
			this.pOptionsMsr_gbDecryptOpt.TabIndex = 213;
			this.pOptionsMsr_gbDecryptOpt.TabStop = false;
			this.pOptionsMsr_gbDecryptOpt.Text = "Decryption options";
			// UseSystemPasswordChar masks every typed character with the system password glyph,
			// and the Text property still returns the real characters.
			this.pOptionsMsr_tPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsMsr_tPassword.Location = new Point(176, 46);
			this.pOptionsMsr_tPassword.Name = "pOptionsMsr_tPassword";
			this.pOptionsMsr_tPassword.Size = new Size(228, 20);
			this.pOptionsMsr_tPassword.TabIndex = 14;
			this.pOptionsMsr_tPassword.UseSystemPasswordChar = true;
			this.label11.AutoSize = true;
			this.label11.ImeMode = ImeMode.NoControl;
			this.label11.Location = new Point(24, 49);
			this.label11.Name = "label11";
			this.label11.Size = new Size(74, 13);
			this.label11.TabIndex = 13;
			this.label11.Text = "&Mot de passe:";
			// The key, backup and log Browse buttons use &w, &r and &B. That gives Alt+W, Alt+R
			// and Alt+B, so the three never share an access key.
			this.pOptionsMsr_bKeyBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pOptionsMsr_bKeyBrowse.ImeMode = ImeMode.NoControl;
			this.pOptionsMsr_bKeyBrowse.Location = new Point(416, 17);
			this.pOptionsMsr_bKeyBrowse.Name = "pOptionsMsr_bKeyBrowse";
			this.pOptionsMsr_bKeyBrowse.Size = new Size(75, 23);
			this.pOptionsMsr_bKeyBrowse.TabIndex = 12;
			this.pOptionsMsr_bKeyBrowse.Text = "Bro&wse...";
			this.pOptionsMsr_bKeyBrowse.UseVisualStyleBackColor = true;
			// The key path box is read-only, so the user can't type a path. Its Top|Left|Right
			// anchoring widens it as the panel grows while the right-anchored Browse button moves
			// along.
			this.pOptionsMsr_tKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsMsr_tKey.Location = new Point(176, 18);
			this.pOptionsMsr_tKey.Name = "pOptionsMsr_tKey";
			this.pOptionsMsr_tKey.ReadOnly = true;
			this.pOptionsMsr_tKey.Size = new Size(228, 20);
			this.pOptionsMsr_tKey.TabIndex = 11;
			this.label10.AutoSize = true;
			this.label10.ImeMode = ImeMode.NoControl;
			this.label10.Location = new Point(24, 21);
			this.label10.Name = "label10";
			this.label10.Size = new Size(134, 13);
			this.label10.TabIndex = 10;
			this.label10.Text = "Prive chemin du fichier cle:";
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Location = new Point(6, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(505, 173);
			this.groupBox1.TabIndex = 212;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Recovery options";
			// The log row mirrors the backup row below it: a read-only path box at x 200..404 and
			// a Browse button at 416..491, both tied to the right edge.
			this.pOptionsMsr_bLogBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pOptionsMsr_bLogBrowse.ImeMode = ImeMode.NoControl;
			this.pOptionsMsr_bLogBrowse.Location = new Point(416, 140);
			this.pOptionsMsr_bLogBrowse.Name = "pOptionsMsr_bLogBrowse";
			this.pOptionsMsr_bLogBrowse.Size = new Size(75, 23);
			this.pOptionsMsr_bLogBrowse.TabIndex = 9;
			this.pOptionsMsr_bLogBrowse.Text = "B&rowse...";
			this.pOptionsMsr_bLogBrowse.UseVisualStyleBackColor = true;
			this.pOptionsMsr_tLog.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsMsr_tLog.Location = new Point(200, 142);
			this.pOptionsMsr_tLog.Name = "pOptionsMsr_tLog";
			this.pOptionsMsr_tLog.ReadOnly = true;
			this.pOptionsMsr_tLog.Size = new Size(204, 20);
			this.pOptionsMsr_tLog.TabIndex = 8;
			this.pOptionsMsr_lLog.AutoSize = true;
			this.pOptionsMsr_lLog.ImeMode = ImeMode.NoControl;
			this.pOptionsMsr_lLog.Location = new Point(24, 144);
			this.pOptionsMsr_lLog.Name = "pOptionsMsr_lLog";
			this.pOptionsMsr_lLog.Size = new Size(170, 13);
			this.pOptionsMsr_lLog.TabIndex = 7;
			this.pOptionsMsr_lLog.Text = "Connectez-vous chemin du fichier:";
			this.pOptionsMsr_bBackupBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pOptionsMsr_bBackupBrowse.ImeMode = ImeMode.NoControl;
			this.pOptionsMsr_bBackupBrowse.Location = new Point(416, 112);
			this.pOptionsMsr_bBackupBrowse.Name = "pOptionsMsr_bBackupBrowse";
			this.pOptionsMsr_bBackupBrowse.Size = new Size(75, 23);
			this.pOptionsMsr_bBackupBrowse.TabIndex = 6;
			this.pOptionsMsr_bBackupBrowse.Text = "&Browse...";
			this.pOptionsMsr_bBackupBrowse.UseVisualStyleBackColor = true;
			this.pOptionsMsr_tBackup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsMsr_tBackup.Location = new Point(200, 114);
			this.pOptionsMsr_tBackup.Name = "pOptionsMsr_tBackup";
			this.pOptionsMsr_tBackup.ReadOnly = true;
			this.pOptionsMsr_tBackup.Size = new Size(204, 20);
			this.pOptionsMsr_tBackup.TabIndex = 5;
			this.pOptionsMsr_lBackup.AutoSize = true;
			this.pOptionsMsr_lBackup.ImeMode = ImeMode.NoControl;
			this.pOptionsMsr_lBackup.Location = new Point(24, 117);
			this.pOptionsMsr_lBackup.Name = "pOptionsMsr_lBackup";
			this.pOptionsMsr_lBackup.Size = new Size(165, 13);
			this.pOptionsMsr_lBackup.TabIndex = 4;
			this.pOptionsMsr_lBackup.Text = "Chemin du fichier de sauvegarde:";
			// The tip labels have AutoSize off and a height of about 27 px, so each long caption
			// wraps to two lines under its check box.
			this.pOptionsMsr_lFixTip.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsMsr_lFixTip.ImeMode = ImeMode.NoControl;
			this.pOptionsMsr_lFixTip.Location = new Point(24, 84);
			this.pOptionsMsr_lFixTip.Name = "pOptionsMsr_lFixTip";
			this.pOptionsMsr_lFixTip.Size = new Size(478, 27);
			this.pOptionsMsr_lFixTip.TabIndex = 3;
			this.pOptionsMsr_lFixTip.Text = "Les colonnes calculees sera creee comme nulle pour resoudre le probleme des liens croises dans les fonctions definies par l'utilisateur.";
			// The check box caption carries a leading and a trailing space, and its mnemonic gives
			// Alt+X.
			this.pOptionsMsr_Fix.AutoSize = true;
			this.pOptionsMsr_Fix.ImeMode = ImeMode.NoControl;
			this.pOptionsMsr_Fix.Location = new Point(27, 66);
			this.pOptionsMsr_Fix.Name = "pOptionsMsr_Fix";
			this.pOptionsMsr_Fix.Size = new Size(177, 17);
			this.pOptionsMsr_Fix.TabIndex = 2;
			this.pOptionsMsr_Fix.Text = " Fi&x computed columns problem ";
			this.pOptionsMsr_Fix.UseVisualStyleBackColor = true;
			this.pOptionsMsr_lSearchTip.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsMsr_lSearchTip.ImeMode = ImeMode.NoControl;
			this.pOptionsMsr_lSearchTip.Location = new Point(24, 35);
			this.pOptionsMsr_lSearchTip.Name = "pOptionsMsr_lSearchTip";
			this.pOptionsMsr_lSearchTip.Size = new Size(475, 28);
			this.pOptionsMsr_lSearchTip.TabIndex = 1;
			this.pOptionsMsr_lSearchTip.Text = "Tous les enregistrements supprimes seront recuperes, mais la vitesse du processus de recuperation va diminuer.";
			// Deleted-record search keeps the default unchecked state. The tip right below it
			// explains what turning it on costs.
			this.pOptionsMsr_chkSearch.AutoSize = true;
			this.pOptionsMsr_chkSearch.ImeMode = ImeMode.NoControl;
			this.pOptionsMsr_chkSearch.Location = new Point(27, 17);
			this.pOptionsMsr_chkSearch.Name = "pOptionsMsr_chkSearch";
			this.pOptionsMsr_chkSearch.Size = new Size(225, 17);
			this.pOptionsMsr_chkSearch.TabIndex = 0;
			this.pOptionsMsr_chkSearch.Text = "Rechercher les enre&gistrements supprimes";
			this.pOptionsMsr_chkSearch.UseVisualStyleBackColor = true;
			// label5 has no text and AutoSize is on, so it takes no visible space until text is
			// assigned.
			this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label5.AutoSize = true;
			this.label5.ImeMode = ImeMode.NoControl;
			this.label5.Location = new Point(-36, 224);
			this.label5.Name = "label5";
			this.label5.Size = new Size(0, 13);
			this.label5.TabIndex = 211;
			// The licence panel is 87x196 and sets no anchoring or colours here.
			this.pLicense.Location = new Point(1130, 4);
			this.pLicense.Name = "pLicense";
			this.pLicense.Size = new Size(87, 196);
			this.pLicense.TabIndex = 213;

			// Of the four report menu items, only Copy stays enabled. Cut, Paste and Delete start
			// disabled.
			this.pReport_cntxMenu.Name = "pReport_cntxMenu";
			this.pReport_cntxMenu.Size = new Size(108, 92);

			this.cutToolStripMenuItem.Enabled = false;
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.Size = new Size(107, 22);
			this.cutToolStripMenuItem.Text = "Cu&t";

			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			// Ctrl+C is bound to Copy. ShowShortcutKeys false hides the "Ctrl+C" hint in the menu
			// text without removing the binding.
			this.copyToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
			this.copyToolStripMenuItem.ShowShortcutKeys = false;
			this.copyToolStripMenuItem.Size = new Size(107, 22);
			this.copyToolStripMenuItem.Text = "&Copy";

			this.pasteToolStripMenuItem.Enabled = false;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Size = new Size(107, 22);
			this.pasteToolStripMenuItem.Text = "&Paste";

			this.deleteToolStripMenuItem.Enabled = false;
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new Size(107, 22);
			this.deleteToolStripMenuItem.Text = "&Delete";
			// The panel sets no AutoScroll, so children placed outside its 512x249 bounds are
			// clipped rather than reached by scrolling.
			this.pOptionsOlr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsOlr.BackColor = SystemColors.Control;
			this.pOptionsOlr.Location = new Point(22, 1524);
			this.pOptionsOlr.Name = "pOptionsOlr";
			this.pOptionsOlr.Size = new Size(512, 249);
			this.pOptionsOlr.TabIndex = 214;

			// Anchored Top, Bottom and Left only, this group grows in height with the panel but
			// keeps its 286 px width and left position.
			this.pOptionsOlr_gbOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom| AnchorStyles.Left;
			this.pOptionsOlr_gbOptions.Location = new Point(7, 3);
			this.pOptionsOlr_gbOptions.Name = "pOptionsOlr_gbOptions";
			this.pOptionsOlr_gbOptions.Size = new Size(286, 242);
			this.pOptionsOlr_gbOptions.TabIndex = 0;
			this.pOptionsOlr_gbOptions.TabStop = false;
			this.pOptionsOlr_gbOptions.Text = "Options";
			this.pOptionsOlr_MaxMessage.AutoSize = true;
			this.pOptionsOlr_MaxMessage.ImeMode = ImeMode.NoControl;
			this.pOptionsOlr_MaxMessage.Location = new Point(5, 19);
			this.pOptionsOlr_MaxMessage.Name = "pOptionsOlr_MaxMessage";
			this.pOptionsOlr_MaxMessage.Size = new Size(207, 13);
			this.pOptionsOlr_MaxMessage.TabIndex = 2;
			this.pOptionsOlr_MaxMessage.Text = "Quan&tite maximale de message par dossier";
			// The maximum message count is a plain TextBox that starts at "15000". The value is
			// held as text with no numeric restriction, so any reader must parse it and handle
			// non-numeric input.
			this.pOptionsOlr_tMaxMessage.Location = new Point(216, 16);
			this.pOptionsOlr_tMaxMessage.Name = "pOptionsOlr_tMaxMessage";
			this.pOptionsOlr_tMaxMessage.Size = new Size(64, 20);
			this.pOptionsOlr_tMaxMessage.TabIndex = 3;
			this.pOptionsOlr_tMaxMessage.Text = "15000";
			// This caption sits at (299,3), just above the folder tree at (302,19), and labels it.
			this.label6.AutoSize = true;
			this.label6.ImeMode = ImeMode.NoControl;
			this.label6.Location = new Point(299, 3);
			this.label6.Name = "label6";
			this.label6.Size = new Size(134, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "&Selectionnez les dossiers a";
			// The additional panels are 550 px wide, wider than the 512 px main panels, and scroll
			// when their contents overflow.
			this.pAdditionalMr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pAdditionalMr.AutoScroll = true;
			this.pAdditionalMr.BackColor = SystemColors.Control;
			this.pAdditionalMr.Location = new Point(572, 805);
			this.pAdditionalMr.Name = "pAdditionalMr";
			this.pAdditionalMr.Size = new Size(550, 213);
			this.pAdditionalMr.TabIndex = 215;

			// PasswordChar and UseSystemPasswordChar are both set. UseSystemPasswordChar takes
			// precedence, so the system glyph is shown rather than '*'.
			this.pAdditionalMr_tPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pAdditionalMr_tPassword.Location = new Point(16, 151);
			this.pAdditionalMr_tPassword.Name = "pAdditionalMr_tPassword";
			this.pAdditionalMr_tPassword.PasswordChar = '*';
			this.pAdditionalMr_tPassword.Size = new Size(514, 20);
			this.pAdditionalMr_tPassword.TabIndex = 5;
			this.pAdditionalMr_tPassword.UseSystemPasswordChar = true;
			this.label13.AutoSize = true;
			this.label13.ImeMode = ImeMode.NoControl;
			this.label13.Location = new Point(13, 135);
			this.label13.Name = "label13";
			this.label13.Size = new Size(146, 13);
			this.label13.TabIndex = 4;
			this.label13.Text = "Mot de passe pour le &modele:";
			// The e-mail box is read-only, so its value can come only from code.
			this.pAdditionalMr_tEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pAdditionalMr_tEmail.Location = new Point(16, 91);
			this.pAdditionalMr_tEmail.Name = "pAdditionalMr_tEmail";
			this.pAdditionalMr_tEmail.ReadOnly = true;
			this.pAdditionalMr_tEmail.Size = new Size(514, 20);
			this.pAdditionalMr_tEmail.TabIndex = 7;
			this.label12.AutoSize = true;
			this.label12.ImeMode = ImeMode.NoControl;
			this.label12.Location = new Point(13, 73);
			this.label12.Name = "label12";
			this.label12.Size = new Size(38, 13);
			this.label12.TabIndex = 6;
			this.label12.Text = "E-&mail:";
			// The template path box spans 16..449 and the Browse button 455..530, leaving a 6 px
			// gap. The button is anchored right and the box stretches, so the gap holds as the
			// panel widens.
			this.pAdditionalMr_bBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pAdditionalMr_bBrowse.ImeMode = ImeMode.NoControl;
			this.pAdditionalMr_bBrowse.Location = new Point(455, 32);
			this.pAdditionalMr_bBrowse.Name = "pAdditionalMr_bBrowse";
			this.pAdditionalMr_bBrowse.Size = new Size(75, 23);
			this.pAdditionalMr_bBrowse.TabIndex = 3;
			this.pAdditionalMr_bBrowse.Text = "&Browse...";
			this.pAdditionalMr_bBrowse.UseVisualStyleBackColor = true;
			this.pAdditionalMr_tTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pAdditionalMr_tTemplate.Location = new Point(16, 34);
			this.pAdditionalMr_tTemplate.Name = "pAdditionalMr_tTemplate";
			this.pAdditionalMr_tTemplate.ReadOnly = true;
			this.pAdditionalMr_tTemplate.Size = new Size(433, 20);
			this.pAdditionalMr_tTemplate.TabIndex = 2;
			this.label8.AutoSize = true;
			this.label8.ImeMode = ImeMode.NoControl;
			this.label8.Location = new Point(13, 16);
			this.label8.Name = "label8";
			this.label8.Size = new Size(93, 13);
			this.label8.TabIndex = 1;
			this.label8.Text = "&Fichier de modele:";
			this.pAdditionalSpr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pAdditionalSpr.AutoScroll = true;
			this.pAdditionalSpr.BackColor = SystemColors.Control;
			this.pAdditionalSpr.Location = new Point(572, 1046);
			this.pAdditionalSpr.Name = "pAdditionalSpr";
			this.pAdditionalSpr.Size = new Size(550, 187);
			this.pAdditionalSpr.TabIndex = 216;

			// The group is anchored on all four sides and spans nearly the whole 550 px panel.
			this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox2.Location = new Point(7, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(535, 168);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Web Server Extensions directory";
			// label7 is an empty AutoSize label with no visible extent until text is given.
			this.label7.AutoSize = true;
			this.label7.ImeMode = ImeMode.NoControl;
			this.label7.Location = new Point(8, 99);
			this.label7.Name = "label7";
			this.label7.Size = new Size(0, 13);
			this.label7.TabIndex = 5;
			this.pAdditionalSpr_bBrowseServer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pAdditionalSpr_bBrowseServer.ImeMode = ImeMode.NoControl;
			this.pAdditionalSpr_bBrowseServer.Location = new Point(452, 20);
			this.pAdditionalSpr_bBrowseServer.Name = "pAdditionalSpr_bBrowseServer";
			this.pAdditionalSpr_bBrowseServer.Size = new Size(75, 23);
			this.pAdditionalSpr_bBrowseServer.TabIndex = 4;
			this.pAdditionalSpr_bBrowseServer.Text = "&Browse...";
			this.pAdditionalSpr_bBrowseServer.UseVisualStyleBackColor = true;
			this.pAdditionalSpr_tServerPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pAdditionalSpr_tServerPath.Location = new Point(10, 22);
			this.pAdditionalSpr_tServerPath.Name = "pAdditionalSpr_tServerPath";
			this.pAdditionalSpr_tServerPath.ReadOnly = true;
			this.pAdditionalSpr_tServerPath.Size = new Size(437, 20);
			this.pAdditionalSpr_tServerPath.TabIndex = 3;
			this.label16.AutoSize = true;
			this.label16.ImeMode = ImeMode.NoControl;
			this.label16.Location = new Point(7, 75);
			this.label16.Name = "label16";
			this.label16.Size = new Size(181, 13);
			this.label16.TabIndex = 2;
			this.label16.Text = "Verifiez Aide pour plus d'informations.";
			// label15 takes its text from the Panels resources for the current UI culture instead
			// of a literal. It starts hidden. Its fixed 518x56 size with AutoSize off wraps the
			// text across the panel width.
			this.label15.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label15.ImeMode = ImeMode.NoControl;
			this.label15.Location = new Point(7, 106);
			this.label15.Name = "label15";
			this.label15.Size = new Size(518, 56);
			this.label15.TabIndex = 1;
			this.label15.Text = resources.GetString("label15.Text");
			this.label15.Visible = false;
			// label14 is AutoSize, and its one-line caption measures 511 px, nearly the full group
			// width.
			this.label14.AutoSize = true;
			this.label14.ImeMode = ImeMode.NoControl;
			this.label14.Location = new Point(7, 62);
			this.label14.Name = "label14";
			this.label14.Size = new Size(511, 13);
			this.label14.TabIndex = 0;
			this.label14.Text = "Chemin de Registre par defaut ne contient pas de lien vers SharePoint Web Server Extensions des fichiers.";

			// The image stream must be loaded before naming. SetKeyName only renames an image
			// already at that index and throws when the index is out of range. A stream with fewer
			// than three images makes the naming calls fail.
			this.pOptionsOlr_ilStates.ImageStream = ((ImageListStreamer)(resources.GetObject("pOptionsOlr_ilStates.ImageStream")));
			// A TransparentColor of Color.Transparent keys out no colour, so images are drawn as
			// stored.
			this.pOptionsOlr_ilStates.TransparentColor = Color.Transparent;
			this.pOptionsOlr_ilStates.Images.SetKeyName(0, "defCheck0.ico");
			this.pOptionsOlr_ilStates.Images.SetKeyName(1, "defCheck1.ico");
			this.pOptionsOlr_ilStates.Images.SetKeyName(2, "defCheck2.ico");
			this.pOptionsOra.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsOra.AutoScroll = true;
			this.pOptionsOra.BackColor = SystemColors.Control;
			this.pOptionsOra.Location = new Point(572, 1252);
			this.pOptionsOra.Name = "pOptionsOra";
			this.pOptionsOra.Size = new Size(550, 238);
			this.pOptionsOra.TabIndex = 217;
			// label19 holds a single space at a slightly negative x position.
			this.label19.AutoSize = true;
			this.label19.ImeMode = ImeMode.NoControl;
			this.label19.Location = new Point(-4, 222);
			this.label19.Name = "label19";
			this.label19.Size = new Size(10, 13);
			this.label19.TabIndex = 15;
			this.label19.Text = " ";
			this.pOptionsOra_lBytes.AutoSize = true;
			this.pOptionsOra_lBytes.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_lBytes.Location = new Point(394, 218);
			this.pOptionsOra_lBytes.Name = "pOptionsOra_lBytes";
			this.pOptionsOra_lBytes.Size = new Size(32, 13);
			this.pOptionsOra_lBytes.TabIndex = 14;
			this.pOptionsOra_lBytes.Text = "bytes";
			// The size box is a plain TextBox that starts at "0". Its right edge is at 309 + 79 =
			// 388, and the "bytes" label starts 6 px later at 394.
			this.pOptionsOra_tMaxSize.Location = new Point(309, 215);
			this.pOptionsOra_tMaxSize.Name = "pOptionsOra_tMaxSize";
			this.pOptionsOra_tMaxSize.Size = new Size(79, 20);
			this.pOptionsOra_tMaxSize.TabIndex = 13;
			this.pOptionsOra_tMaxSize.Text = "0";
			this.pOptionsOra_lMaxSize.AutoSize = true;
			this.pOptionsOra_lMaxSize.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_lMaxSize.Location = new Point(109, 218);
			this.pOptionsOra_lMaxSize.Name = "pOptionsOra_lMaxSize";
			this.pOptionsOra_lMaxSize.Size = new Size(197, 13);
			this.pOptionsOra_lMaxSize.TabIndex = 12;
			this.pOptionsOra_lMaxSize.Text = "La taille &maximale d'un fichier vide partiel";
			// The halt check box keeps the default unchecked state.
			this.pOptionsOra_chkHalt.AutoSize = true;
			this.pOptionsOra_chkHalt.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_chkHalt.Location = new Point(23, 196);
			this.pOptionsOra_chkHalt.Name = "pOptionsOra_chkHalt";
			this.pOptionsOra_chkHalt.Size = new Size(392, 17);
			this.pOptionsOra_chkHalt.TabIndex = 11;
			this.pOptionsOra_chkHalt.Text = "Mettre un terme a la rec&uperation si le debut du fichier source est endommage";
			this.pOptionsOra_chkHalt.UseVisualStyleBackColor = true;
			// DropDownStyle is left at the default DropDown, so unlike the message-class list this
			// combo box is editable. It starts with "*" as typed text, and no list items are added
			// here.
			this.pOptionsOra_cbDataFilesExtansion.FormattingEnabled = true;
			this.pOptionsOra_cbDataFilesExtansion.Location = new Point(309, 172);
			this.pOptionsOra_cbDataFilesExtansion.Name = "pOptionsOra_cbDataFilesExtansion";
			this.pOptionsOra_cbDataFilesExtansion.Size = new Size(138, 21);
			this.pOptionsOra_cbDataFilesExtansion.TabIndex = 10;
			this.pOptionsOra_cbDataFilesExtansion.Text = "*";
			this.pOptionsOra_lExtansions.AutoSize = true;
			this.pOptionsOra_lExtansions.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_lExtansions.Location = new Point(20, 175);
			this.pOptionsOra_lExtansions.Name = "pOptionsOra_lExtansions";
			this.pOptionsOra_lExtansions.Size = new Size(286, 13);
			this.pOptionsOra_lExtansions.TabIndex = 9;
			this.pOptionsOra_lExtansions.Text = "Recuperer des fichiers avec l'e&xtension suivante seulement";
			// The Fix data group spans x 280..523 and the Recovery options group spans x 22..267,
			// leaving a 13 px gap. Neither is anchored, so both stay fixed when the panel resizes.
			this.groupBox4.Location = new Point(280, 38);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(243, 126);
			this.groupBox4.TabIndex = 8;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Fix data";
			this.panel1.Location = new Point(14, 59);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(175, 58);
			this.panel1.TabIndex = 4;
			// Both sub-choices start disabled, and Source file is pre-checked. Whenever they are
			// enabled, one of them already holds the selection.
			this.pOptionsOra_rOnlyTable.AutoSize = true;
			this.pOptionsOra_rOnlyTable.Enabled = false;
			this.pOptionsOra_rOnlyTable.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_rOnlyTable.Location = new Point(20, 23);
			this.pOptionsOra_rOnlyTable.Name = "pOptionsOra_rOnlyTable";
			this.pOptionsOra_rOnlyTable.Size = new Size(147, 17);
			this.pOptionsOra_rOnlyTable.TabIndex = 9;
			this.pOptionsOra_rOnlyTable.Text = "&Table space of source file";
			this.pOptionsOra_rOnlyTable.UseVisualStyleBackColor = true;
			this.pOptionsOra_rOnlySource.AutoSize = true;
			this.pOptionsOra_rOnlySource.Checked = true;
			this.pOptionsOra_rOnlySource.Enabled = false;
			this.pOptionsOra_rOnlySource.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_rOnlySource.Location = new Point(20, 3);
			this.pOptionsOra_rOnlySource.Name = "pOptionsOra_rOnlySource";
			this.pOptionsOra_rOnlySource.Size = new Size(75, 17);
			this.pOptionsOra_rOnlySource.TabIndex = 8;
			this.pOptionsOra_rOnlySource.TabStop = true;
			this.pOptionsOra_rOnlySource.Text = "S&ource file";
			this.pOptionsOra_rOnlySource.UseVisualStyleBackColor = true;
			// From all database starts checked and Only from unchecked.
			this.pOptionsOra_rOnly.AutoSize = true;
			this.pOptionsOra_rOnly.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_rOnly.Location = new Point(14, 42);
			this.pOptionsOra_rOnly.Name = "pOptionsOra_rOnly";
			this.pOptionsOra_rOnly.Size = new Size(69, 17);
			this.pOptionsOra_rOnly.TabIndex = 7;
			this.pOptionsOra_rOnly.Text = "Onl&y from";
			this.pOptionsOra_rOnly.UseVisualStyleBackColor = true;
			this.pOptionsOra_rFromAll.AutoSize = true;
			this.pOptionsOra_rFromAll.Checked = true;
			this.pOptionsOra_rFromAll.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_rFromAll.Location = new Point(14, 19);
			this.pOptionsOra_rFromAll.Name = "pOptionsOra_rFromAll";
			this.pOptionsOra_rFromAll.Size = new Size(108, 17);
			this.pOptionsOra_rFromAll.TabIndex = 6;
			this.pOptionsOra_rFromAll.TabStop = true;
			this.pOptionsOra_rFromAll.Text = "From &all database";
			this.pOptionsOra_rFromAll.UseVisualStyleBackColor = true;
			this.groupBox3.Location = new Point(22, 38);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(245, 126);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Recovery options";
			// Of the five recovery check boxes, spaced about 21 px apart from y 20 to 103, only
			// the deleted-records box starts visible. The damaged, lost, damaged-data and
			// missed-parts boxes are hidden.
			this.pOptionsOra_chkFixDamaged.AutoSize = true;
			this.pOptionsOra_chkFixDamaged.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_chkFixDamaged.Location = new Point(11, 103);
			this.pOptionsOra_chkFixDamaged.Name = "pOptionsOra_chkFixDamaged";
			this.pOptionsOra_chkFixDamaged.Size = new Size(124, 17);
			this.pOptionsOra_chkFixDamaged.TabIndex = 5;
			this.pOptionsOra_chkFixDamaged.Text = "Fix da&maged records";
			this.pOptionsOra_chkFixDamaged.UseVisualStyleBackColor = true;
			this.pOptionsOra_chkFixDamaged.Visible = false;
			this.pOptionsOra_chkFixDeleted.AutoSize = true;
			this.pOptionsOra_chkFixDeleted.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_chkFixDeleted.Location = new Point(11, 20);
			this.pOptionsOra_chkFixDeleted.Name = "pOptionsOra_chkFixDeleted";
			this.pOptionsOra_chkFixDeleted.Size = new Size(191, 17);
			this.pOptionsOra_chkFixDeleted.TabIndex = 4;
			this.pOptionsOra_chkFixDeleted.Text = "Fixer les enre&gistrements supprimes";
			this.pOptionsOra_chkFixDeleted.UseVisualStyleBackColor = true;
			this.pOptionsOra_chkSearchLost.AutoSize = true;
			this.pOptionsOra_chkSearchLost.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_chkSearchLost.Location = new Point(11, 83);
			this.pOptionsOra_chkSearchLost.Name = "pOptionsOra_chkSearchLost";
			this.pOptionsOra_chkSearchLost.Size = new Size(132, 17);
			this.pOptionsOra_chkSearchLost.TabIndex = 3;
			this.pOptionsOra_chkSearchLost.Text = "Search for &lost records";
			this.pOptionsOra_chkSearchLost.UseVisualStyleBackColor = true;
			this.pOptionsOra_chkSearchLost.Visible = false;
			this.pOptionsOra_chkSearchDamaged.AutoSize = true;
			this.pOptionsOra_chkSearchDamaged.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_chkSearchDamaged.Location = new Point(11, 62);
			this.pOptionsOra_chkSearchDamaged.Name = "pOptionsOra_chkSearchDamaged";
			this.pOptionsOra_chkSearchDamaged.Size = new Size(146, 17);
			this.pOptionsOra_chkSearchDamaged.TabIndex = 2;
			this.pOptionsOra_chkSearchDamaged.Text = "Search for &damaged data";
			this.pOptionsOra_chkSearchDamaged.UseVisualStyleBackColor = true;
			this.pOptionsOra_chkSearchDamaged.Visible = false;
			this.pOptionsOra_chkSearchMissed.AutoSize = true;
			this.pOptionsOra_chkSearchMissed.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_chkSearchMissed.Location = new Point(11, 41);
			this.pOptionsOra_chkSearchMissed.Name = "pOptionsOra_chkSearchMissed";
			this.pOptionsOra_chkSearchMissed.Size = new Size(165, 17);
			this.pOptionsOra_chkSearchMissed.TabIndex = 1;
			this.pOptionsOra_chkSearchMissed.Text = "Search for m&issed LOBs parts";
			this.pOptionsOra_chkSearchMissed.UseVisualStyleBackColor = true;
			this.pOptionsOra_chkSearchMissed.Visible = false;
			// The output path box is read-only and spans x 89..442, with Browse at 448..523.
			// Neither is anchored, so their positions are fixed.
			this.pOptionsOra_bBrowse.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_bBrowse.Location = new Point(448, 9);
			this.pOptionsOra_bBrowse.Name = "pOptionsOra_bBrowse";
			this.pOptionsOra_bBrowse.Size = new Size(75, 23);
			this.pOptionsOra_bBrowse.TabIndex = 0;
			this.pOptionsOra_bBrowse.Text = "&Browse...";
			this.pOptionsOra_bBrowse.UseVisualStyleBackColor = true;
			this.pOptionsOra_tLobspath.Location = new Point(89, 12);
			this.pOptionsOra_tLobspath.Name = "pOptionsOra_tLobspath";
			this.pOptionsOra_tLobspath.ReadOnly = true;
			this.pOptionsOra_tLobspath.Size = new Size(353, 20);
			this.pOptionsOra_tLobspath.TabIndex = 1;
			this.pOptionsOra_lLobspath.AutoSize = true;
			this.pOptionsOra_lLobspath.ImeMode = ImeMode.NoControl;
			this.pOptionsOra_lLobspath.Location = new Point(25, 15);
			this.pOptionsOra_lLobspath.Name = "pOptionsOra_lLobspath";
			this.pOptionsOra_lLobspath.Size = new Size(58, 13);
			this.pOptionsOra_lLobspath.TabIndex = 0;
			this.pOptionsOra_lLobspath.Text = "Sortie LOB";
			this.pAdditionalAdr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pAdditionalAdr.BackColor = SystemColors.Control;
			this.pAdditionalAdr.Location = new Point(572, 1524);
			this.pAdditionalAdr.Name = "pAdditionalAdr";
			this.pAdditionalAdr.Size = new Size(512, 249);
			this.pAdditionalAdr.TabIndex = 218;

			// Anchored Bottom, Left and Right, the hidden description keeps its 4 px gap to the
			// panel's bottom edge (210 + 35 = 245 of 249) and widens with the panel.
			this.pAdditionalAdr_lWarningDesc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pAdditionalAdr_lWarningDesc.ImeMode = ImeMode.NoControl;
			this.pAdditionalAdr_lWarningDesc.Location = new Point(14, 210);
			this.pAdditionalAdr_lWarningDesc.Name = "pAdditionalAdr_lWarningDesc";
			this.pAdditionalAdr_lWarningDesc.Size = new Size(468, 35);
			this.pAdditionalAdr_lWarningDesc.TabIndex = 9;
			this.pAdditionalAdr_lWarningDesc.Text = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx (obbevia load)";
			this.pAdditionalAdr_lWarningDesc.Visible = false;
			// The hidden warning caption is anchored to the bottom as well. It ends at 192 + 13 =
			// 205, 5 px above the description, and the two move down together when the panel grows
			// taller.
			this.pAdditionalAdr_lWarning.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.pAdditionalAdr_lWarning.AutoSize = true;
			this.pAdditionalAdr_lWarning.ImeMode = ImeMode.NoControl;
			this.pAdditionalAdr_lWarning.Location = new Point(14, 192);
			this.pAdditionalAdr_lWarning.Name = "pAdditionalAdr_lWarning";
			this.pAdditionalAdr_lWarning.Size = new Size(76, 13);
			this.pAdditionalAdr_lWarning.TabIndex = 8;
			this.pAdditionalAdr_lWarning.Text = "Avertissement:";
			this.pAdditionalAdr_lWarning.Visible = false;
			// Check sits at x 421..496 and is anchored right. The password box to its left spans
			// 129..399 and stretches, so the 22 px gap between them is kept.
			this.pAdditionalAdr_bCheck.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pAdditionalAdr_bCheck.ImeMode = ImeMode.NoControl;
			this.pAdditionalAdr_bCheck.Location = new Point(421, 155);
			this.pAdditionalAdr_bCheck.Name = "pAdditionalAdr_bCheck";
			this.pAdditionalAdr_bCheck.Size = new Size(75, 23);
			this.pAdditionalAdr_bCheck.TabIndex = 2;
			this.pAdditionalAdr_bCheck.Text = "Chec&k";
			this.pAdditionalAdr_bCheck.UseVisualStyleBackColor = true;
			// The password text is masked with the system glyph.
			this.pAdditionalAdr_tPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pAdditionalAdr_tPassword.Location = new Point(129, 157);
			this.pAdditionalAdr_tPassword.Name = "pAdditionalAdr_tPassword";
			this.pAdditionalAdr_tPassword.Size = new Size(270, 20);
			this.pAdditionalAdr_tPassword.TabIndex = 1;
			this.pAdditionalAdr_tPassword.UseSystemPasswordChar = true;
			this.pAdditionalAdr_lPassword.AutoSize = true;
			this.pAdditionalAdr_lPassword.ImeMode = ImeMode.NoControl;
			this.pAdditionalAdr_lPassword.Location = new Point(49, 157);
			this.pAdditionalAdr_lPassword.Name = "pAdditionalAdr_lPassword";
			this.pAdditionalAdr_lPassword.Size = new Size(74, 13);
			this.pAdditionalAdr_lPassword.TabIndex = 5;
			this.pAdditionalAdr_lPassword.Text = "Mot de p&asse:";
			// The account name box is read-only and takes its value only from code. It stretches
			// with the panel like the password box below it.
			this.pAdditionalAdr_tAccount.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pAdditionalAdr_tAccount.Location = new Point(129, 127);
			this.pAdditionalAdr_tAccount.Name = "pAdditionalAdr_tAccount";
			this.pAdditionalAdr_tAccount.ReadOnly = true;
			this.pAdditionalAdr_tAccount.Size = new Size(270, 20);
			this.pAdditionalAdr_tAccount.TabIndex = 0;
			this.pAdditionalAdr_lAccount.AutoSize = true;
			this.pAdditionalAdr_lAccount.ImeMode = ImeMode.NoControl;
			this.pAdditionalAdr_lAccount.Location = new Point(38, 127);
			this.pAdditionalAdr_lAccount.Name = "pAdditionalAdr_lAccount";
			this.pAdditionalAdr_lAccount.Size = new Size(85, 13);
			this.pAdditionalAdr_lAccount.TabIndex = 3;
			this.pAdditionalAdr_lAccount.Text = "&Nom du compte:";
			this.pAdditionalAdr_lPlease.AutoSize = true;
			this.pAdditionalAdr_lPlease.ImeMode = ImeMode.NoControl;
			this.pAdditionalAdr_lPlease.Location = new Point(14, 99);
			this.pAdditionalAdr_lPlease.Name = "pAdditionalAdr_lPlease";
			this.pAdditionalAdr_lPlease.Size = new Size(332, 13);
			this.pAdditionalAdr_lPlease.TabIndex = 2;
			this.pAdditionalAdr_lPlease.Text = "S'il vous plait entrez le mot de passe du compte administrateur requis:";
			this.pAdditionalAdr_lObjects.AutoSize = true;
			this.pAdditionalAdr_lObjects.ImeMode = ImeMode.NoControl;
			this.pAdditionalAdr_lObjects.Location = new Point(14, 42);
			this.pAdditionalAdr_lObjects.Name = "pAdditionalAdr_lObjects";
			this.pAdditionalAdr_lObjects.Size = new Size(304, 13);
			this.pAdditionalAdr_lObjects.TabIndex = 1;
			this.pAdditionalAdr_lObjects.Text = "Recuperes des objets Active Directory sera cree sur le serveur.";
			this.pAdditionalAdr_lDomain.AutoSize = true;
			this.pAdditionalAdr_lDomain.ImeMode = ImeMode.NoControl;
			this.pAdditionalAdr_lDomain.Location = new Point(14, 22);
			this.pAdditionalAdr_lDomain.Name = "pAdditionalAdr_lDomain";
			this.pAdditionalAdr_lDomain.Size = new Size(490, 13);
			this.pAdditionalAdr_lDomain.TabIndex = 0;
			this.pAdditionalAdr_lDomain.Text = "Controleur de domaine avec des autorisations d'administrateur est requis pour executer la recuperation.";
			// For the messages view, the browser's context menu, scrollbars and keyboard shortcuts
			// are all off. ScriptErrorsSuppressed stops script-error dialogs from appearing.
			// TabStop false takes it out of Tab navigation, so its TabIndex of 1000 has no effect
			// on focus order.
			this.wMessages.IsWebBrowserContextMenuEnabled = false;
			this.wMessages.Location = new Point(24, 102);
			this.wMessages.MinimumSize = new Size(20, 20);
			this.wMessages.Name = "wMessages";
			this.wMessages.ScriptErrorsSuppressed = true;
			this.wMessages.ScrollBarsEnabled = false;
			this.wMessages.Size = new Size(512, 58);
			this.wMessages.TabIndex = 1000;
			this.wMessages.TabStop = false;
			this.wMessages.WebBrowserShortcutsEnabled = false;
			// The header view matches the messages view except that WebBrowserShortcutsEnabled is
			// left at its default of true, so browser keyboard shortcuts still work in it.
			this.wHeader.IsWebBrowserContextMenuEnabled = false;
			this.wHeader.Location = new Point(24, 40);
			this.wHeader.MinimumSize = new Size(20, 20);
			this.wHeader.Name = "wHeader";
			this.wHeader.ScriptErrorsSuppressed = true;
			this.wHeader.ScrollBarsEnabled = false;
			this.wHeader.Size = new Size(512, 56);
			this.wHeader.TabIndex = 1001;
			this.wHeader.TabStop = false;
			// The panel sets no anchoring or AutoScroll here, so it stays at 512x250.
			this.pOptionsUol.Location = new Point(22, 1803);
			this.pOptionsUol.Name = "pOptionsUol";
			this.pOptionsUol.Size = new Size(512, 250);
			this.pOptionsUol.TabIndex = 219;

			this.pOptionsUol_lItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsUol_lItems.CheckBoxes = true;
			this.pOptionsUol_lItems.FullRowSelect = true;
			this.pOptionsUol_lItems.GridLines = true;
			this.pOptionsUol_lItems.Location = new Point(15, 3);
			this.pOptionsUol_lItems.Name = "pOptionsUol_lItems";
			this.pOptionsUol_lItems.Size = new Size(480, 244);
			// The list keeps a reference to the ImageList object itself, so the images loaded into
			// it further down still show in this view even though the assignment comes first.
			this.pOptionsUol_lItems.SmallImageList = this.pOptionsUol_ilType;
			this.pOptionsUol_lItems.TabIndex = 2;
			this.pOptionsUol_lItems.UseCompatibleStateImageBehavior = false;
			this.pOptionsUol_lItems.View = View.Details;

			// These header widths total 80 + 180 + 100 + 100 + 100 = 560 px and are fixed, not
			// fitted to content.
			this.ItemType.Text = "Type";
			this.ItemType.Width = 80;
			this.Subject.Text = "Subject";
			this.Subject.Width = 180;
			this.From.Text = "From";
			this.From.Width = 100;
			this.To.Text = "To";
			this.To.Width = 100;
			this.ItemDate.Text = "Date";
			this.ItemDate.Width = 100;
			// This stream must hold at least three images for the three SetKeyName calls that
			// follow. After naming, an item can pick an icon by key as well as by index 0, 1 or 2.
			this.pOptionsUol_ilType.ImageStream = ((ImageListStreamer)(resources.GetObject("pOptionsUol_ilType.ImageStream")));
			this.pOptionsUol_ilType.TransparentColor = Color.Transparent;
			this.pOptionsUol_ilType.Images.SetKeyName(0, "empty16x16.png");
			this.pOptionsUol_ilType.Images.SetKeyName(1, "eps_closedHS.png");
			this.pOptionsUol_ilType.Images.SetKeyName(2, "109_AllAnnotations_Default_16x16_72.png");
			// Forty-nine keys, indexes 0 to 48, are named in order. The stream must hold at least
			// 49 images, or the first missing index throws. With keys, code can select an icon by
			// name, for example ImageKey = "ora.ico", instead of by its position 26.
			this.ilIcons.ImageStream = ((ImageListStreamer)(resources.GetObject("ilIcons.ImageStream")));
			this.ilIcons.TransparentColor = Color.Transparent;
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
			// The folder tree spans x 302..495 and y 19..244 and is anchored on all sides, so it
			// grows with its parent while the fixed-width options group on the left stays put.
			this.pOptionsOlr_tvFolders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pOptionsOlr_tvFolders.Location = new Point(302, 19);
			this.pOptionsOlr_tvFolders.Name = "pOptionsOlr_tvFolders";
			this.pOptionsOlr_tvFolders.Size = new Size(193, 225);
			this.pOptionsOlr_tvFolders.TabIndex = 4;
		}
	}
}
