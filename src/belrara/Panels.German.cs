/*
 * Writes the German-language layout and starting state of every wizard page control, one control
 * at a time: position, size, anchoring, tab order, caption, visibility and initial values. All
 * pages sit on one tall design surface. One column runs near x 20 to 24 and a second starts at x
 * 572, and the pages stack downward to y 2053. The method creates no controls and adds none to a
 * parent; it only writes properties, so every field it touches must already hold an instance or
 * the first access throws NullReferenceException. Each image list loads its stream from the
 * embedded resources before key names are attached to its images.
 */
namespace belrara {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	internal partial class Panels : UserControl {

		// Initializes the panels.
		private void InitializeComponentGerman() {
			// The resource manager reads the resources embedded for the Panels type. Below, it
			// supplies the image streams of pOptionsOlr_ilStates, pOptionsUol_ilType and ilIcons,
			// and the caption of label15; every other caption is written inline.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panels));
			// 
			// pFiles
			// 
			this.pFiles.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// The Anchor set just above ties pFiles to all four sides, so it stretches with its
			// parent in both directions. Its 512 by 256 design size is shared by the main page
			// panels, which is why child controls end at x 496, leaving a 16-pixel right margin to
			// match the 16-pixel left one.
			this.pFiles.BackColor = System.Drawing.SystemColors.Window;
			// y 168 places the file page below the two browser strips: wHeader covers 40 to 96 and
			// wMessages 102 to 160, leaving an 8-pixel gap. pFooter starts at 432, 8 pixels below
			// this panel's bottom edge at 168 + 256 = 424.
			this.pFiles.Location = new System.Drawing.Point(24, 168);
			this.pFiles.Name = "pFiles";
			this.pFiles.Size = new System.Drawing.Size(512, 256);
			// Tab order only compares siblings inside the same parent, so the large TabIndex
			// values on page panels (101, 202, 203, 204 and up) just sort them after
			// lower-numbered siblings and do not affect the buttons inside them.
			this.pFiles.TabIndex = 101;
			// 
			// pFiles_bDetect
			// 
			this.pFiles_bDetect.BackColor = System.Drawing.SystemColors.Control;
			// ImeMode.NoControl, repeated on most buttons and labels in this method, means the
			// control neither turns an input method editor on nor off when it receives focus.
			this.pFiles_bDetect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFiles_bDetect.Location = new System.Drawing.Point(273, 8);
			this.pFiles_bDetect.Name = "pFiles_bDetect";
			this.pFiles_bDetect.Size = new System.Drawing.Size(137, 24);
			this.pFiles_bDetect.TabIndex = 7;
			// An ampersand marks the following letter as the access key and is not drawn. This
			// caption shows as Automatische Erkennung with the A underlined, and Alt+A activates
			// the button while it is visible; showing a literal ampersand would need two of them.
			this.pFiles_bDetect.Text = "&Automatische Erkennung";
			this.pFiles_bDetect.UseVisualStyleBackColor = false;
			// Starts hidden, so the detection button is neither drawn nor reachable by Tab or by
			// its access key until code sets Visible to true.
			this.pFiles_bDetect.Visible = false;
			// 
			// pFiles_bRemoveFiles
			// 
			this.pFiles_bRemoveFiles.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			// Anchored to Top and Right just above, so when pFiles widens the remove button keeps
			// its 16-pixel gap to the right edge (371 + 125 = 496 of 512) instead of staying at x
			// 371.
			this.pFiles_bRemoveFiles.BackColor = System.Drawing.SystemColors.Control;
			this.pFiles_bRemoveFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFiles_bRemoveFiles.Location = new System.Drawing.Point(371, 8);
			this.pFiles_bRemoveFiles.Name = "pFiles_bRemoveFiles";
			this.pFiles_bRemoveFiles.Size = new System.Drawing.Size(125, 24);
			this.pFiles_bRemoveFiles.TabIndex = 8;
			this.pFiles_bRemoveFiles.Text = "&Entfernen von Dateien";
			// With UseVisualStyleBackColor false, the button paints with the BackColor set above,
			// SystemColors.Control, rather than the visual-style background; every wizard button
			// that sets a BackColor in this method pairs it with this false.
			this.pFiles_bRemoveFiles.UseVisualStyleBackColor = false;
			// 
			// pFiles_bAddFolder
			// 
			this.pFiles_bAddFolder.BackColor = System.Drawing.SystemColors.Control;
			this.pFiles_bAddFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The add buttons run left to right with 6-pixel gaps: add files spans x 16 to 150,
			// add folder 156 to 267, and the hidden detection button starts at 273.
			this.pFiles_bAddFolder.Location = new System.Drawing.Point(156, 8);
			this.pFiles_bAddFolder.Name = "pFiles_bAddFolder";
			this.pFiles_bAddFolder.Size = new System.Drawing.Size(111, 24);
			// TabIndex 2, 3, 7 and 8 on the pFiles buttons follow their left-to-right order: add
			// files, add folder, detection, remove. Tab skips the detection button while it is
			// hidden.
			this.pFiles_bAddFolder.TabIndex = 3;
			// This caption has no ampersand, so the add folder button has no access key, unlike
			// the other three buttons in its row.
			this.pFiles_bAddFolder.Text = "Ordner Hinzufügen";
			this.pFiles_bAddFolder.UseVisualStyleBackColor = false;
			// 
			// pFiles_bAddFiles
			// 
			this.pFiles_bAddFiles.BackColor = System.Drawing.SystemColors.Control;
			this.pFiles_bAddFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFiles_bAddFiles.Location = new System.Drawing.Point(16, 8);
			this.pFiles_bAddFiles.Name = "pFiles_bAddFiles";
			this.pFiles_bAddFiles.Size = new System.Drawing.Size(134, 24);
			this.pFiles_bAddFiles.TabIndex = 2;
			this.pFiles_bAddFiles.Text = "&Hinzufügen von Dateien";
			this.pFiles_bAddFiles.UseVisualStyleBackColor = false;
			// 
			// pSave
			// 
			this.pSave.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// pSave sits in the right column at x 572, level with wHeader at y 40. Its Window back
			// colour matches pFiles, pBackup, pFooter and pReport, while the option and mode pages
			// use SystemColors.Control.
			this.pSave.BackColor = System.Drawing.SystemColors.Window;
			this.pSave.Location = new System.Drawing.Point(572, 40);
			this.pSave.Name = "pSave";
			this.pSave.Size = new System.Drawing.Size(512, 256);
			this.pSave.TabIndex = 203;
			// 
			// pSave_chkToSubfolders
			// 
			this.pSave_chkToSubfolders.AutoSize = true;
			// Checked and CheckState describe the same state, and CheckState.Checked agrees with
			// Checked = true. The box therefore starts ticked, making recovery into subfolders the
			// preset choice.
			this.pSave_chkToSubfolders.Checked = true;
			this.pSave_chkToSubfolders.CheckState = CheckState.Checked;
			// Only the two pSave check boxes get an explicit 8-point Microsoft Sans Serif font;
			// every other control here inherits its font from its parent.
			this.pSave_chkToSubfolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pSave_chkToSubfolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// pSave rows from top to bottom: output path box from y 8 to 48, folder button from 56
			// to 80, subfolder check box at 103, demo check box at 124. Each check box is 17
			// pixels high.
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
			// AutoSize is on, so the 403-pixel width is only the design-time measure. At run time
			// the check box sizes itself to its caption in the font actually in use.
			this.pSave_chkDemoMode.Size = new System.Drawing.Size(403, 17);
			this.pSave_chkDemoMode.TabIndex = 7;
			this.pSave_chkDemoMode.Text = "Run im Demo-&Modus. Ergebnisse mit Demo-Einschrankungen produziert werden";
			this.pSave_chkDemoMode.UseVisualStyleBackColor = true;
			// Hidden at start, so the demo-mode option is neither shown nor reachable by Tab until
			// code sets Visible to true.
			this.pSave_chkDemoMode.Visible = false;
			// 
			// pSave_bSelDifferentFolder
			// 
			this.pSave_bSelDifferentFolder.BackColor = System.Drawing.SystemColors.Control;
			this.pSave_bSelDifferentFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The folder button sits 8 pixels under the 40-pixel path box (8 + 40 = 48, button at
			// 56).
			this.pSave_bSelDifferentFolder.Location = new System.Drawing.Point(16, 56);
			this.pSave_bSelDifferentFolder.Name = "pSave_bSelDifferentFolder";
			this.pSave_bSelDifferentFolder.Size = new System.Drawing.Size(182, 24);
			this.pSave_bSelDifferentFolder.TabIndex = 3;
			this.pSave_bSelDifferentFolder.Text = "&Wählen Sie einen anderen Ordner";
			this.pSave_bSelDifferentFolder.UseVisualStyleBackColor = false;
			// 
			// pSave_rOutFolder
			// 
			this.pSave_rOutFolder.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			// The Anchor set just above (Top, Left and Right) makes the path display widen with
			// pSave, while its height stays at 40.
			this.pSave_rOutFolder.Location = new System.Drawing.Point(16, 8);
			this.pSave_rOutFolder.Name = "pSave_rOutFolder";
			// ReadOnly with a vertical scroll bar lets the user read and scroll a long output path
			// across the two-line height but not edit it, so only code changes the folder text.
			this.pSave_rOutFolder.ReadOnly = true;
			this.pSave_rOutFolder.ScrollBars = RichTextBoxScrollBars.Vertical;
			this.pSave_rOutFolder.Size = new System.Drawing.Size(480, 40);
			this.pSave_rOutFolder.TabIndex = 1;
			// Starts empty; no default output folder is written into it here.
			this.pSave_rOutFolder.Text = "";
			// 
			// pBackup
			// 
			this.pBackup.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.pBackup.BackColor = System.Drawing.SystemColors.Window;
			// pBackup sits at y 504 in the left column, below pFooter (432 to 480). Its bottom at
			// 504 + 256 = 760 lines up with pReport's bottom in the right column (582 + 178).
			this.pBackup.Location = new System.Drawing.Point(24, 504);
			this.pBackup.Name = "pBackup";
			this.pBackup.Size = new System.Drawing.Size(512, 256);
			this.pBackup.TabIndex = 202;
			// 
			// pBackup_tFiles
			// 
			this.pBackup_tFiles.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.pBackup_tFiles.Location = new System.Drawing.Point(16, 8);
			// Multiline, read-only and anchored on all sides, the backup list fills pBackup inside
			// an 8-pixel frame: 16 + 480 = 496 across and 8 + 240 = 248 down, out of 512 by 256.
			this.pBackup_tFiles.Multiline = true;
			this.pBackup_tFiles.Name = "pBackup_tFiles";
			this.pBackup_tFiles.ReadOnly = true;
			this.pBackup_tFiles.ScrollBars = ScrollBars.Vertical;
			this.pBackup_tFiles.Size = new System.Drawing.Size(480, 240);
			this.pBackup_tFiles.TabIndex = 0;
			// 
			// pOptions
			// 
			this.pOptions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// Unlike the other upper pages, pOptions uses the Control back colour; its only
			// content is the grid docked over it.
			this.pOptions.BackColor = System.Drawing.SystemColors.Control;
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
			// DisableResizing keeps the column header row at a fixed height that the user cannot
			// drag.
			this.pOptions_dgvOptions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// DockStyle.Fill makes the grid cover its parent's client area. The Location and Size
			// below are replaced by docking and match only because pOptions is also 512 by 256.
			this.pOptions_dgvOptions.Dock = DockStyle.Fill;
			this.pOptions_dgvOptions.Location = new System.Drawing.Point(0, 0);
			this.pOptions_dgvOptions.Name = "pOptions_dgvOptions";
			this.pOptions_dgvOptions.ReadOnly = true;
			this.pOptions_dgvOptions.Size = new System.Drawing.Size(512, 256);
			this.pOptions_dgvOptions.TabIndex = 0;
			// 
			// pFooter_bHelp
			// 
			this.pFooter_bHelp.BackColor = System.Drawing.SystemColors.Control;
			this.pFooter_bHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The footer buttons are all 88 by 24 at y 8: help at x 16, cancel at 192, previous at
			// 312 and next at 408. Next ends at 496, leaving a 16-pixel margin in the 512-wide
			// footer.
			this.pFooter_bHelp.Location = new System.Drawing.Point(16, 8);
			this.pFooter_bHelp.Name = "pFooter_bHelp";
			this.pFooter_bHelp.Size = new System.Drawing.Size(88, 24);
			this.pFooter_bHelp.TabIndex = 0;
			// H&elp puts the access key on E, so Alt+E presses help.
			this.pFooter_bHelp.Text = "H&elp";
			this.pFooter_bHelp.UseVisualStyleBackColor = false;
			// 
			// pFooter_bCancel
			// 
			this.pFooter_bCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			// Cancel, previous and next are anchored to Top and Right, so they stay grouped at the
			// right edge if pFooter widens. Help keeps the default Top and Left anchoring and
			// stays at the left.
			this.pFooter_bCancel.BackColor = System.Drawing.SystemColors.Control;
			this.pFooter_bCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFooter_bCancel.Location = new System.Drawing.Point(192, 8);
			this.pFooter_bCancel.Name = "pFooter_bCancel";
			this.pFooter_bCancel.Size = new System.Drawing.Size(88, 24);
			// TabIndex 0 to 3 order the footer buttons help, cancel, previous, next, matching
			// their left-to-right placement.
			this.pFooter_bCancel.TabIndex = 1;
			this.pFooter_bCancel.Text = "&Cancel";
			this.pFooter_bCancel.UseVisualStyleBackColor = false;
			// 
			// pFooter
			// 
			this.pFooter.BackColor = System.Drawing.SystemColors.Window;
			// pFooter has no Anchor line, so it keeps the default Top and Left anchoring and its
			// 48-pixel height; unlike the page panels it does not stretch with its parent.
			this.pFooter.Location = new System.Drawing.Point(24, 432);
			this.pFooter.Name = "pFooter";
			this.pFooter.Size = new System.Drawing.Size(512, 48);
			this.pFooter.TabIndex = 207;
			// 
			// pFooter_bPrevious
			// 
			this.pFooter_bPrevious.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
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
			this.pFooter_bNext.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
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
			// pReport is 178 high rather than 256 and starts at y 582 in the right column. Like
			// pFooter it has no anchor, so it keeps that size.
			this.pReport.Location = new System.Drawing.Point(572, 582);
			this.pReport.Name = "pReport";
			this.pReport.Size = new System.Drawing.Size(512, 178);
			this.pReport.TabIndex = 204;
			// 
			// pReport_cntxMenu
			// 
			this.pReport_cntxMenu.Items.AddRange(new ToolStripItem[] {this.cutToolStripMenuItem, this.copyToolStripMenuItem, this.pasteToolStripMenuItem, this.deleteToolStripMenuItem});
			// The four menu items were attached to the menu just above, before their own
			// properties are set. AddRange stores the item objects themselves, so the settings
			// below apply to the same items the menu shows.
			this.pReport_cntxMenu.Name = "pReport_cntxMenu";
			// 108 by 92 fits four 22-pixel rows of 107-pixel items plus the menu border. AutoSize
			// stays at its default, so the strip measures its items itself.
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
			// Ctrl+C is bound to copy. ShowShortcutKeys false hides the Ctrl+C hint that would
			// otherwise be drawn at the right of the item.
			this.copyToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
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
			// pMode
			// 
			this.pMode.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// AutoScroll adds scroll bars whenever children extend past the panel's client area,
			// so the mode page stays reachable when it is shown smaller than its content.
			this.pMode.AutoScroll = true;
			this.pMode.BackColor = System.Drawing.SystemColors.Control;
			// pMode starts the lower block at y 805. It is 516 wide and starts at x 20 instead of
			// 24, so it still ends at 536 like the upper left-column pages.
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
			this.pMode_gbConfig.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// FlatStyle.Flat draws the group box border flat rather than with the themed style.
			this.pMode_gbConfig.FlatStyle = FlatStyle.Flat;
			this.pMode_gbConfig.Location = new System.Drawing.Point(6, 20);
			this.pMode_gbConfig.Name = "pMode_gbConfig";
			// Anchored on all sides just above, the group box resizes with pMode. It reaches 6 +
			// 503 = 509 across and 20 + 171 = 191 down, inside the 516 by 213 panel.
			this.pMode_gbConfig.Size = new System.Drawing.Size(503, 171);
			this.pMode_gbConfig.TabIndex = 0;
			this.pMode_gbConfig.TabStop = false;
			this.pMode_gbConfig.Text = "Recovery configuration";
			// 
			// label4
			// 
			this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// label4 explains the custom choice. It sits at y 115 under pMode_rCustom (y 95) and
			// is indented to x 40, so its text starts right of the radio circle at x 27.
			this.label4.Location = new System.Drawing.Point(40, 115);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(460, 36);
			this.label4.TabIndex = 3;
			this.label4.Text = "Wählen Sie diese Option, wenn Sie Recovery-Prozess mit bestimmten Konfigurationsoptionen ausgefuhrt werden mussen.";
			// 
			// pMode_rCustom
			// 
			this.pMode_rCustom.AutoSize = true;
			this.pMode_rCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pMode_rCustom.Location = new System.Drawing.Point(27, 95);
			this.pMode_rCustom.Name = "pMode_rCustom";
			this.pMode_rCustom.Size = new System.Drawing.Size(202, 17);
			this.pMode_rCustom.TabIndex = 1;
			this.pMode_rCustom.TabStop = true;
			// Alt+U selects custom mode, and Alt+T selects typical mode.
			this.pMode_rCustom.Text = "C&ustom (fur fortgeschrittene Benutzer)";
			this.pMode_rCustom.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// label3 describes the typical choice at y 53, directly under pMode_rTypical at y 33,
			// with the same x 40 indent as label4.
			this.label3.Location = new System.Drawing.Point(40, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(460, 23);
			this.label3.TabIndex = 1;
			this.label3.Text = "Laufen Recovery-Prozess mit Standard Optionen fur eine optimale Erholung Ergebnisse.";
			// 
			// pMode_rTypical
			// 
			this.pMode_rTypical.AutoSize = true;
			// Typical starts checked and custom unchecked, so a user who never changes this page
			// leaves typical selected.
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
			// pOptionsEsr
			// 
			this.pOptionsEsr.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// AutoScroll, as on pMode, brings up scroll bars when the page is smaller than its
			// folder list and options group.
			this.pOptionsEsr.AutoScroll = true;
			this.pOptionsEsr.BackColor = System.Drawing.SystemColors.Control;
			// y 1046 places this page below pMode (805 + 213 = 1018). pAdditionalSpr shares the
			// same row in the right column.
			this.pOptionsEsr.Location = new System.Drawing.Point(20, 1046);
			this.pOptionsEsr.Name = "pOptionsEsr";
			this.pOptionsEsr.Size = new System.Drawing.Size(516, 187);
			this.pOptionsEsr.TabIndex = 209;
			// 
			// pOptionsEsr_ScrollLabel
			// 
			this.pOptionsEsr_ScrollLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			// Anchored to Top and Right just above. With AutoSize and no text it has zero width,
			// so only its position near the right edge has any effect.
			this.pOptionsEsr_ScrollLabel.AutoSize = true;
			this.pOptionsEsr_ScrollLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsEsr_ScrollLabel.Location = new System.Drawing.Point(284, 171);
			this.pOptionsEsr_ScrollLabel.Name = "pOptionsEsr_ScrollLabel";
			this.pOptionsEsr_ScrollLabel.Size = new System.Drawing.Size(0, 13);
			this.pOptionsEsr_ScrollLabel.TabIndex = 211;
			// 
			// pOptionsEsr_gbOptions
			// 
			this.pOptionsEsr_gbOptions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
			// The Anchor set just above (Top, Bottom and Right, no Left) keeps the options group
			// 211 wide and slides it right when the page widens. The folder list, anchored on all
			// sides, takes the extra width.
			this.pOptionsEsr_gbOptions.Location = new System.Drawing.Point(288, 21);
			this.pOptionsEsr_gbOptions.Name = "pOptionsEsr_gbOptions";
			this.pOptionsEsr_gbOptions.Size = new System.Drawing.Size(211, 166);
			this.pOptionsEsr_gbOptions.TabIndex = 1;
			this.pOptionsEsr_gbOptions.TabStop = false;
			this.pOptionsEsr_gbOptions.Text = "Options";
			// 
			// pOptionsEsr_cbMessageClass
			// 
			this.pOptionsEsr_cbMessageClass.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// DropDownList lets the user pick only from the list's items and never type. No items
			// are added here, so the box stays empty until code fills Items.
			this.pOptionsEsr_cbMessageClass.DropDownStyle = ComboBoxStyle.DropDownList;
			this.pOptionsEsr_cbMessageClass.FormattingEnabled = true;
			// At y 132 the message class box sits right under label2 (y 116), its caption.
			this.pOptionsEsr_cbMessageClass.Location = new System.Drawing.Point(9, 132);
			this.pOptionsEsr_cbMessageClass.Name = "pOptionsEsr_cbMessageClass";
			this.pOptionsEsr_cbMessageClass.Size = new System.Drawing.Size(181, 21);
			this.pOptionsEsr_cbMessageClass.TabIndex = 4;
			// 
			// pOptionsEsr_chkDisk
			// 
			this.pOptionsEsr_chkDisk.AutoSize = true;
			this.pOptionsEsr_chkDisk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Both check boxes start unticked. Low-level at y 57 comes before force-disk at y 80
			// both on screen and in tab order (TabIndex 1, then 2).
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
			// Without AutoSize, the fixed 215 by 34 box lets this warning wrap over two lines.
			this.label1.Location = new System.Drawing.Point(6, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(215, 34);
			this.label1.TabIndex = 0;
			this.label1.Text = "Bitte beachten Sie, bevor Anderung alle Optionen";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(6, 116);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Standard Meldeklasse";
			// 
			// pOptionsEsr_lvFolders
			// 
			this.pOptionsEsr_lvFolders.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// CheckBoxes puts a tick box on each mailbox row. With FullRowSelect and GridLines in
			// Details view, each row is one selectable line under the columnHeader1 heading.
			this.pOptionsEsr_lvFolders.CheckBoxes = true;
			this.pOptionsEsr_lvFolders.FullRowSelect = true;
			this.pOptionsEsr_lvFolders.GridLines = true;
			this.pOptionsEsr_lvFolders.Location = new System.Drawing.Point(17, 26);
			this.pOptionsEsr_lvFolders.Name = "pOptionsEsr_lvFolders";
			this.pOptionsEsr_lvFolders.Size = new System.Drawing.Size(266, 160);
			this.pOptionsEsr_lvFolders.TabIndex = 0;
			this.pOptionsEsr_lvFolders.UseCompatibleStateImageBehavior = false;
			this.pOptionsEsr_lvFolders.View = View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Mailbox name";
			this.columnHeader1.Width = 280;
			// 
			// pOptionsEsr_lSelectFolders
			// 
			this.pOptionsEsr_lSelectFolders.AutoSize = true;
			this.pOptionsEsr_lSelectFolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The caption at y 10 sits just above the folder list, which starts at y 26.
			this.pOptionsEsr_lSelectFolders.Location = new System.Drawing.Point(14, 10);
			this.pOptionsEsr_lSelectFolders.Name = "pOptionsEsr_lSelectFolders";
			this.pOptionsEsr_lSelectFolders.Size = new System.Drawing.Size(117, 13);
			this.pOptionsEsr_lSelectFolders.TabIndex = 2;
			this.pOptionsEsr_lSelectFolders.Text = "Wählen Sie Ordner, um";
			// 
			// pOptionsMsr
			// 
			this.pOptionsMsr.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// AutoScroll adds scroll bars when the two group boxes, which reach y 235, do not fit
			// the shown height.
			this.pOptionsMsr.AutoScroll = true;
			this.pOptionsMsr.BackColor = System.Drawing.SystemColors.Control;
			// x 21 and y 1252 place this page below pOptionsEsr (1046 + 187 = 1233), with
			// pOptionsOra on the same row in the right column.
			this.pOptionsMsr.Location = new System.Drawing.Point(21, 1252);
			this.pOptionsMsr.Name = "pOptionsMsr";
			this.pOptionsMsr.Size = new System.Drawing.Size(513, 238);
			this.pOptionsMsr.TabIndex = 212;
			// 
			// pOptionsMsr_gbDecryptOpt
			// 
			this.pOptionsMsr_gbDecryptOpt.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// The decryption group spans y 164 to 235 and is the only group on this page anchored
			// on all sides, so it alone grows when the page gets taller.
			this.pOptionsMsr_gbDecryptOpt.Location = new System.Drawing.Point(6, 164);
			this.pOptionsMsr_gbDecryptOpt.Name = "pOptionsMsr_gbDecryptOpt";
			this.pOptionsMsr_gbDecryptOpt.Size = new System.Drawing.Size(505, 71);
			this.pOptionsMsr_gbDecryptOpt.TabIndex = 213;
			this.pOptionsMsr_gbDecryptOpt.TabStop = false;
			this.pOptionsMsr_gbDecryptOpt.Text = "Decryption options";
			// 
			// pOptionsMsr_tPassword
			// 
			this.pOptionsMsr_tPassword.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			// The key path row (y 18) and password row (y 46) share x 176 and a 228-pixel width,
			// so the two fields line up. Their labels both start at x 24.
			this.pOptionsMsr_tPassword.Location = new System.Drawing.Point(176, 46);
			this.pOptionsMsr_tPassword.Name = "pOptionsMsr_tPassword";
			this.pOptionsMsr_tPassword.Size = new System.Drawing.Size(228, 20);
			this.pOptionsMsr_tPassword.TabIndex = 14;
			// UseSystemPasswordChar masks what is typed with the system's password character. Text
			// still returns the typed characters unmasked.
			this.pOptionsMsr_tPassword.UseSystemPasswordChar = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label11.Location = new System.Drawing.Point(24, 49);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(56, 13);
			this.label11.TabIndex = 13;
			this.label11.Text = "P&assword:";
			// 
			// pOptionsMsr_bKeyBrowse
			// 
			this.pOptionsMsr_bKeyBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.pOptionsMsr_bKeyBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_bKeyBrowse.Location = new System.Drawing.Point(416, 17);
			this.pOptionsMsr_bKeyBrowse.Name = "pOptionsMsr_bKeyBrowse";
			this.pOptionsMsr_bKeyBrowse.Size = new System.Drawing.Size(75, 23);
			this.pOptionsMsr_bKeyBrowse.TabIndex = 12;
			this.pOptionsMsr_bKeyBrowse.Text = "Bro&wse...";
			this.pOptionsMsr_bKeyBrowse.UseVisualStyleBackColor = true;
			// 
			// pOptionsMsr_tKey
			// 
			this.pOptionsMsr_tKey.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.pOptionsMsr_tKey.Location = new System.Drawing.Point(176, 18);
			this.pOptionsMsr_tKey.Name = "pOptionsMsr_tKey";
			// Read-only, so the private key path cannot be typed and only code sets it; bKeyBrowse
			// sits to its right at x 416.
			this.pOptionsMsr_tKey.ReadOnly = true;
			this.pOptionsMsr_tKey.Size = new System.Drawing.Size(228, 20);
			this.pOptionsMsr_tKey.TabIndex = 11;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label10.Location = new System.Drawing.Point(24, 21);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(146, 13);
			this.label10.TabIndex = 10;
			this.label10.Text = "Privaten Schlussel Dateipfad:";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(6, 2);
			this.groupBox1.Name = "groupBox1";
			// groupBox1 is anchored to Top, Left and Right only, so it widens with the page but
			// keeps its 173-pixel height.
			this.groupBox1.Size = new System.Drawing.Size(505, 173);
			this.groupBox1.TabIndex = 212;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Recovery options";
			// 
			// pOptionsMsr_bLogBrowse
			// 
			this.pOptionsMsr_bLogBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.pOptionsMsr_bLogBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The backup and log rows follow one pattern: label at x 24, read-only path box from x
			// 130 to 404, Browse button from 416 to 491. The rows are 28 pixels apart (boxes at
			// 114 and 142).
			this.pOptionsMsr_bLogBrowse.Location = new System.Drawing.Point(416, 140);
			this.pOptionsMsr_bLogBrowse.Name = "pOptionsMsr_bLogBrowse";
			this.pOptionsMsr_bLogBrowse.Size = new System.Drawing.Size(75, 23);
			this.pOptionsMsr_bLogBrowse.TabIndex = 9;
			// The three Browse buttons on this page use different access keys (B&rowse, &Browse,
			// Bro&wse), so Alt+R, Alt+B and Alt+W each reach a different one.
			this.pOptionsMsr_bLogBrowse.Text = "B&rowse...";
			this.pOptionsMsr_bLogBrowse.UseVisualStyleBackColor = true;
			// 
			// pOptionsMsr_tLog
			// 
			this.pOptionsMsr_tLog.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.pOptionsMsr_tLog.Location = new System.Drawing.Point(130, 142);
			this.pOptionsMsr_tLog.Name = "pOptionsMsr_tLog";
			// Read-only, like the backup and key path boxes, so the log path can only change
			// through code.
			this.pOptionsMsr_tLog.ReadOnly = true;
			this.pOptionsMsr_tLog.Size = new System.Drawing.Size(274, 20);
			this.pOptionsMsr_tLog.TabIndex = 8;
			// 
			// pOptionsMsr_lLog
			// 
			this.pOptionsMsr_lLog.AutoSize = true;
			this.pOptionsMsr_lLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lLog.Location = new System.Drawing.Point(24, 144);
			this.pOptionsMsr_lLog.Name = "pOptionsMsr_lLog";
			this.pOptionsMsr_lLog.Size = new System.Drawing.Size(81, 13);
			this.pOptionsMsr_lLog.TabIndex = 7;
			this.pOptionsMsr_lLog.Text = "Log Datei Pfad:";
			// 
			// pOptionsMsr_bBackupBrowse
			// 
			this.pOptionsMsr_bBackupBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.pOptionsMsr_bBackupBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_bBackupBrowse.Location = new System.Drawing.Point(416, 112);
			this.pOptionsMsr_bBackupBrowse.Name = "pOptionsMsr_bBackupBrowse";
			this.pOptionsMsr_bBackupBrowse.Size = new System.Drawing.Size(75, 23);
			this.pOptionsMsr_bBackupBrowse.TabIndex = 6;
			this.pOptionsMsr_bBackupBrowse.Text = "&Browse...";
			this.pOptionsMsr_bBackupBrowse.UseVisualStyleBackColor = true;
			// 
			// pOptionsMsr_tBackup
			// 
			this.pOptionsMsr_tBackup.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.pOptionsMsr_tBackup.Location = new System.Drawing.Point(130, 114);
			this.pOptionsMsr_tBackup.Name = "pOptionsMsr_tBackup";
			this.pOptionsMsr_tBackup.ReadOnly = true;
			this.pOptionsMsr_tBackup.Size = new System.Drawing.Size(274, 20);
			this.pOptionsMsr_tBackup.TabIndex = 5;
			// 
			// pOptionsMsr_lBackup
			// 
			this.pOptionsMsr_lBackup.AutoSize = true;
			this.pOptionsMsr_lBackup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lBackup.Location = new System.Drawing.Point(24, 117);
			this.pOptionsMsr_lBackup.Name = "pOptionsMsr_lBackup";
			this.pOptionsMsr_lBackup.Size = new System.Drawing.Size(100, 13);
			this.pOptionsMsr_lBackup.TabIndex = 4;
			this.pOptionsMsr_lBackup.Text = "Backup Datei Pfad:";
			// 
			// pOptionsMsr_lFixTip
			// 
			this.pOptionsMsr_lFixTip.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.pOptionsMsr_lFixTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The tip is a fixed 478 by 27 box rather than AutoSize, so its text wraps inside it.
			// It sits at y 84, right under pOptionsMsr_Fix at y 66.
			this.pOptionsMsr_lFixTip.Location = new System.Drawing.Point(24, 84);
			this.pOptionsMsr_lFixTip.Name = "pOptionsMsr_lFixTip";
			this.pOptionsMsr_lFixTip.Size = new System.Drawing.Size(478, 27);
			this.pOptionsMsr_lFixTip.TabIndex = 3;
			// The two literals are joined into a single caption; the break between them falls
			// mid-word only in the source, not on screen.
			this.pOptionsMsr_lFixTip.Text = "Berechnete Spalten werden als null geschaffen werden, um das Problem der gekreuzt" +
			"en Links in benutzerdefinierten Funktionen zu losen.";
			// 
			// pOptionsMsr_Fix
			// 
			this.pOptionsMsr_Fix.AutoSize = true;
			this.pOptionsMsr_Fix.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Alt+X ticks this check box. It starts unticked, as does the deleted-records search
			// above it.
			this.pOptionsMsr_Fix.Location = new System.Drawing.Point(27, 66);
			this.pOptionsMsr_Fix.Name = "pOptionsMsr_Fix";
			this.pOptionsMsr_Fix.Size = new System.Drawing.Size(177, 17);
			this.pOptionsMsr_Fix.TabIndex = 2;
			this.pOptionsMsr_Fix.Text = " Fi&x computed columns problem ";
			this.pOptionsMsr_Fix.UseVisualStyleBackColor = true;
			// 
			// pOptionsMsr_lSearchTip
			// 
			this.pOptionsMsr_lSearchTip.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.pOptionsMsr_lSearchTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lSearchTip.Location = new System.Drawing.Point(24, 35);
			this.pOptionsMsr_lSearchTip.Name = "pOptionsMsr_lSearchTip";
			this.pOptionsMsr_lSearchTip.Size = new System.Drawing.Size(475, 28);
			this.pOptionsMsr_lSearchTip.TabIndex = 1;
			this.pOptionsMsr_lSearchTip.Text = "Alle geloschten Datensatze wiederhergestellt werden, aber die Geschwindigkeit des" +
			" Recovery-Prozess wird abnehmen.";
			// 
			// pOptionsMsr_chkSearch
			// 
			this.pOptionsMsr_chkSearch.AutoSize = true;
			this.pOptionsMsr_chkSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_chkSearch.Location = new System.Drawing.Point(27, 17);
			this.pOptionsMsr_chkSearch.Name = "pOptionsMsr_chkSearch";
			this.pOptionsMsr_chkSearch.Size = new System.Drawing.Size(157, 17);
			this.pOptionsMsr_chkSearch.TabIndex = 0;
			// The leading and trailing spaces belong to the caption and widen the AutoSize box.
			// Alt+D toggles the search.
			this.pOptionsMsr_chkSearch.Text = " Search for &deleted records ";
			this.pOptionsMsr_chkSearch.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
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
			// pOptionsOlr
			// 
			this.pOptionsOlr.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// pOptionsOlr has no AutoScroll, unlike the Esr and Msr pages, so content past its
			// 249-pixel height is clipped rather than scrolled.
			this.pOptionsOlr.BackColor = System.Drawing.SystemColors.Control;
			this.pOptionsOlr.Location = new System.Drawing.Point(22, 1524);
			this.pOptionsOlr.Name = "pOptionsOlr";
			this.pOptionsOlr.Size = new System.Drawing.Size(512, 249);
			this.pOptionsOlr.TabIndex = 214;
			// 
			// pOptionsOlr_gbOptions
			// 
			this.pOptionsOlr_gbOptions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left))));
			// The Anchor set just above (Top, Bottom and Left) lets the options group grow only in
			// height; its width stays 286. The folder tree to its right, anchored on all sides,
			// takes any extra width.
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
			// A label cannot take focus, so Alt+A on this label moves focus to the next control in
			// tab order, the message limit box (TabIndex 2, then 3).
			this.pOptionsOlr_MaxMessage.Text = "M&aximale Menge pro Nachricht Ordner";
			// 
			// pOptionsOlr_tMaxMessage
			// 
			this.pOptionsOlr_tMaxMessage.Location = new System.Drawing.Point(198, 16);
			this.pOptionsOlr_tMaxMessage.Name = "pOptionsOlr_tMaxMessage";
			this.pOptionsOlr_tMaxMessage.Size = new System.Drawing.Size(64, 20);
			this.pOptionsOlr_tMaxMessage.TabIndex = 3;
			this.pOptionsOlr_tMaxMessage.Text = "15000";
			// 
			// pOptionsOlr_tvFolders
			// 
			this.pOptionsOlr_tvFolders.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// The tree starts at x 302, just right of the options group (7 + 286 = 293), and runs
			// down to y 244.
			this.pOptionsOlr_tvFolders.Location = new System.Drawing.Point(302, 19);
			this.pOptionsOlr_tvFolders.Name = "pOptionsOlr_tvFolders";
			this.pOptionsOlr_tvFolders.Size = new System.Drawing.Size(193, 225);
			this.pOptionsOlr_tvFolders.TabIndex = 4;
			// 
			// pOptionsOlr_ilStates
			// 
			this.pOptionsOlr_ilStates.ImageStream = (ImageListStreamer)(resources.GetObject("pOptionsOlr_ilStates.ImageStream"));
			// The state images come from the stream loaded just above. TransparentColor set to
			// Transparent means no colour is keyed out of them.
			this.pOptionsOlr_ilStates.TransparentColor = System.Drawing.Color.Transparent;
			// Key names are attached by index only after the stream has loaded, so indices 0 to 2
			// must exist in it. Code can then fetch an image by key, for example
			// Images["defCheck1.ico"], instead of by position.
			this.pOptionsOlr_ilStates.Images.SetKeyName(0, "defCheck0.ico");
			this.pOptionsOlr_ilStates.Images.SetKeyName(1, "defCheck1.ico");
			this.pOptionsOlr_ilStates.Images.SetKeyName(2, "defCheck2.ico");
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(299, 3);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(117, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "&Wählen Sie Ordner, um";
			// 
			// pAdditionalMr
			// 
			this.pAdditionalMr.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.pAdditionalMr.AutoScroll = true;
			this.pAdditionalMr.BackColor = System.Drawing.SystemColors.Control;
			// This is the right-column partner of pMode at y 805. It is 550 wide, so it ends at x
			// 1122, just left of pLicense at 1130.
			this.pAdditionalMr.Location = new System.Drawing.Point(572, 805);
			this.pAdditionalMr.Name = "pAdditionalMr";
			this.pAdditionalMr.Size = new System.Drawing.Size(550, 213);
			this.pAdditionalMr.TabIndex = 215;
			// 
			// pAdditionalMr_tPassword
			// 
			this.pAdditionalMr_tPassword.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.pAdditionalMr_tPassword.Location = new System.Drawing.Point(16, 151);
			this.pAdditionalMr_tPassword.Name = "pAdditionalMr_tPassword";
			// PasswordChar '*' is set, but UseSystemPasswordChar below is true and takes
			// precedence, so the box shows the system mask character instead of '*'.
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
			this.label13.Size = new System.Drawing.Size(124, 13);
			this.label13.TabIndex = 4;
			this.label13.Text = "Passwort fur die Vorlage:";
			// 
			// pAdditionalMr_tEmail
			// 
			this.pAdditionalMr_tEmail.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.pAdditionalMr_tEmail.Location = new System.Drawing.Point(16, 91);
			this.pAdditionalMr_tEmail.Name = "pAdditionalMr_tEmail";
			// The e-mail box is read-only, while the template password below is editable.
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
			this.pAdditionalMr_bBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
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
			this.pAdditionalMr_tTemplate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			// The template box ends at x 449 and the Browse button starts at 455, a 6-pixel gap.
			// Both end at the x 530 line that the e-mail and password boxes also reach (16 + 514).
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
			// Alt+T on this label moves focus to the next control in tab order, the template path
			// box at TabIndex 2.
			this.label8.Location = new System.Drawing.Point(13, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(70, 13);
			this.label8.TabIndex = 1;
			this.label8.Text = "&Template file:";
			// 
			// pAdditionalSpr
			// 
			this.pAdditionalSpr.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.pAdditionalSpr.AutoScroll = true;
			this.pAdditionalSpr.BackColor = System.Drawing.SystemColors.Control;
			this.pAdditionalSpr.Location = new System.Drawing.Point(572, 1046);
			this.pAdditionalSpr.Name = "pAdditionalSpr";
			this.pAdditionalSpr.Size = new System.Drawing.Size(550, 187);
			this.pAdditionalSpr.TabIndex = 216;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.groupBox2.Location = new System.Drawing.Point(7, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(535, 168);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Web Server Extensions directory";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(7, 62);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(470, 13);
			this.label14.TabIndex = 0;
			// The two literals are joined into one caption for label14.
			this.label14.Text = "Standard Registry-Pfad enthalt keine Verknupfung zu SharePoint Web Server Extensi" +
			"ons-Dateien.";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(8, 99);
			this.label7.Name = "label7";
			// label7 has no text and AutoSize on, so it has zero width and draws nothing at (8,
			// 99).
			this.label7.Size = new System.Drawing.Size(0, 13);
			this.label7.TabIndex = 5;
			// 
			// label15
			// 
			this.label15.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label15.Location = new System.Drawing.Point(7, 112);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(518, 50);
			this.label15.TabIndex = 1;
			// label15 is the only caption read from the resources instead of written inline.
			// GetString looks it up under the name label15.Text, and the label stays hidden until
			// code shows it.
			this.label15.Text = resources.GetString("label15.Text");
			this.label15.Visible = false;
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
			// pAdditionalSpr_bBrowseServer
			// 
			this.pAdditionalSpr_bBrowseServer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.pAdditionalSpr_bBrowseServer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The Browse button is anchored to Top and Right, and the server path box to Top, Left
			// and Right, so the box widens while the button keeps to the right edge.
			this.pAdditionalSpr_bBrowseServer.Location = new System.Drawing.Point(452, 20);
			this.pAdditionalSpr_bBrowseServer.Name = "pAdditionalSpr_bBrowseServer";
			this.pAdditionalSpr_bBrowseServer.Size = new System.Drawing.Size(75, 23);
			this.pAdditionalSpr_bBrowseServer.TabIndex = 4;
			this.pAdditionalSpr_bBrowseServer.Text = "&Browse...";
			this.pAdditionalSpr_bBrowseServer.UseVisualStyleBackColor = true;
			// 
			// pAdditionalSpr_tServerPath
			// 
			this.pAdditionalSpr_tServerPath.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.pAdditionalSpr_tServerPath.Location = new System.Drawing.Point(10, 22);
			this.pAdditionalSpr_tServerPath.Name = "pAdditionalSpr_tServerPath";
			this.pAdditionalSpr_tServerPath.ReadOnly = true;
			this.pAdditionalSpr_tServerPath.Size = new System.Drawing.Size(437, 20);
			this.pAdditionalSpr_tServerPath.TabIndex = 3;
			// 
			// pOptionsOra
			// 
			this.pOptionsOra.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			// AutoScroll brings up scroll bars when the size row near y 235 falls outside the
			// shown height.
			this.pOptionsOra.AutoScroll = true;
			this.pOptionsOra.BackColor = System.Drawing.SystemColors.Control;
			this.pOptionsOra.Location = new System.Drawing.Point(572, 1252);
			this.pOptionsOra.Name = "pOptionsOra";
			this.pOptionsOra.Size = new System.Drawing.Size(550, 238);
			this.pOptionsOra.TabIndex = 217;
			// 
			// pOptionsOra_lLobspath
			// 
			this.pOptionsOra_lLobspath.AutoSize = true;
			this.pOptionsOra_lLobspath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_lLobspath.Location = new System.Drawing.Point(5, 15);
			this.pOptionsOra_lLobspath.Name = "pOptionsOra_lLobspath";
			this.pOptionsOra_lLobspath.Size = new System.Drawing.Size(78, 13);
			this.pOptionsOra_lLobspath.TabIndex = 0;
			this.pOptionsOra_lLobspath.Text = "LOBs Ausgang";
			// 
			// pOptionsOra_tLobspath
			// 
			this.pOptionsOra_tLobspath.Location = new System.Drawing.Point(89, 12);
			this.pOptionsOra_tLobspath.Name = "pOptionsOra_tLobspath";
			this.pOptionsOra_tLobspath.ReadOnly = true;
			this.pOptionsOra_tLobspath.Size = new System.Drawing.Size(353, 20);
			this.pOptionsOra_tLobspath.TabIndex = 1;
			// 
			// pOptionsOra_bBrowse
			// 
			this.pOptionsOra_bBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_bBrowse.Location = new System.Drawing.Point(448, 9);
			this.pOptionsOra_bBrowse.Name = "pOptionsOra_bBrowse";
			this.pOptionsOra_bBrowse.Size = new System.Drawing.Size(75, 23);
			// Neither this Browse button nor the LOB path box has an anchor, so both keep fixed
			// positions when the page widens.
			this.pOptionsOra_bBrowse.TabIndex = 0;
			this.pOptionsOra_bBrowse.Text = "&Browse...";
			this.pOptionsOra_bBrowse.UseVisualStyleBackColor = true;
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
			// Only pOptionsOra_chkFixDeleted starts visible on this page. The missed-parts,
			// damaged-data, lost-records and fix-damaged check boxes are hidden, so they cannot be
			// seen or reached by Tab until code shows them.
			this.pOptionsOra_chkSearchMissed.Visible = false;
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
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(22, 38);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(245, 126);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Recovery options";
			// 
			// pOptionsOra_rFromAll
			// 
			this.pOptionsOra_rFromAll.AutoSize = true;
			// From all database starts checked, and Only from (Alt+Y) starts unchecked.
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
			// pOptionsOra_rOnlySource
			// 
			this.pOptionsOra_rOnlySource.AutoSize = true;
			this.pOptionsOra_rOnlySource.Checked = true;
			// Source file starts checked but disabled, and table space below is disabled too. The
			// user cannot switch between the two while they stay disabled; the checked one is the
			// preset choice.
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
			// groupBox4
			// 
			this.groupBox4.Location = new System.Drawing.Point(280, 38);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(243, 126);
			this.groupBox4.TabIndex = 8;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Fix data";
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(14, 59);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(175, 58);
			this.panel1.TabIndex = 4;
			// 
			// pOptionsOra_lExtansions
			// 
			this.pOptionsOra_lExtansions.AutoSize = true;
			this.pOptionsOra_lExtansions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_lExtansions.Location = new System.Drawing.Point(12, 175);
			this.pOptionsOra_lExtansions.Name = "pOptionsOra_lExtansions";
			this.pOptionsOra_lExtansions.Size = new System.Drawing.Size(231, 13);
			this.pOptionsOra_lExtansions.TabIndex = 9;
			this.pOptionsOra_lExtansions.Text = "Wieder nur Dateien mit fol&genden Verlangerung";
			// 
			// pOptionsOra_cbDataFilesExtansion
			// 
			this.pOptionsOra_cbDataFilesExtansion.FormattingEnabled = true;
			// With the default DropDown style the user can type an extension pattern as well as
			// pick one. It starts as the single character *.
			this.pOptionsOra_cbDataFilesExtansion.Location = new System.Drawing.Point(247, 172);
			this.pOptionsOra_cbDataFilesExtansion.Name = "pOptionsOra_cbDataFilesExtansion";
			this.pOptionsOra_cbDataFilesExtansion.Size = new System.Drawing.Size(138, 21);
			this.pOptionsOra_cbDataFilesExtansion.TabIndex = 10;
			this.pOptionsOra_cbDataFilesExtansion.Text = "*";
			// 
			// pOptionsOra_chkHalt
			// 
			this.pOptionsOra_chkHalt.AutoSize = true;
			this.pOptionsOra_chkHalt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Starts unticked; the caption's access key is Alt+U.
			this.pOptionsOra_chkHalt.Location = new System.Drawing.Point(15, 196);
			this.pOptionsOra_chkHalt.Name = "pOptionsOra_chkHalt";
			this.pOptionsOra_chkHalt.Size = new System.Drawing.Size(312, 17);
			this.pOptionsOra_chkHalt.TabIndex = 11;
			this.pOptionsOra_chkHalt.Text = "Halt Erhol&ung, wenn der Beginn der Quelldatei ist beschadigt";
			this.pOptionsOra_chkHalt.UseVisualStyleBackColor = true;
			// 
			// pOptionsOra_lMaxSize
			// 
			this.pOptionsOra_lMaxSize.AutoSize = true;
			this.pOptionsOra_lMaxSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_lMaxSize.Location = new System.Drawing.Point(48, 222);
			this.pOptionsOra_lMaxSize.Name = "pOptionsOra_lMaxSize";
			this.pOptionsOra_lMaxSize.Size = new System.Drawing.Size(193, 13);
			this.pOptionsOra_lMaxSize.TabIndex = 12;
			this.pOptionsOra_lMaxSize.Text = "Maxi&male Grosse einer leeren Datei Teil";
			// 
			// pOptionsOra_tMaxSize
			// 
			this.pOptionsOra_tMaxSize.Location = new System.Drawing.Point(247, 215);
			// The size row reads left to right: caption ending near x 241, box from 247 to 326,
			// then the bytes unit at 332. The box starts at 0 and, like the message limit box,
			// holds text that must be parsed.
			this.pOptionsOra_tMaxSize.Name = "pOptionsOra_tMaxSize";
			this.pOptionsOra_tMaxSize.Size = new System.Drawing.Size(79, 20);
			this.pOptionsOra_tMaxSize.TabIndex = 13;
			this.pOptionsOra_tMaxSize.Text = "0";
			// 
			// pOptionsOra_lBytes
			// 
			this.pOptionsOra_lBytes.AutoSize = true;
			this.pOptionsOra_lBytes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_lBytes.Location = new System.Drawing.Point(332, 218);
			this.pOptionsOra_lBytes.Name = "pOptionsOra_lBytes";
			this.pOptionsOra_lBytes.Size = new System.Drawing.Size(32, 13);
			this.pOptionsOra_lBytes.TabIndex = 14;
			this.pOptionsOra_lBytes.Text = "bytes";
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
			// pAdditionalAdr
			// 
			this.pAdditionalAdr.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.pAdditionalAdr.BackColor = System.Drawing.SystemColors.Control;
			this.pAdditionalAdr.Location = new System.Drawing.Point(572, 1524);
			// pAdditionalAdr is 495 wide and has no AutoScroll; its warning text is anchored to
			// the bottom edge.
			this.pAdditionalAdr.Name = "pAdditionalAdr";
			this.pAdditionalAdr.Size = new System.Drawing.Size(495, 249);
			this.pAdditionalAdr.TabIndex = 218;
			// 
			// pAdditionalAdr_lDomain
			// 
			this.pAdditionalAdr_lDomain.AutoSize = true;
			this.pAdditionalAdr_lDomain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lDomain.Location = new System.Drawing.Point(14, 22);
			this.pAdditionalAdr_lDomain.Name = "pAdditionalAdr_lDomain";
			this.pAdditionalAdr_lDomain.Size = new System.Drawing.Size(428, 13);
			this.pAdditionalAdr_lDomain.TabIndex = 0;
			// The two literals are joined into one caption describing the required domain
			// controller rights.
			this.pAdditionalAdr_lDomain.Text = "Domain-Controller mit Administratorberechtigungen erforderlich ist, um die Erholu" +
			"ng laufen.";
			// 
			// pAdditionalAdr_lObjects
			// 
			this.pAdditionalAdr_lObjects.AutoSize = true;
			this.pAdditionalAdr_lObjects.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lObjects.Location = new System.Drawing.Point(14, 42);
			this.pAdditionalAdr_lObjects.Name = "pAdditionalAdr_lObjects";
			this.pAdditionalAdr_lObjects.Size = new System.Drawing.Size(327, 13);
			this.pAdditionalAdr_lObjects.TabIndex = 1;
			this.pAdditionalAdr_lObjects.Text = "Recovered Active Directory Objekte auf dem Server erstellt werden.";
			// 
			// pAdditionalAdr_lPlease
			// 
			this.pAdditionalAdr_lPlease.AutoSize = true;
			this.pAdditionalAdr_lPlease.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lPlease.Location = new System.Drawing.Point(14, 99);
			this.pAdditionalAdr_lPlease.Name = "pAdditionalAdr_lPlease";
			this.pAdditionalAdr_lPlease.Size = new System.Drawing.Size(345, 13);
			this.pAdditionalAdr_lPlease.TabIndex = 2;
			this.pAdditionalAdr_lPlease.Text = "Bitte geben Sie das Passwort fur den Administrator-Account erforderlich:";
			// 
			// pAdditionalAdr_tAccount
			// 
			this.pAdditionalAdr_tAccount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			// The account name is read-only and the password below is editable, so the user enters
			// only the password; the account text comes from code.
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
			this.pAdditionalAdr_lAccount.Location = new System.Drawing.Point(56, 127);
			this.pAdditionalAdr_lAccount.Name = "pAdditionalAdr_lAccount";
			this.pAdditionalAdr_lAccount.Size = new System.Drawing.Size(64, 13);
			this.pAdditionalAdr_lAccount.TabIndex = 3;
			this.pAdditionalAdr_lAccount.Text = "&Kontoname:";
			// 
			// pAdditionalAdr_tPassword
			// 
			this.pAdditionalAdr_tPassword.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.pAdditionalAdr_tPassword.Location = new System.Drawing.Point(129, 157);
			this.pAdditionalAdr_tPassword.Name = "pAdditionalAdr_tPassword";
			this.pAdditionalAdr_tPassword.Size = new System.Drawing.Size(253, 20);
			this.pAdditionalAdr_tPassword.TabIndex = 1;
			// The password box masks input with the system password character. It has the same x
			// 129 and 253-pixel width as the account box, so the two line up.
			this.pAdditionalAdr_tPassword.UseSystemPasswordChar = true;
			// 
			// pAdditionalAdr_lPassword
			// 
			this.pAdditionalAdr_lPassword.AutoSize = true;
			this.pAdditionalAdr_lPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lPassword.Location = new System.Drawing.Point(67, 157);
			this.pAdditionalAdr_lPassword.Name = "pAdditionalAdr_lPassword";
			this.pAdditionalAdr_lPassword.Size = new System.Drawing.Size(53, 13);
			this.pAdditionalAdr_lPassword.TabIndex = 5;
			this.pAdditionalAdr_lPassword.Text = "Pass&wort:";
			// 
			// pAdditionalAdr_bCheck
			// 
			this.pAdditionalAdr_bCheck.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.pAdditionalAdr_bCheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_bCheck.Location = new System.Drawing.Point(404, 155);
			this.pAdditionalAdr_bCheck.Name = "pAdditionalAdr_bCheck";
			this.pAdditionalAdr_bCheck.Size = new System.Drawing.Size(75, 23);
			this.pAdditionalAdr_bCheck.TabIndex = 2;
			this.pAdditionalAdr_bCheck.Text = "Chec&k";
			this.pAdditionalAdr_bCheck.UseVisualStyleBackColor = true;
			// 
			// pAdditionalAdr_lWarning
			// 
			this.pAdditionalAdr_lWarning.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			// Both warning labels are anchored to the bottom edge, so they keep their distance
			// from it if the page gets taller. Both start hidden until code shows them.
			this.pAdditionalAdr_lWarning.AutoSize = true;
			this.pAdditionalAdr_lWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lWarning.Location = new System.Drawing.Point(14, 192);
			this.pAdditionalAdr_lWarning.Name = "pAdditionalAdr_lWarning";
			this.pAdditionalAdr_lWarning.Size = new System.Drawing.Size(50, 13);
			this.pAdditionalAdr_lWarning.TabIndex = 8;
			this.pAdditionalAdr_lWarning.Text = "Warning:";
			this.pAdditionalAdr_lWarning.Visible = false;
			// 
			// pAdditionalAdr_lWarningDesc
			// 
			this.pAdditionalAdr_lWarningDesc.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.pAdditionalAdr_lWarningDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lWarningDesc.Location = new System.Drawing.Point(14, 210);
			this.pAdditionalAdr_lWarningDesc.Name = "pAdditionalAdr_lWarningDesc";
			this.pAdditionalAdr_lWarningDesc.Size = new System.Drawing.Size(451, 35);
			this.pAdditionalAdr_lWarningDesc.TabIndex = 9;
			this.pAdditionalAdr_lWarningDesc.Text = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx (obbevia load)";
			this.pAdditionalAdr_lWarningDesc.Visible = false;
			// 
			// wMessages
			// 
			this.wMessages.IsWebBrowserContextMenuEnabled = false;
			// The message strip is a WebBrowser used as a display surface. It has no context menu
			// and no scroll bars, script errors are suppressed instead of shown as dialogs,
			// browser shortcut keys are off, and TabStop is false so Tab skips it.
			this.wMessages.Location = new System.Drawing.Point(24, 102);
			this.wMessages.MinimumSize = new System.Drawing.Size(20, 20);
			this.wMessages.Name = "wMessages";
			this.wMessages.ScriptErrorsSuppressed = true;
			this.wMessages.ScrollBarsEnabled = false;
			this.wMessages.Size = new System.Drawing.Size(512, 58);
			// TabIndex 1000 and 1001 sort the two browser strips after every other sibling,
			// although TabStop false already keeps Tab from landing on them.
			this.wMessages.TabIndex = 1000;
			this.wMessages.TabStop = false;
			this.wMessages.WebBrowserShortcutsEnabled = false;
			// 
			// wHeader
			// 
			this.wHeader.IsWebBrowserContextMenuEnabled = false;
			// wHeader matches wMessages except that it leaves WebBrowserShortcutsEnabled at its
			// default.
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
			this.pOptionsUol.Location = new System.Drawing.Point(22, 1803);
			// pOptionsUol is the last page in the left column, from y 1803 to 2053. It sets no
			// anchor and no AutoScroll.
			this.pOptionsUol.Name = "pOptionsUol";
			this.pOptionsUol.Size = new System.Drawing.Size(512, 250);
			this.pOptionsUol.TabIndex = 219;
			// 
			// pOptionsUol_lItems
			// 
			this.pOptionsUol_lItems.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.pOptionsUol_lItems.CheckBoxes = true;
			this.pOptionsUol_lItems.FullRowSelect = true;
			this.pOptionsUol_lItems.GridLines = true;
			this.pOptionsUol_lItems.Location = new System.Drawing.Point(15, 3);
			this.pOptionsUol_lItems.Name = "pOptionsUol_lItems";
			this.pOptionsUol_lItems.Size = new System.Drawing.Size(480, 244);
			// The list view stores a reference to pOptionsUol_ilType, whose images are loaded a
			// few lines further down. Because it is the same ImageList object, those images reach
			// the list view through this reference.
			this.pOptionsUol_lItems.SmallImageList = this.pOptionsUol_ilType;
			this.pOptionsUol_lItems.TabIndex = 2;
			this.pOptionsUol_lItems.UseCompatibleStateImageBehavior = false;
			this.pOptionsUol_lItems.View = View.Details;
			// 
			// pOptionsUol_ilType
			// 
			this.pOptionsUol_ilType.ImageStream = (ImageListStreamer)(resources.GetObject("pOptionsUol_ilType.ImageStream"));
			this.pOptionsUol_ilType.TransparentColor = System.Drawing.Color.Transparent;
			// The three type images get keys at indices 0 to 2, after the stream above has loaded.
			// Rows of pOptionsUol_lItems can then name an image by ImageKey or by ImageIndex.
			this.pOptionsUol_ilType.Images.SetKeyName(0, "empty16x16.png");
			this.pOptionsUol_ilType.Images.SetKeyName(1, "eps_closedHS.png");
			this.pOptionsUol_ilType.Images.SetKeyName(2, "109_AllAnnotations_Default_16x16_72.png");
			// 
			// ItemType
			// 
			this.ItemType.Text = "Type";
			this.ItemType.Width = 80;
			// 
			// Subject
			// 
			this.Subject.Text = "Subject";
			// Subject is the widest column at 180 pixels. Type is 80, and From, To and Date are
			// 100 each.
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
			// ilIcons
			// 
			this.ilIcons.ImageStream = (ImageListStreamer)(resources.GetObject("ilIcons.ImageStream"));
			// ilIcons loads its icons from the resource stream and names them by index, 0 to 48,
			// in alphabetical order of the names. A lookup by key such as Images["pdf.ico"]
			// returns the image at index 28. Every index named here must exist in the loaded
			// stream.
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
			// Index 48 is the last key. An icon added to the resource stream needs a matching
			// SetKeyName call here if code looks it up by name.
			this.ilIcons.Images.SetKeyName(48, "zr.ico");
			// 
			// Panels
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "Panels";
			// 1220 by 3316 is the design surface holding all pages in two columns. The lowest
			// page, pOptionsUol, ends at y 2053, and the right edge leaves room for pLicense,
			// which ends at 1130 + 87 = 1217.
			this.Size = new System.Drawing.Size(1220, 3316);

		}

	}
}
