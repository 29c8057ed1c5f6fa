/*
 * Assigns position, size, anchoring, tab order, captions and starting state to child controls of
 * the Panels user control that already exist, one block per control, grouped by the panel each
 * belongs to. Nothing here creates a control or adds it to a parent, so every referenced field
 * must be non-null before the method runs. The coordinates place the panels in two columns on the
 * design surface, at x about 20 and x 572, stacked top to bottom. The three image lists and one
 * label caption are read from the Panels resource set through a resource manager, which is created
 * first. Running the method again just reassigns the same property values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belrara
{
	internal partial class Panels : UserControl
	{
		/// <summary>
		/// Works as a long list of property assignments with no branching, so the only failure
		/// modes are a null field, which throws NullReferenceException at its first use, and a
		/// resource lookup or image key that doesn't match the stored resources. Statement order
		/// matters only where one control refers to another, such as a list view holding an image
		/// list.
		/// </summary>
		private void InitializeComponentPortuguese()
		{
			// The manager looks up resources stored under the Panels type, using the current UI
			// culture and falling back to neutral resources. It supplies the three ImageStream
			// objects and label15's caption below.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panels));
			
			// 
			// pFiles
			// 
			this.pFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// Anchored on all four sides, the panel keeps its distance to each parent edge, so it
			// stretches both ways when the parent resizes. Widening the parent by 100 px makes
			// pFiles 612 px wide instead of 512.
			this.pFiles.BackColor = System.Drawing.SystemColors.Window;
			// The left column is stacked with small gaps. wMessages ends at 102 + 58 = 160, this
			// panel runs from y 168 to 168 + 256 = 424, and pFooter starts at 432.
			this.pFiles.Location = new System.Drawing.Point(24, 168);
			this.pFiles.Name = "pFiles";
			this.pFiles.Size = new System.Drawing.Size(512, 256);
			this.pFiles.TabIndex = 101;
			// 
			// pFiles_bDetect
			// 
			this.pFiles_bDetect.BackColor = System.Drawing.SystemColors.Control;
			// ImeMode.NoControl leaves input-method state to the parent and the system instead of
			// forcing a mode on the button. Most buttons, labels and check boxes below use the
			// same value.
			this.pFiles_bDetect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The top button row runs left to right with 6 px gaps: bAddFiles from 16 to 121,
			// bAddFolder from 127 to 226, and this button from 232 to 339. bRemoveFiles sits apart
			// at 381 because it follows the right edge.
			this.pFiles_bDetect.Location = new System.Drawing.Point(232, 8);
			this.pFiles_bDetect.Name = "pFiles_bDetect";
			this.pFiles_bDetect.Size = new System.Drawing.Size(107, 24);
			this.pFiles_bDetect.TabIndex = 7;
			// The ampersand marks the next letter as the access key and is not drawn. Here an
			// underlined e is shown, and Alt+E triggers the button while it is visible and
			// enabled. Showing a literal ampersand would take &&.
			this.pFiles_bDetect.Text = "D&eteccion automatica";
			this.pFiles_bDetect.UseVisualStyleBackColor = false;
			// Starts hidden, so its access key and tab stop do nothing until Visible becomes true.
			this.pFiles_bDetect.Visible = false;
			// 
			// pFiles_bRemoveFiles
			// 
			this.pFiles_bRemoveFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			// Anchored only to Top and Right, the button keeps its distance to the right edge
			// rather than its x position. Its right edge is at 381 + 112 = 493, 19 px inside the
			// 512 px panel, so a panel 100 px wider moves the button to x 481 without resizing it.
			this.pFiles_bRemoveFiles.BackColor = System.Drawing.SystemColors.Control;
			this.pFiles_bRemoveFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFiles_bRemoveFiles.Location = new System.Drawing.Point(381, 8);
			this.pFiles_bRemoveFiles.Name = "pFiles_bRemoveFiles";
			this.pFiles_bRemoveFiles.Size = new System.Drawing.Size(112, 24);
			this.pFiles_bRemoveFiles.TabIndex = 8;
			this.pFiles_bRemoveFiles.Text = "Eli&minar los archivos";
			// With UseVisualStyleBackColor false, the button paints the SystemColors.Control
			// BackColor set above instead of the theme background. That keeps it distinct from the
			// Window-colored panel behind it.
			this.pFiles_bRemoveFiles.UseVisualStyleBackColor = false;
			// 
			// pFiles_dgvFiles
			// 
			this.pFiles_dgvFiles.AllowUserToAddRows = false;
			// With AllowUserToAddRows off (set just above), the grid shows no blank new-row line
			// at the bottom. Turning off row resizing keeps every row at the template height.
			this.pFiles_dgvFiles.AllowUserToResizeRows = false;
			this.pFiles_dgvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pFiles_dgvFiles.BackgroundColor = System.Drawing.SystemColors.Window;
			this.pFiles_dgvFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// Without the row-header column, the first data column starts right at the grid's left
			// border.
			this.pFiles_dgvFiles.RowHeadersVisible = false;
			// Rows cloned from RowTemplate start read-only, so a cell enters edit mode only where
			// a row, column or cell has ReadOnly cleared.
			this.pFiles_dgvFiles.RowTemplate.ReadOnly = true;
			// A click on any cell selects the whole row, so a selection always covers complete
			// file entries.
			this.pFiles_dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.pFiles_dgvFiles.ShowCellToolTips = false;
			// The grid is anchored on all sides, so its 479 × 208 design size grows and shrinks
			// with pFiles and keeps the same margins.
			this.pFiles_dgvFiles.Size = new System.Drawing.Size(479, 208);
			this.pFiles_dgvFiles.TabIndex = 6;

			// File
			//
			File.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			File.HeaderText = "File";
			// MinimumWidth overrides the fill share. If about 304 px were left after the 175 px
			// OutputFormat column, a quarter would give File 76 px, so File is widened to 100 and
			// the remaining Fill columns share what is left.
			File.MinimumWidth = 100;
			File.Name = "File";
			File.ReadOnly = true;
			
			// SetPassword
			//
			this.SetPassword.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// A weight of 50 gives this column half of File's share, and MinimumWidth 80 keeps its
			// header readable in a narrow grid. Because sorting is off, clicking this header
			// leaves the row order unchanged.
			this.SetPassword.FillWeight = 50F;
			this.SetPassword.HeaderText = "Set Password";
			this.SetPassword.MinimumWidth = 80;
			this.SetPassword.Name = "SetPassword";
			this.SetPassword.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			
			// Date
			//
			Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Date.FillWeight = 50F;
			Date.HeaderText = "Date";
			Date.Name = "Date";
			Date.ReadOnly = true;
			
			// FileSize
			//
			FileSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			FileSize.FillWeight = 50F;
			FileSize.HeaderText = "Size";
			FileSize.Name = "FileSize";
			FileSize.ReadOnly = true;
			
			// Type
			//
			Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Type.FillWeight = 50F;
			Type.HeaderText = "Type";
			Type.Name = "Type";
			Type.ReadOnly = true;
			
			// Notes
			//
			Notes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Notes.HeaderText = "Notes";
			Notes.Name = "Notes";
			Notes.ReadOnly = true;
			
			// RecoveryProduct
			//
			RecoveryProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			RecoveryProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			RecoveryProduct.HeaderText = "Recover With";
			// The drop-down list shows up to 16 entries before it needs its own scroll bar.
			RecoveryProduct.MaxDropDownItems = 16;
			RecoveryProduct.MinimumWidth = 160;
			RecoveryProduct.Name = "RecoveryProduct";
			RecoveryProduct.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// Automatic sort mode lets a header click sort the rows by this column's values,
			// unlike the NotSortable SetPassword column.
			RecoveryProduct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			RecoveryProduct.Visible = false;
			RecoveryProduct.Width = 160;
			
			// OutputFormat
			//
			OutputFormat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			// DisplayStyle Nothing draws the combo cell like plain text, with no drop-down button,
			// until the cell is edited. With its fixed Width of 175, this is the visible column
			// outside the fill share.
			OutputFormat.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			OutputFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			OutputFormat.HeaderText = "Recover To";
			OutputFormat.MinimumWidth = 175;
			OutputFormat.Name = "OutputFormat";
			OutputFormat.Width = 175;

			// The menu and its item set here both start disabled. An item on a disabled strip
			// can't be clicked, so Set Password becomes usable only once both Enabled flags are
			// true.
			this.pFiles_cntxMenu.Enabled = false;
			this.pFiles_cntxMenu.Name = "pFiles_cntxMenu";
			this.pFiles_cntxMenu.Size = new System.Drawing.Size(144, 26);
			this.toolStripMenuItemSetPassword.Enabled = false;
			this.toolStripMenuItemSetPassword.Name = "toolStripMenuItemSetPassword";
			this.toolStripMenuItemSetPassword.Size = new System.Drawing.Size(143, 22);
			this.toolStripMenuItemSetPassword.Text = "Set Password";

			this.pFiles_bAddFolder.BackColor = System.Drawing.SystemColors.Control;
			this.pFiles_bAddFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFiles_bAddFolder.Location = new System.Drawing.Point(127, 8);
			this.pFiles_bAddFolder.Name = "pFiles_bAddFolder";
			this.pFiles_bAddFolder.Size = new System.Drawing.Size(99, 24);
			this.pFiles_bAddFolder.TabIndex = 3;
			// The ampersand falls before the second g, so Alt+G is this button's access key.
			this.pFiles_bAddFolder.Text = "Ag&giungi cartella";
			this.pFiles_bAddFolder.UseVisualStyleBackColor = false;

			this.pFiles_bAddFiles.BackColor = System.Drawing.SystemColors.Control;
			this.pFiles_bAddFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFiles_bAddFiles.Location = new System.Drawing.Point(16, 8);
			this.pFiles_bAddFiles.Name = "pFiles_bAddFiles";
			this.pFiles_bAddFiles.Size = new System.Drawing.Size(105, 24);
			// Tab order inside pFiles follows the visual order: bAddFiles 2, bAddFolder 3, the
			// grid 6, bDetect 7 and bRemoveFiles 8. The hidden bDetect is skipped while it is
			// invisible.
			this.pFiles_bAddFiles.TabIndex = 2;
			// The ampersand before q makes Alt+Q trigger Add Files.
			this.pFiles_bAddFiles.Text = "Adicionar ar&quivos";
			this.pFiles_bAddFiles.UseVisualStyleBackColor = false;
			
			// pSave
			this.pSave.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pSave.BackColor = System.Drawing.SystemColors.Window;
			// x 572 puts this panel to the right of the left column, which ends at 24 + 512 = 536,
			// so the two columns don't overlap on the design surface. pOptions, pReport and the
			// right-hand option panels below use the same x.
			this.pSave.Location = new System.Drawing.Point(572, 40);
			this.pSave.Name = "pSave";
			this.pSave.Size = new System.Drawing.Size(523, 256);
			this.pSave.TabIndex = 203;

			this.pSave_chkToSubfolders.AutoSize = true;
			// Checked and CheckState describe the same state, and setting both to checked keeps
			// them consistent. This box starts ticked, while the demo box below starts clear.
			this.pSave_chkToSubfolders.Checked = true;
			this.pSave_chkToSubfolders.CheckState = System.Windows.Forms.CheckState.Checked;
			// An explicit 8 pt Microsoft Sans Serif stops this check box from inheriting the
			// panel's font, so its text size stays the same if the parent font changes.
			this.pSave_chkToSubfolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pSave_chkToSubfolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The controls stack vertically: the output-folder box from 8 to 48, the folder button
			// from 56 to 80, this check box from 103 to 120, and the demo check box from 124 to
			// 141.
			this.pSave_chkToSubfolders.Location = new System.Drawing.Point(16, 103);
			this.pSave_chkToSubfolders.Name = "pSave_chkToSubfolders";
			this.pSave_chkToSubfolders.Size = new System.Drawing.Size(136, 17);
			this.pSave_chkToSubfolders.TabIndex = 6;
			this.pSave_chkToSubfolders.Text = "Reco&ver to subfolder(s)";
			this.pSave_chkToSubfolders.UseVisualStyleBackColor = true;

			this.pSave_chkDemoMode.AutoSize = true;
			this.pSave_chkDemoMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pSave_chkDemoMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pSave_chkDemoMode.Location = new System.Drawing.Point(16, 124);
			this.pSave_chkDemoMode.Name = "pSave_chkDemoMode";
			// AutoSize is on, so the 511 px width is only a starting value. At run time the box
			// resizes to fit its caption and font.
			this.pSave_chkDemoMode.Size = new System.Drawing.Size(511, 17);
			this.pSave_chkDemoMode.TabIndex = 7;
			this.pSave_chkDemoMode.Text = "Executar em modo de &demonstracao. Os resultados com as restricoes de demonstracao sera produzido";
			this.pSave_chkDemoMode.UseVisualStyleBackColor = true;
			// Starts hidden, so it can't be toggled until Visible becomes true.
			this.pSave_chkDemoMode.Visible = false;

			this.pSave_bSelDifferentFolder.BackColor = System.Drawing.SystemColors.Control;
			this.pSave_bSelDifferentFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pSave_bSelDifferentFolder.Location = new System.Drawing.Point(16, 56);
			this.pSave_bSelDifferentFolder.Name = "pSave_bSelDifferentFolder";
			this.pSave_bSelDifferentFolder.Size = new System.Drawing.Size(163, 24);
			this.pSave_bSelDifferentFolder.TabIndex = 3;
			this.pSave_bSelDifferentFolder.Text = "Selecione uma pasta difere&nte";
			this.pSave_bSelDifferentFolder.UseVisualStyleBackColor = false;

			this.pSave_rOutFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// Anchored to Top, Left and Right, the box widens with pSave but keeps its 40 px
			// height. Its right edge at 16 + 491 = 507 leaves a 16 px margin in the 523 px panel.
			this.pSave_rOutFolder.Location = new System.Drawing.Point(16, 8);
			this.pSave_rOutFolder.Name = "pSave_rOutFolder";
			// ReadOnly blocks typing and pasting but still allows selecting and copying, so the
			// folder shown changes only when Text is assigned. The vertical scroll bar lets a long
			// path wrap onto more lines within the 40 px height.
			this.pSave_rOutFolder.ReadOnly = true;
			this.pSave_rOutFolder.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.pSave_rOutFolder.Size = new System.Drawing.Size(491, 40);
			this.pSave_rOutFolder.TabIndex = 1;
			this.pSave_rOutFolder.Text = "";

			// pBackup
			this.pBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pBackup.BackColor = System.Drawing.SystemColors.Window;
			// The backup panel sits below pFooter, which ends at 432 + 48 = 480. Its bottom at 504
			// + 256 = 760 lines up with pReport's bottom in the right column.
			this.pBackup.Location = new System.Drawing.Point(24, 504);
			this.pBackup.Name = "pBackup";
			this.pBackup.Size = new System.Drawing.Size(512, 256);
			this.pBackup.TabIndex = 202;

			this.pBackup_tFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pBackup_tFiles.Location = new System.Drawing.Point(16, 8);
			// Multiline must be on for the 240 px height to take effect, because a single-line
			// TextBox keeps a font-based height. Multiline is also needed for the vertical scroll
			// bar to appear.
			this.pBackup_tFiles.Multiline = true;
			this.pBackup_tFiles.Name = "pBackup_tFiles";
			// The backup list is shown for reading. Users can select and copy its text but not
			// change it.
			this.pBackup_tFiles.ReadOnly = true;
			this.pBackup_tFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.pBackup_tFiles.Size = new System.Drawing.Size(480, 240);
			this.pBackup_tFiles.TabIndex = 0;

			// pOptions
			this.pOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// The option panels use the Control color, while pFiles, pSave, pBackup, pReport and
			// pFooter use Window.
			this.pOptions.BackColor = System.Drawing.SystemColors.Control;
			// y 320 starts 24 px below pSave, which ends at 40 + 256 = 296.
			this.pOptions.Location = new System.Drawing.Point(572, 320);
			this.pOptions.Name = "pOptions";
			this.pOptions.Size = new System.Drawing.Size(512, 256);
			this.pOptions.TabIndex = 204;

			this.pOptions_dgvOptions.AllowUserToAddRows = false;
			this.pOptions_dgvOptions.AllowUserToDeleteRows = false;
			this.pOptions_dgvOptions.BackgroundColor = System.Drawing.SystemColors.Window;
			// The column header row keeps a fixed height and can't be dragged taller.
			this.pOptions_dgvOptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// Dock Fill sizes the grid to pOptions' client area on every layout, which overrides
			// the Location and Size set around it. Those values only repeat the panel's 512 × 256
			// size.
			this.pOptions_dgvOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pOptions_dgvOptions.Location = new System.Drawing.Point(0, 0);
			this.pOptions_dgvOptions.Name = "pOptions_dgvOptions";
			// The whole grid is read-only, and with adding and deleting rows both disabled, users
			// can view and select options but not edit them.
			this.pOptions_dgvOptions.ReadOnly = true;
			this.pOptions_dgvOptions.Size = new System.Drawing.Size(512, 256);
			this.pOptions_dgvOptions.TabIndex = 0;

			// pFooter
			this.pFooter_bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pFooter_bCancel.BackColor = System.Drawing.SystemColors.Control;
			this.pFooter_bCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The 88 × 24 footer buttons are laid out from the right. Next runs from 408 to 496,
			// leaving 16 px to the 512 px footer edge, Previous from 312 to 400 sits 8 px before
			// it, and Cancel from 192 to 280 is 32 px further left. Help stays at the left margin
			// of 16.
			this.pFooter_bCancel.Location = new System.Drawing.Point(192, 8);
			this.pFooter_bCancel.Name = "pFooter_bCancel";
			this.pFooter_bCancel.Size = new System.Drawing.Size(88, 24);
			// Tab moves Help 0, Cancel 1, Previous 2, Next 3, matching the buttons' left-to-right
			// order.
			this.pFooter_bCancel.TabIndex = 1;
			this.pFooter_bCancel.Text = "&Cancel";
			this.pFooter_bCancel.UseVisualStyleBackColor = false;

			// pFooter gets no Anchor and so keeps the default of Top and Left; it doesn't widen
			// with its parent. Its right-anchored buttons shift only when the footer's own width
			// changes.
			this.pFooter.BackColor = System.Drawing.SystemColors.Window;
			// y 432 puts the footer in the 80 px gap between pFiles, which ends at 424, and
			// pBackup, which starts at 504.
			this.pFooter.Location = new System.Drawing.Point(24, 432);
			this.pFooter.Name = "pFooter";
			this.pFooter.Size = new System.Drawing.Size(512, 48);
			this.pFooter.TabIndex = 207;

			this.pFooter_bHelp.BackColor = System.Drawing.SystemColors.Control;
			this.pFooter_bHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFooter_bHelp.Location = new System.Drawing.Point(16, 8);
			this.pFooter_bHelp.Name = "pFooter_bHelp";
			this.pFooter_bHelp.Size = new System.Drawing.Size(88, 24);
			this.pFooter_bHelp.TabIndex = 0;
			this.pFooter_bHelp.Text = "H&elp";
			this.pFooter_bHelp.UseVisualStyleBackColor = false;

			this.pFooter_bPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pFooter_bPrevious.BackColor = System.Drawing.SystemColors.Control;
			this.pFooter_bPrevious.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFooter_bPrevious.Location = new System.Drawing.Point(312, 8);
			this.pFooter_bPrevious.Name = "pFooter_bPrevious";
			this.pFooter_bPrevious.Size = new System.Drawing.Size(88, 24);
			this.pFooter_bPrevious.TabIndex = 2;
			this.pFooter_bPrevious.Text = "&Previous";
			this.pFooter_bPrevious.UseVisualStyleBackColor = false;

			this.pFooter_bNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pFooter_bNext.BackColor = System.Drawing.SystemColors.Control;
			this.pFooter_bNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFooter_bNext.Location = new System.Drawing.Point(408, 8);
			this.pFooter_bNext.Name = "pFooter_bNext";
			this.pFooter_bNext.Size = new System.Drawing.Size(88, 24);
			this.pFooter_bNext.TabIndex = 3;
			this.pFooter_bNext.Text = "&Next";
			this.pFooter_bNext.UseVisualStyleBackColor = false;

			// pReport
			this.pReport.BackColor = System.Drawing.SystemColors.Window;
			this.pReport.Location = new System.Drawing.Point(572, 582);
			this.pReport.Name = "pReport";
			this.pReport.Size = new System.Drawing.Size(512, 178);
			this.pReport.TabIndex = 204;

			// pOptionsEsr
			this.pOptionsEsr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// AutoScroll shows scroll bars once child controls extend past the client area, so the
			// folder list and options stay reachable when the panel is smaller than its content.
			this.pOptionsEsr.AutoScroll = true;
			this.pOptionsEsr.BackColor = System.Drawing.SystemColors.Control;
			// y 1046 starts below pMode, which ends at 805 + 213 = 1018. pAdditionalSpr sits at
			// the same height in the right column.
			this.pOptionsEsr.Location = new System.Drawing.Point(20, 1046);
			this.pOptionsEsr.Name = "pOptionsEsr";
			this.pOptionsEsr.Size = new System.Drawing.Size(516, 187);
			this.pOptionsEsr.TabIndex = 209;

			this.pOptionsEsr_ScrollLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
						| System.Windows.Forms.AnchorStyles.Right)));
			// An AutoSize label with no caption measures 0 × 13 and draws nothing. Anchored Top
			// and Right, it keeps its offset from the right edge, and its bounds still count
			// toward an AutoScroll parent's scrollable area.
			this.pOptionsEsr_ScrollLabel.AutoSize = true;
			this.pOptionsEsr_ScrollLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsEsr_ScrollLabel.Location = new System.Drawing.Point(284, 171);
			this.pOptionsEsr_ScrollLabel.Name = "pOptionsEsr_ScrollLabel";
			this.pOptionsEsr_ScrollLabel.Size = new System.Drawing.Size(0, 13);
			this.pOptionsEsr_ScrollLabel.TabIndex = 211;

			this.pOptionsEsr_lSelectFolders.AutoSize = true;
			this.pOptionsEsr_lSelectFolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsEsr_lSelectFolders.Location = new System.Drawing.Point(14, 10);
			this.pOptionsEsr_lSelectFolders.Name = "pOptionsEsr_lSelectFolders";
			this.pOptionsEsr_lSelectFolders.Size = new System.Drawing.Size(111, 13);
			this.pOptionsEsr_lSelectFolders.TabIndex = 2;
			this.pOptionsEsr_lSelectFolders.Text = "Selecione as pastas a";

			this.pOptionsEsr_gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// Anchored Top, Bottom and Right but not Left, the group box keeps its 211 px width,
			// grows in height and moves right as the panel widens. It starts 5 px right of the
			// folder list's edge at 17 + 266 = 283, and the gap holds because the list widens by
			// the same amount.
			this.pOptionsEsr_gbOptions.Location = new System.Drawing.Point(288, 21);
			this.pOptionsEsr_gbOptions.Name = "pOptionsEsr_gbOptions";
			// A height of 166 from y 21 reaches 187, the panel's full height, so the box's bottom
			// edge meets the panel's bottom.
			this.pOptionsEsr_gbOptions.Size = new System.Drawing.Size(211, 166);
			this.pOptionsEsr_gbOptions.TabIndex = 1;
			this.pOptionsEsr_gbOptions.TabStop = false;
			this.pOptionsEsr_gbOptions.Text = "Options";

			this.label2.AutoSize = true;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(6, 116);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(143, 13);
			this.label2.TabIndex = 3;
			// A label's access key moves focus to the next control in tab order. Here label2 has
			// TabIndex 3, so Alt+M focuses pOptionsEsr_cbMessageClass at TabIndex 4 when both
			// share a container.
			this.label2.Text = "Classe de &mensagem padrao";

			this.pOptionsEsr_cbMessageClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// DropDownList only lets the user pick one of the combo's items; nothing can be typed.
			// No item is added here, so the list starts empty.
			this.pOptionsEsr_cbMessageClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pOptionsEsr_cbMessageClass.FormattingEnabled = true;
			this.pOptionsEsr_cbMessageClass.Location = new System.Drawing.Point(9, 132);
			this.pOptionsEsr_cbMessageClass.Name = "pOptionsEsr_cbMessageClass";
			this.pOptionsEsr_cbMessageClass.Size = new System.Drawing.Size(181, 21);
			this.pOptionsEsr_cbMessageClass.TabIndex = 4;

			this.pOptionsEsr_chkDisk.AutoSize = true;
			this.pOptionsEsr_chkDisk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The contents of the options group stack down the box: the note label from 20 to 54,
			// the low-level check box at 57, this check box at 80, label2 at 116 and the
			// message-class combo at 132.
			this.pOptionsEsr_chkDisk.Location = new System.Drawing.Point(9, 80);
			this.pOptionsEsr_chkDisk.Name = "pOptionsEsr_chkDisk";
			this.pOptionsEsr_chkDisk.Size = new System.Drawing.Size(95, 17);
			this.pOptionsEsr_chkDisk.TabIndex = 2;
			this.pOptionsEsr_chkDisk.Text = "&Force disk use";
			this.pOptionsEsr_chkDisk.UseVisualStyleBackColor = true;

			this.pOptionsEsr_chkLowLevel.AutoSize = true;
			this.pOptionsEsr_chkLowLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsEsr_chkLowLevel.Location = new System.Drawing.Point(9, 57);
			this.pOptionsEsr_chkLowLevel.Name = "pOptionsEsr_chkLowLevel";
			this.pOptionsEsr_chkLowLevel.Size = new System.Drawing.Size(148, 17);
			this.pOptionsEsr_chkLowLevel.TabIndex = 1;
			this.pOptionsEsr_chkLowLevel.Text = "E&nable low-level algorithm";
			this.pOptionsEsr_chkLowLevel.UseVisualStyleBackColor = true;

			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(6, 20);
			this.label1.Name = "label1";
			// label1 is not AutoSize, so its fixed 206 × 34 box wraps the sentence onto a second
			// 13 px line instead of widening.
			this.label1.Size = new System.Drawing.Size(206, 34);
			this.label1.TabIndex = 0;
			this.label1.Text = "Por favor, consulte a ajuda antes de alterar quaisquer opcoes";

			this.pOptionsEsr_lvFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// CheckBoxes puts a check box before each item so folders can be ticked one by one.
			// FullRowSelect selects a row from a click anywhere on it, and GridLines draws cell
			// borders, which appear only in Details view.
			this.pOptionsEsr_lvFolders.CheckBoxes = true;
			this.pOptionsEsr_lvFolders.FullRowSelect = true;
			this.pOptionsEsr_lvFolders.GridLines = true;
			this.pOptionsEsr_lvFolders.Location = new System.Drawing.Point(17, 26);
			this.pOptionsEsr_lvFolders.Name = "pOptionsEsr_lvFolders";
			this.pOptionsEsr_lvFolders.Size = new System.Drawing.Size(266, 160);
			this.pOptionsEsr_lvFolders.TabIndex = 0;
			this.pOptionsEsr_lvFolders.UseCompatibleStateImageBehavior = false;
			// Details view is the one that shows column headers such as columnHeader1 below, along
			// with the grid lines.
			this.pOptionsEsr_lvFolders.View = System.Windows.Forms.View.Details;

			columnHeader1.Text = "Mailbox name";
			// The 280 px column is wider than the 266 px list, so a horizontal scroll bar appears
			// until the panel widens the list by at least 14 px.
			columnHeader1.Width = 280;
			
			// pMode
			this.pMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pMode.AutoScroll = true;
			this.pMode.BackColor = System.Drawing.SystemColors.Control;
			// y 805 leaves a gap below both columns, since pBackup and pReport each end at 760.
			// pAdditionalMr sits beside this panel at the same height.
			this.pMode.Location = new System.Drawing.Point(20, 805);
			this.pMode.Name = "pMode";
			this.pMode.Size = new System.Drawing.Size(516, 213);
			this.pMode.TabIndex = 210;

			this.pOptions_ScrollLabel.AutoSize = true;
			this.pOptions_ScrollLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Another zero-width AutoSize label with no caption. It draws nothing, but its
			// position at y 170 still falls inside its parent's layout.
			this.pOptions_ScrollLabel.Location = new System.Drawing.Point(7, 170);
			this.pOptions_ScrollLabel.Name = "pOptions_ScrollLabel";
			this.pOptions_ScrollLabel.Size = new System.Drawing.Size(0, 13);
			this.pOptions_ScrollLabel.TabIndex = 1;

			this.pMode_gbConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// FlatStyle Flat draws the group border without the 3D effect. Anchored on all sides,
			// the box stretches with pMode, keeping 6 px left and 7 px right margins in the 516 px
			// panel.
			this.pMode_gbConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.pMode_gbConfig.Location = new System.Drawing.Point(6, 20);
			this.pMode_gbConfig.Name = "pMode_gbConfig";
			this.pMode_gbConfig.Size = new System.Drawing.Size(503, 171);
			this.pMode_gbConfig.TabIndex = 0;
			this.pMode_gbConfig.TabStop = false;
			this.pMode_gbConfig.Text = "Recovery configuration";

			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// label4 is not AutoSize, so the 460 × 36 box wraps the sentence onto a second line.
			// Its Top, Left and Right anchoring lets it re-wrap as the panel widens.
			this.label4.Location = new System.Drawing.Point(40, 115);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(460, 36);
			this.label4.TabIndex = 3;
			this.label4.Text = "Escolha esta opcao se voce precisa executar o processo de recuperacao com opcoes d" +
    "e configuracao especificas.";

			this.pMode_rCustom.AutoSize = true;
			this.pMode_rCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pMode_rCustom.Location = new System.Drawing.Point(27, 95);
			this.pMode_rCustom.Name = "pMode_rCustom";
			this.pMode_rCustom.Size = new System.Drawing.Size(219, 17);
			this.pMode_rCustom.TabIndex = 1;
			this.pMode_rCustom.TabStop = true;
			// The ampersand before u makes Alt+U select the custom mode.
			this.pMode_rCustom.Text = "Personalizada (para &usuarios avancados)";
			this.pMode_rCustom.UseVisualStyleBackColor = true;

			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(40, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(460, 27);
			this.label3.TabIndex = 1;
			this.label3.Text = "Executar processo de recuperacao com opcoes padrao para resultados de recuperacao" +
    " ideal.";

			this.pMode_rTypical.AutoSize = true;
			// Radio buttons that share a parent exclude each other, so starting rTypical checked
			// leaves rCustom clear and makes Typical the default mode. Each description label sits
			// 20 px below its radio and is indented from x 27 to 40: rTypical at y 33 with label3
			// at 53, and rCustom at 95 with label4 at 115.
			this.pMode_rTypical.Checked = true;
			this.pMode_rTypical.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pMode_rTypical.Location = new System.Drawing.Point(27, 33);
			this.pMode_rTypical.Name = "pMode_rTypical";
			this.pMode_rTypical.Size = new System.Drawing.Size(59, 17);
			this.pMode_rTypical.TabIndex = 0;
			this.pMode_rTypical.TabStop = true;
			this.pMode_rTypical.Text = "&Typical";
			this.pMode_rTypical.UseVisualStyleBackColor = true;
			
			// pOptionsMsr
			this.pOptionsMsr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsMsr.AutoScroll = true;
			this.pOptionsMsr.BackColor = System.Drawing.SystemColors.Control;
			// y 1252 starts below pOptionsEsr, which ends at 1046 + 187 = 1233. pOptionsOra sits
			// beside it at the same height.
			this.pOptionsMsr.Location = new System.Drawing.Point(21, 1252);
			this.pOptionsMsr.Name = "pOptionsMsr";
			this.pOptionsMsr.Size = new System.Drawing.Size(513, 238);
			this.pOptionsMsr.TabIndex = 212;

			this.pOptionsMsr_gbDecryptOpt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// The decryption group runs from y 164 to 164 + 71 = 235, inside the panel's 238 px
			// height, and stretches on all sides with the panel.
			this.pOptionsMsr_gbDecryptOpt.Location = new System.Drawing.Point(6, 164);
			this.pOptionsMsr_gbDecryptOpt.Name = "pOptionsMsr_gbDecryptOpt";
			this.pOptionsMsr_gbDecryptOpt.Size = new System.Drawing.Size(505, 71);
			this.pOptionsMsr_gbDecryptOpt.TabIndex = 213;
			this.pOptionsMsr_gbDecryptOpt.TabStop = false;
			this.pOptionsMsr_gbDecryptOpt.Text = "Decryption options";

			this.pOptionsMsr_tPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// The key and password boxes both start at x 218 and end at 218 + 186 = 404, leaving
			// 12 px before the Browse button at 416.
			this.pOptionsMsr_tPassword.Location = new System.Drawing.Point(218, 46);
			this.pOptionsMsr_tPassword.Name = "pOptionsMsr_tPassword";
			this.pOptionsMsr_tPassword.Size = new System.Drawing.Size(186, 20);
			this.pOptionsMsr_tPassword.TabIndex = 14;
			// UseSystemPasswordChar masks each typed character with the system's password glyph.
			this.pOptionsMsr_tPassword.UseSystemPasswordChar = true;

			this.label11.AutoSize = true;
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label11.Location = new System.Drawing.Point(23, 49);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(41, 13);
			this.label11.TabIndex = 13;
			// label11 has TabIndex 13, so Alt+H moves focus to pOptionsMsr_tPassword at TabIndex
			// 14 when both share a container.
			this.label11.Text = "Sen&ha:";

			this.pOptionsMsr_bKeyBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsMsr_bKeyBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_bKeyBrowse.Location = new System.Drawing.Point(416, 17);
			this.pOptionsMsr_bKeyBrowse.Name = "pOptionsMsr_bKeyBrowse";
			this.pOptionsMsr_bKeyBrowse.Size = new System.Drawing.Size(75, 23);
			this.pOptionsMsr_bKeyBrowse.TabIndex = 12;
			// The three Browse buttons in this panel take different access letters, B, R and W, so
			// Alt+B, Alt+R and Alt+W each reach a different button instead of cycling through all
			// three.
			this.pOptionsMsr_bKeyBrowse.Text = "Bro&wse...";
			this.pOptionsMsr_bKeyBrowse.UseVisualStyleBackColor = true;

			this.pOptionsMsr_tKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsMsr_tKey.Location = new System.Drawing.Point(218, 18);
			this.pOptionsMsr_tKey.Name = "pOptionsMsr_tKey";
			// The key path box is read-only, so users can't type a path into it. Its TabIndex of
			// 11 falls between label10 at 10 and the Browse button at 12.
			this.pOptionsMsr_tKey.ReadOnly = true;
			this.pOptionsMsr_tKey.Size = new System.Drawing.Size(186, 20);
			this.pOptionsMsr_tKey.TabIndex = 11;

			this.label10.AutoSize = true;
			this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label10.Location = new System.Drawing.Point(23, 21);
			this.label10.Name = "label10";
			// label10 runs from 23 to 23 + 190 = 213, just left of the key box at 218.
			this.label10.Size = new System.Drawing.Size(190, 13);
			this.label10.TabIndex = 10;
			this.label10.Text = "Caminho do arquivo de chave privada:";

			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// The recovery group and the decryption group are both anchored Left and Right, so
			// they widen together with the panel.
			this.groupBox1.Location = new System.Drawing.Point(6, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(505, 173);
			this.groupBox1.TabIndex = 212;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Recovery options";

			this.pOptionsMsr_bLogBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsMsr_bLogBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_bLogBrowse.Location = new System.Drawing.Point(416, 140);
			this.pOptionsMsr_bLogBrowse.Name = "pOptionsMsr_bLogBrowse";
			this.pOptionsMsr_bLogBrowse.Size = new System.Drawing.Size(75, 23);
			this.pOptionsMsr_bLogBrowse.TabIndex = 9;
			this.pOptionsMsr_bLogBrowse.Text = "B&rowse...";
			this.pOptionsMsr_bLogBrowse.UseVisualStyleBackColor = true;

			this.pOptionsMsr_tLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// The log and backup boxes start further right, at 236, to clear longer labels. They
			// end at 236 + 168 = 404, the same right edge as the key and password boxes, so all
			// four line up with their Browse buttons at 416.
			this.pOptionsMsr_tLog.Location = new System.Drawing.Point(236, 142);
			this.pOptionsMsr_tLog.Name = "pOptionsMsr_tLog";
			this.pOptionsMsr_tLog.ReadOnly = true;
			this.pOptionsMsr_tLog.Size = new System.Drawing.Size(168, 20);
			this.pOptionsMsr_tLog.TabIndex = 8;

			this.pOptionsMsr_lLog.AutoSize = true;
			this.pOptionsMsr_lLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lLog.Location = new System.Drawing.Point(24, 144);
			this.pOptionsMsr_lLog.Name = "pOptionsMsr_lLog";
			this.pOptionsMsr_lLog.Size = new System.Drawing.Size(134, 13);
			this.pOptionsMsr_lLog.TabIndex = 7;
			// pOptionsMsr_lLog is AutoSize, so its 134 px width follows its caption. Its right
			// edge at 24 + 134 = 158 stays clear of the log box at 236.
			this.pOptionsMsr_lLog.Text = "Entrar caminho do arquivo:";

			this.pOptionsMsr_bBackupBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsMsr_bBackupBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_bBackupBrowse.Location = new System.Drawing.Point(416, 112);
			this.pOptionsMsr_bBackupBrowse.Name = "pOptionsMsr_bBackupBrowse";
			this.pOptionsMsr_bBackupBrowse.Size = new System.Drawing.Size(75, 23);
			this.pOptionsMsr_bBackupBrowse.TabIndex = 6;
			this.pOptionsMsr_bBackupBrowse.Text = "&Browse...";
			this.pOptionsMsr_bBackupBrowse.UseVisualStyleBackColor = true;

			this.pOptionsMsr_tBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsMsr_tBackup.Location = new System.Drawing.Point(236, 114);
			this.pOptionsMsr_tBackup.Name = "pOptionsMsr_tBackup";
			this.pOptionsMsr_tBackup.ReadOnly = true;
			this.pOptionsMsr_tBackup.Size = new System.Drawing.Size(168, 20);
			this.pOptionsMsr_tBackup.TabIndex = 5;

			this.pOptionsMsr_lBackup.AutoSize = true;
			this.pOptionsMsr_lBackup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lBackup.Location = new System.Drawing.Point(24, 117);
			this.pOptionsMsr_lBackup.Name = "pOptionsMsr_lBackup";
			this.pOptionsMsr_lBackup.Size = new System.Drawing.Size(158, 13);
			this.pOptionsMsr_lBackup.TabIndex = 4;
			// The backup label ends at 24 + 158 = 182, the longest of the labels in this group,
			// and still 54 px before the box at 236.
			this.pOptionsMsr_lBackup.Text = "Caminho do arquivo de backup:";

			this.pOptionsMsr_lFixTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsMsr_lFixTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lFixTip.Location = new System.Drawing.Point(24, 84);
			this.pOptionsMsr_lFixTip.Name = "pOptionsMsr_lFixTip";
			// This tip label is not AutoSize, so its 478 × 27 box wraps the sentence onto two
			// lines. Its Left and Right anchoring lets it re-wrap as the panel widens.
			this.pOptionsMsr_lFixTip.Size = new System.Drawing.Size(478, 27);
			this.pOptionsMsr_lFixTip.TabIndex = 3;
			this.pOptionsMsr_lFixTip.Text = "As colunas computadas sera criado como null para resolver o problema das ligacoes" +
    " cruzadas em funcoes definidas pelo usuario.";

			this.pOptionsMsr_Fix.AutoSize = true;
			this.pOptionsMsr_Fix.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Each check box in the group has a wrapped tip label just below it: chkSearch at y 17
			// with its tip at 35, and this check box at 66 with its tip at 84.
			this.pOptionsMsr_Fix.Location = new System.Drawing.Point(27, 66);
			this.pOptionsMsr_Fix.Name = "pOptionsMsr_Fix";
			this.pOptionsMsr_Fix.Size = new System.Drawing.Size(177, 17);
			this.pOptionsMsr_Fix.TabIndex = 2;
			this.pOptionsMsr_Fix.Text = " Fi&x computed columns problem ";
			this.pOptionsMsr_Fix.UseVisualStyleBackColor = true;

			this.pOptionsMsr_lSearchTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsMsr_lSearchTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lSearchTip.Location = new System.Drawing.Point(24, 35);
			this.pOptionsMsr_lSearchTip.Name = "pOptionsMsr_lSearchTip";
			this.pOptionsMsr_lSearchTip.Size = new System.Drawing.Size(475, 28);
			this.pOptionsMsr_lSearchTip.TabIndex = 1;
			this.pOptionsMsr_lSearchTip.Text = "Todos os registos eliminados sera recuperado, mas a velocidade do processo de rec" +
    "uperacao ira diminuir.";

			this.pOptionsMsr_chkSearch.AutoSize = true;
			this.pOptionsMsr_chkSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_chkSearch.Location = new System.Drawing.Point(27, 17);
			this.pOptionsMsr_chkSearch.Name = "pOptionsMsr_chkSearch";
			this.pOptionsMsr_chkSearch.Size = new System.Drawing.Size(225, 17);
			this.pOptionsMsr_chkSearch.TabIndex = 0;
			this.pOptionsMsr_chkSearch.Text = "Procurar os re&gistos eliminados";
			this.pOptionsMsr_chkSearch.UseVisualStyleBackColor = true;

			// At x −36 with no caption, the label lies left of its parent's client origin and has
			// zero width, so nothing of it is drawn.
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(-36, 224);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(0, 13);
			this.label5.TabIndex = 211;

			// x 1130 places pLicense to the right of the right column, whose widest panels end at
			// 572 + 550 = 1122. It has no Anchor, so it keeps its size and position.
			this.pLicense.Location = new System.Drawing.Point(1130, 4);
			this.pLicense.Name = "pLicense";
			this.pLicense.Size = new System.Drawing.Size(87, 196);
			this.pLicense.TabIndex = 213;

			this.pReport_cntxMenu.Name = "pReport_cntxMenu";
			this.pReport_cntxMenu.Size = new System.Drawing.Size(108, 92);
			
			// Of the four report menu items set here, Copy is the one left enabled; Cut, Paste and
			// Delete start disabled.
			cutToolStripMenuItem.Enabled = false;
			cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			cutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			cutToolStripMenuItem.Text = "Cu&t";
			
			copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			// Bitwise OR combines the C key code with the Control modifier flag, so the item's
			// shortcut is Ctrl+C.
			copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
			// ShowShortcutKeys false hides the Ctrl+C text in the menu, but the ShortcutKeys value
			// stays assigned.
			copyToolStripMenuItem.ShowShortcutKeys = false;
			copyToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			copyToolStripMenuItem.Text = "&Copy";
			
			pasteToolStripMenuItem.Enabled = false;
			pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			pasteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			pasteToolStripMenuItem.Text = "&Paste";
			
			deleteToolStripMenuItem.Enabled = false;
			deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			deleteToolStripMenuItem.Text = "&Delete";
			
			this.pOptionsOlr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsOlr.BackColor = System.Drawing.SystemColors.Control;
			// y 1524 starts below pOptionsMsr, which ends at 1252 + 238 = 1490. pAdditionalAdr
			// sits beside it at the same height.
			this.pOptionsOlr.Location = new System.Drawing.Point(22, 1524);
			this.pOptionsOlr.Name = "pOptionsOlr";
			this.pOptionsOlr.Size = new System.Drawing.Size(512, 249);
			this.pOptionsOlr.TabIndex = 214;

			this.pOptionsOlr_gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left)));
			// Anchored Top, Bottom and Left but not Right, the options group keeps its 286 px
			// width and only grows taller. The folder tree to its right, anchored on all sides,
			// absorbs extra width.
			this.pOptionsOlr_gbOptions.Location = new System.Drawing.Point(7, 3);
			this.pOptionsOlr_gbOptions.Name = "pOptionsOlr_gbOptions";
			this.pOptionsOlr_gbOptions.Size = new System.Drawing.Size(286, 242);
			this.pOptionsOlr_gbOptions.TabIndex = 0;
			this.pOptionsOlr_gbOptions.TabStop = false;
			this.pOptionsOlr_gbOptions.Text = "Options";

			this.pOptionsOlr_MaxMessage.AutoSize = true;
			this.pOptionsOlr_MaxMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOlr_MaxMessage.Location = new System.Drawing.Point(5, 19);
			this.pOptionsOlr_MaxMessage.Name = "pOptionsOlr_MaxMessage";
			this.pOptionsOlr_MaxMessage.Size = new System.Drawing.Size(203, 13);
			this.pOptionsOlr_MaxMessage.TabIndex = 2;
			// pOptionsOlr_MaxMessage has TabIndex 2, so Alt+M focuses pOptionsOlr_tMaxMessage at
			// TabIndex 3 when both share a container.
			this.pOptionsOlr_MaxMessage.Text = "Quantidade &maxima por Mensagem Pasta";

			// The box starts at 216, just past the label's right edge at 5 + 203 = 208. It has no
			// Anchor, so it stays beside the label while the group grows.
			this.pOptionsOlr_tMaxMessage.Location = new System.Drawing.Point(216, 16);
			this.pOptionsOlr_tMaxMessage.Name = "pOptionsOlr_tMaxMessage";
			this.pOptionsOlr_tMaxMessage.Size = new System.Drawing.Size(64, 20);
			this.pOptionsOlr_tMaxMessage.TabIndex = 3;
			// The starting value is held as Text, a string, so any numeric use needs a parse of
			// the box's contents.
			this.pOptionsOlr_tMaxMessage.Text = "15000";

			this.label6.AutoSize = true;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// label6 heads the folder tree. It sits at x 299 while the tree starts at 302.
			this.label6.Location = new System.Drawing.Point(299, 3);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(111, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "&Selecione as pastas a";

			this.pAdditionalMr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// Placed at x 572 beside pMode, 550 px wide, and AutoScroll so the template, e-mail
			// and password rows stay reachable when the panel is shorter than its content.
			this.pAdditionalMr.AutoScroll = true;
			this.pAdditionalMr.BackColor = System.Drawing.SystemColors.Control;
			this.pAdditionalMr.Location = new System.Drawing.Point(572, 805);
			this.pAdditionalMr.Name = "pAdditionalMr";
			this.pAdditionalMr.Size = new System.Drawing.Size(550, 213);
			this.pAdditionalMr.TabIndex = 215;

			this.pAdditionalMr_tPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// The rows stack with each label 16 to 18 px above its box: template label at 16 with
			// the box at 34, e-mail label at 73 with the box at 91, and password label at 135 with
			// the box at 151.
			this.pAdditionalMr_tPassword.Location = new System.Drawing.Point(16, 151);
			this.pAdditionalMr_tPassword.Name = "pAdditionalMr_tPassword";
			this.pAdditionalMr_tPassword.PasswordChar = '*';
			this.pAdditionalMr_tPassword.Size = new System.Drawing.Size(514, 20);
			this.pAdditionalMr_tPassword.TabIndex = 5;
			// UseSystemPasswordChar takes precedence over PasswordChar, so with both set, the
			// system glyph masks the text and the '*' is not shown.
			this.pAdditionalMr_tPassword.UseSystemPasswordChar = true;

			this.label13.AutoSize = true;
			this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label13.Location = new System.Drawing.Point(13, 135);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(111, 13);
			this.label13.TabIndex = 4;
			this.label13.Text = "Se&nha para o modelo:";

			this.pAdditionalMr_tEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalMr_tEmail.Location = new System.Drawing.Point(16, 91);
			this.pAdditionalMr_tEmail.Name = "pAdditionalMr_tEmail";
			this.pAdditionalMr_tEmail.ReadOnly = true;
			this.pAdditionalMr_tEmail.Size = new System.Drawing.Size(514, 20);
			// Tab order is template 2, Browse 3, password 5 and e-mail 7, so Tab reaches the
			// password box before the e-mail box even though the e-mail box sits above it.
			this.pAdditionalMr_tEmail.TabIndex = 7;

			this.label12.AutoSize = true;
			this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label12.Location = new System.Drawing.Point(13, 73);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(38, 13);
			this.label12.TabIndex = 6;
			// label12 has TabIndex 6, so Alt+M focuses the read-only e-mail box at TabIndex 7 when
			// both share a container.
			this.label12.Text = "E-&mail:";

			this.pAdditionalMr_bBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalMr_bBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The Browse button runs from 455 to 530, sharing its right edge with the e-mail and
			// password boxes at 16 + 514 = 530. The template box ends at 16 + 433 = 449, 6 px
			// before it.
			this.pAdditionalMr_bBrowse.Location = new System.Drawing.Point(455, 32);
			this.pAdditionalMr_bBrowse.Name = "pAdditionalMr_bBrowse";
			this.pAdditionalMr_bBrowse.Size = new System.Drawing.Size(75, 23);
			this.pAdditionalMr_bBrowse.TabIndex = 3;
			this.pAdditionalMr_bBrowse.Text = "&Browse...";
			this.pAdditionalMr_bBrowse.UseVisualStyleBackColor = true;

			this.pAdditionalMr_tTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalMr_tTemplate.Location = new System.Drawing.Point(16, 34);
			this.pAdditionalMr_tTemplate.Name = "pAdditionalMr_tTemplate";
			this.pAdditionalMr_tTemplate.ReadOnly = true;
			this.pAdditionalMr_tTemplate.Size = new System.Drawing.Size(433, 20);
			this.pAdditionalMr_tTemplate.TabIndex = 2;

			this.label8.AutoSize = true;
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new System.Drawing.Point(13, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(87, 13);
			this.label8.TabIndex = 1;
			this.label8.Text = "&Template del file:";

			this.pAdditionalSpr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// Sits at x 572 beside pOptionsEsr at the same height, with AutoScroll for content
			// taller than 187 px.
			this.pAdditionalSpr.AutoScroll = true;
			this.pAdditionalSpr.BackColor = System.Drawing.SystemColors.Control;
			this.pAdditionalSpr.Location = new System.Drawing.Point(572, 1046);
			this.pAdditionalSpr.Name = "pAdditionalSpr";
			this.pAdditionalSpr.Size = new System.Drawing.Size(550, 187);
			this.pAdditionalSpr.TabIndex = 216;

			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// Anchored on all sides, the group stretches with the panel. Its 7 px left margin and
			// 535 px width leave 8 px on the right of the 550 px panel.
			this.groupBox2.Location = new System.Drawing.Point(7, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(535, 168);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Web Server Extensions directory";

			this.label7.AutoSize = true;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(8, 99);
			this.label7.Name = "label7";
			// A zero-size AutoSize label with no caption. It draws nothing at x 8, y 99.
			this.label7.Size = new System.Drawing.Size(0, 13);
			this.label7.TabIndex = 5;

			this.pAdditionalSpr_bBrowseServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalSpr_bBrowseServer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The Browse button runs from 452 to 527, 5 px after the path box, which ends at 10 +
			// 437 = 447. Both follow the right edge as the group widens.
			this.pAdditionalSpr_bBrowseServer.Location = new System.Drawing.Point(452, 20);
			this.pAdditionalSpr_bBrowseServer.Name = "pAdditionalSpr_bBrowseServer";
			this.pAdditionalSpr_bBrowseServer.Size = new System.Drawing.Size(75, 23);
			this.pAdditionalSpr_bBrowseServer.TabIndex = 4;
			this.pAdditionalSpr_bBrowseServer.Text = "&Browse...";
			this.pAdditionalSpr_bBrowseServer.UseVisualStyleBackColor = true;

			this.pAdditionalSpr_tServerPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalSpr_tServerPath.Location = new System.Drawing.Point(10, 22);
			this.pAdditionalSpr_tServerPath.Name = "pAdditionalSpr_tServerPath";
			// The server path is read-only, so users can select and copy it but not type into it.
			this.pAdditionalSpr_tServerPath.ReadOnly = true;
			this.pAdditionalSpr_tServerPath.Size = new System.Drawing.Size(437, 20);
			this.pAdditionalSpr_tServerPath.TabIndex = 3;

			this.label16.AutoSize = true;
			this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label16.Location = new System.Drawing.Point(7, 77);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(247, 13);
			this.label16.TabIndex = 2;
			this.label16.Text = "Verifique Ajuda para obter informacoes detalhadas.";

			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label15.Location = new System.Drawing.Point(7, 106);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(518, 56);
			this.label15.TabIndex = 1;
			// The caption comes from the Panels resources under the key label15.Text. GetString
			// returns null when no such string exists, and a null Text shows as an empty label.
			// The label is not AutoSize and starts hidden, so the text wraps in a fixed 518 × 56
			// box once shown.
			this.label15.Text = resources.GetString("label15.Text");
			this.label15.Visible = false;

			this.label14.AutoSize = true;
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(7, 62);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(471, 13);
			this.label14.TabIndex = 0;
			// AutoSize with a 471 px width. Because the label is not anchored Right, a wider
			// caption extends past the group edge instead of wrapping.
			this.label14.Text = "Caminho do Registro padrao nao contem link para Extensoes Web do SharePoint Serv" +
    "er arquivos.";

			// pOptionsOlr_ilStates
			this.pOptionsOlr_ilStates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pOptionsOlr_ilStates.ImageStream")));
			// The ImageStream assigned just above reads this list's images from the Panels
			// resources. TransparentColor Transparent keys out no pixel color.
			this.pOptionsOlr_ilStates.TransparentColor = System.Drawing.Color.Transparent;
			// SetKeyName only names an image that already exists and throws
			// IndexOutOfRangeException otherwise, so the stream must hold at least three images
			// for indices 0 to 2. After naming, an image can be fetched by key as well as by
			// index.
			this.pOptionsOlr_ilStates.Images.SetKeyName(0, "defCheck0.ico");
			this.pOptionsOlr_ilStates.Images.SetKeyName(1, "defCheck1.ico");
			this.pOptionsOlr_ilStates.Images.SetKeyName(2, "defCheck2.ico");

			// pOptionsOra
			this.pOptionsOra.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsOra.AutoScroll = true;
			this.pOptionsOra.BackColor = System.Drawing.SystemColors.Control;
			// Sits at x 572 beside pOptionsMsr at the same height, with AutoScroll for content
			// taller than 238 px.
			this.pOptionsOra.Location = new System.Drawing.Point(572, 1252);
			this.pOptionsOra.Name = "pOptionsOra";
			this.pOptionsOra.Size = new System.Drawing.Size(550, 238);
			this.pOptionsOra.TabIndex = 217;

			this.label19.AutoSize = true;
			this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// At x −4 with a single-space caption, the 10 px label is mostly off the left edge.
			// Its bottom at 222 + 13 = 235 lies near the bottom of the panel's 238 px height.
			this.label19.Location = new System.Drawing.Point(-4, 222);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(10, 13);
			this.label19.TabIndex = 15;
			this.label19.Text = " ";

			this.pOptionsOra_lBytes.AutoSize = true;
			this.pOptionsOra_lBytes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The bytes label sits at 365, just right of the size box, which ends at 280 + 79 =
			// 359.
			this.pOptionsOra_lBytes.Location = new System.Drawing.Point(365, 216);
			this.pOptionsOra_lBytes.Name = "pOptionsOra_lBytes";
			this.pOptionsOra_lBytes.Size = new System.Drawing.Size(32, 13);
			this.pOptionsOra_lBytes.TabIndex = 14;
			this.pOptionsOra_lBytes.Text = "bytes";

			this.pOptionsOra_tMaxSize.Location = new System.Drawing.Point(280, 213);
			this.pOptionsOra_tMaxSize.Name = "pOptionsOra_tMaxSize";
			this.pOptionsOra_tMaxSize.Size = new System.Drawing.Size(79, 20);
			this.pOptionsOra_tMaxSize.TabIndex = 13;
			// The starting value is plain Text, and nothing set here limits the box to digits.
			this.pOptionsOra_tMaxSize.Text = "0";

			this.pOptionsOra_lMaxSize.AutoSize = true;
			this.pOptionsOra_lMaxSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_lMaxSize.Location = new System.Drawing.Point(49, 216);
			this.pOptionsOra_lMaxSize.Name = "pOptionsOra_lMaxSize";
			this.pOptionsOra_lMaxSize.Size = new System.Drawing.Size(228, 13);
			this.pOptionsOra_lMaxSize.TabIndex = 12;
			// pOptionsOra_lMaxSize has TabIndex 12, so its access key focuses pOptionsOra_tMaxSize
			// at TabIndex 13 when both share a container.
			this.pOptionsOra_lMaxSize.Text = "O tamanho maximo de uma parte arquivo va&zio";

			this.pOptionsOra_chkHalt.AutoSize = true;
			this.pOptionsOra_chkHalt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_chkHalt.Location = new System.Drawing.Point(23, 196);
			this.pOptionsOra_chkHalt.Name = "pOptionsOra_chkHalt";
			this.pOptionsOra_chkHalt.Size = new System.Drawing.Size(373, 17);
			this.pOptionsOra_chkHalt.TabIndex = 11;
			this.pOptionsOra_chkHalt.Text = "Detener la recuperacion si el comien&zo del archivo de origen esta danado";
			this.pOptionsOra_chkHalt.UseVisualStyleBackColor = true;

			// With the default DropDown style, the user can type any text or pick a listed item.
			// Text sets the starting typed value, since no items are added here.
			this.pOptionsOra_cbDataFilesExtansion.FormattingEnabled = true;
			this.pOptionsOra_cbDataFilesExtansion.Location = new System.Drawing.Point(280, 172);
			this.pOptionsOra_cbDataFilesExtansion.Name = "pOptionsOra_cbDataFilesExtansion";
			this.pOptionsOra_cbDataFilesExtansion.Size = new System.Drawing.Size(138, 21);
			this.pOptionsOra_cbDataFilesExtansion.TabIndex = 10;
			this.pOptionsOra_cbDataFilesExtansion.Text = "*";

			this.pOptionsOra_lExtansions.AutoSize = true;
			this.pOptionsOra_lExtansions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_lExtansions.Location = new System.Drawing.Point(20, 175);
			this.pOptionsOra_lExtansions.Name = "pOptionsOra_lExtansions";
			this.pOptionsOra_lExtansions.Size = new System.Drawing.Size(256, 13);
			this.pOptionsOra_lExtansions.TabIndex = 9;
			// pOptionsOra_lExtansions has TabIndex 9, so Alt+V focuses the extension combo at
			// TabIndex 10. The label ends at 20 + 256 = 276, just before the combo at 280.
			this.pOptionsOra_lExtansions.Text = "Recupere arqui&vos apenas com a extensao seguinte";

			// The two groups sit side by side from y 38 to 164: groupBox3 runs from 22 to 267 and
			// groupBox4 from 280 to 523, with 13 px between them.
			this.groupBox4.Location = new System.Drawing.Point(280, 38);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(243, 126);
			this.groupBox4.TabIndex = 8;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Fix data";

			// panel1 is 175 × 58, tall enough for two stacked radio buttons at y 3 and 23, each 17
			// px high.
			this.panel1.Location = new System.Drawing.Point(14, 59);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(175, 58);
			this.panel1.TabIndex = 4;

			this.pOptionsOra_rOnlyTable.AutoSize = true;
			// Starts disabled, so it takes no clicks or focus until Enabled becomes true.
			this.pOptionsOra_rOnlyTable.Enabled = false;
			this.pOptionsOra_rOnlyTable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_rOnlyTable.Location = new System.Drawing.Point(20, 23);
			this.pOptionsOra_rOnlyTable.Name = "pOptionsOra_rOnlyTable";
			this.pOptionsOra_rOnlyTable.Size = new System.Drawing.Size(147, 17);
			this.pOptionsOra_rOnlyTable.TabIndex = 9;
			this.pOptionsOra_rOnlyTable.Text = "&Table space of source file";
			this.pOptionsOra_rOnlyTable.UseVisualStyleBackColor = true;

			this.pOptionsOra_rOnlySource.AutoSize = true;
			this.pOptionsOra_rOnlySource.Checked = true;
			// Radio buttons exclude each other only among siblings of one parent. rFromAll and
			// rOnlySource are both set checked here, and both can stay checked only if they have
			// different parents. This one also starts disabled, so its choice can't be changed
			// until it is enabled.
			this.pOptionsOra_rOnlySource.Enabled = false;
			this.pOptionsOra_rOnlySource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_rOnlySource.Location = new System.Drawing.Point(20, 3);
			this.pOptionsOra_rOnlySource.Name = "pOptionsOra_rOnlySource";
			this.pOptionsOra_rOnlySource.Size = new System.Drawing.Size(75, 17);
			this.pOptionsOra_rOnlySource.TabIndex = 8;
			this.pOptionsOra_rOnlySource.TabStop = true;
			this.pOptionsOra_rOnlySource.Text = "S&ource file";
			this.pOptionsOra_rOnlySource.UseVisualStyleBackColor = true;

			// rOnly starts clear, while rFromAll, checked below, is the default choice of the
			// pair.
			this.pOptionsOra_rOnly.AutoSize = true;
			this.pOptionsOra_rOnly.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_rOnly.Location = new System.Drawing.Point(14, 42);
			this.pOptionsOra_rOnly.Name = "pOptionsOra_rOnly";
			this.pOptionsOra_rOnly.Size = new System.Drawing.Size(69, 17);
			this.pOptionsOra_rOnly.TabIndex = 7;
			this.pOptionsOra_rOnly.Text = "Onl&y from";
			this.pOptionsOra_rOnly.UseVisualStyleBackColor = true;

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

			this.groupBox3.Location = new System.Drawing.Point(22, 38);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(245, 126);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Recovery options";

			// Hidden check boxes still hold their slots in the column at roughly 21 px steps: 20,
			// 41, 62, 83 and 103. Showing one later needs no relayout.
			this.pOptionsOra_chkFixDamaged.AutoSize = true;
			this.pOptionsOra_chkFixDamaged.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_chkFixDamaged.Location = new System.Drawing.Point(11, 103);
			this.pOptionsOra_chkFixDamaged.Name = "pOptionsOra_chkFixDamaged";
			this.pOptionsOra_chkFixDamaged.Size = new System.Drawing.Size(124, 17);
			this.pOptionsOra_chkFixDamaged.TabIndex = 5;
			this.pOptionsOra_chkFixDamaged.Text = "Fix da&maged records";
			this.pOptionsOra_chkFixDamaged.UseVisualStyleBackColor = true;
			this.pOptionsOra_chkFixDamaged.Visible = false;

			this.pOptionsOra_chkFixDeleted.AutoSize = true;
			this.pOptionsOra_chkFixDeleted.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Of the five check boxes in this column, this is the one left visible.
			this.pOptionsOra_chkFixDeleted.Location = new System.Drawing.Point(11, 20);
			this.pOptionsOra_chkFixDeleted.Name = "pOptionsOra_chkFixDeleted";
			this.pOptionsOra_chkFixDeleted.Size = new System.Drawing.Size(191, 17);
			this.pOptionsOra_chkFixDeleted.TabIndex = 4;
			this.pOptionsOra_chkFixDeleted.Text = "Corrigir os re&gistos eliminados";
			this.pOptionsOra_chkFixDeleted.UseVisualStyleBackColor = true;

			this.pOptionsOra_chkSearchLost.AutoSize = true;
			this.pOptionsOra_chkSearchLost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_chkSearchLost.Location = new System.Drawing.Point(11, 83);
			this.pOptionsOra_chkSearchLost.Name = "pOptionsOra_chkSearchLost";
			this.pOptionsOra_chkSearchLost.Size = new System.Drawing.Size(132, 17);
			this.pOptionsOra_chkSearchLost.TabIndex = 3;
			this.pOptionsOra_chkSearchLost.Text = "Search for &lost records";
			this.pOptionsOra_chkSearchLost.UseVisualStyleBackColor = true;
			this.pOptionsOra_chkSearchLost.Visible = false;

			this.pOptionsOra_chkSearchDamaged.AutoSize = true;
			this.pOptionsOra_chkSearchDamaged.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_chkSearchDamaged.Location = new System.Drawing.Point(11, 62);
			this.pOptionsOra_chkSearchDamaged.Name = "pOptionsOra_chkSearchDamaged";
			this.pOptionsOra_chkSearchDamaged.Size = new System.Drawing.Size(146, 17);
			this.pOptionsOra_chkSearchDamaged.TabIndex = 2;
			this.pOptionsOra_chkSearchDamaged.Text = "Search for &damaged data";
			this.pOptionsOra_chkSearchDamaged.UseVisualStyleBackColor = true;
			this.pOptionsOra_chkSearchDamaged.Visible = false;

			this.pOptionsOra_chkSearchMissed.AutoSize = true;
			this.pOptionsOra_chkSearchMissed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_chkSearchMissed.Location = new System.Drawing.Point(11, 41);
			this.pOptionsOra_chkSearchMissed.Name = "pOptionsOra_chkSearchMissed";
			this.pOptionsOra_chkSearchMissed.Size = new System.Drawing.Size(165, 17);
			this.pOptionsOra_chkSearchMissed.TabIndex = 1;
			this.pOptionsOra_chkSearchMissed.Text = "Search for m&issed LOBs parts";
			this.pOptionsOra_chkSearchMissed.UseVisualStyleBackColor = true;
			this.pOptionsOra_chkSearchMissed.Visible = false;

			// Like the other pOptionsOra controls set here, the button has no Anchor and keeps its
			// default Top and Left. It stays at x 448 when the panel widens.
			this.pOptionsOra_bBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_bBrowse.Location = new System.Drawing.Point(448, 9);
			this.pOptionsOra_bBrowse.Name = "pOptionsOra_bBrowse";
			this.pOptionsOra_bBrowse.Size = new System.Drawing.Size(75, 23);
			this.pOptionsOra_bBrowse.TabIndex = 0;
			this.pOptionsOra_bBrowse.Text = "&Browse...";
			this.pOptionsOra_bBrowse.UseVisualStyleBackColor = true;

			// The LOB path box is read-only and runs from 104 to 104 + 338 = 442, 6 px before the
			// Browse button at 448.
			this.pOptionsOra_tLobspath.Location = new System.Drawing.Point(104, 12);
			this.pOptionsOra_tLobspath.Name = "pOptionsOra_tLobspath";
			this.pOptionsOra_tLobspath.ReadOnly = true;
			this.pOptionsOra_tLobspath.Size = new System.Drawing.Size(338, 20);
			this.pOptionsOra_tLobspath.TabIndex = 1;

			this.pOptionsOra_lLobspath.AutoSize = true;
			this.pOptionsOra_lLobspath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_lLobspath.Location = new System.Drawing.Point(25, 15);
			this.pOptionsOra_lLobspath.Name = "pOptionsOra_lLobspath";
			this.pOptionsOra_lLobspath.Size = new System.Drawing.Size(73, 13);
			this.pOptionsOra_lLobspath.TabIndex = 0;
			this.pOptionsOra_lLobspath.Text = "LOB de salida";

			this.pAdditionalAdr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// Sits at x 572 beside pOptionsOlr at the same height. It has no AutoScroll, so
			// content past its 249 px height is clipped.
			this.pAdditionalAdr.BackColor = System.Drawing.SystemColors.Control;
			this.pAdditionalAdr.Location = new System.Drawing.Point(572, 1524);
			this.pAdditionalAdr.Name = "pAdditionalAdr";
			this.pAdditionalAdr.Size = new System.Drawing.Size(512, 249);
			this.pAdditionalAdr.TabIndex = 218;

			this.pAdditionalAdr_lWarningDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalAdr_lWarningDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Anchored Bottom, Left and Right, the warning text keeps its distance from the
			// panel's bottom edge and widens with the panel. It starts hidden, as does its heading
			// label, and both are positioned at 192 and 210 just below the password row.
			this.pAdditionalAdr_lWarningDesc.Location = new System.Drawing.Point(14, 210);
			this.pAdditionalAdr_lWarningDesc.Name = "pAdditionalAdr_lWarningDesc";
			this.pAdditionalAdr_lWarningDesc.Size = new System.Drawing.Size(468, 35);
			this.pAdditionalAdr_lWarningDesc.TabIndex = 9;
			this.pAdditionalAdr_lWarningDesc.Text = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx (obbevia load)";
			this.pAdditionalAdr_lWarningDesc.Visible = false;

			this.pAdditionalAdr_lWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
						| System.Windows.Forms.AnchorStyles.Left)));
			// Anchored Bottom and Left, the heading moves down as the panel grows taller, staying
			// 18 px above the description label.
			this.pAdditionalAdr_lWarning.AutoSize = true;
			this.pAdditionalAdr_lWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lWarning.Location = new System.Drawing.Point(14, 192);
			this.pAdditionalAdr_lWarning.Name = "pAdditionalAdr_lWarning";
			this.pAdditionalAdr_lWarning.Size = new System.Drawing.Size(60, 13);
			this.pAdditionalAdr_lWarning.TabIndex = 8;
			this.pAdditionalAdr_lWarning.Text = "Attenzione:";
			this.pAdditionalAdr_lWarning.Visible = false;

			this.pAdditionalAdr_bCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalAdr_bCheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The Check button runs from 421 to 496, 16 px inside the 512 px panel. It follows the
			// right edge while the account and password boxes stretch toward it.
			this.pAdditionalAdr_bCheck.Location = new System.Drawing.Point(421, 155);
			this.pAdditionalAdr_bCheck.Name = "pAdditionalAdr_bCheck";
			this.pAdditionalAdr_bCheck.Size = new System.Drawing.Size(75, 23);
			// Tab moves account 0, password 1, Check 2, so the read-only account box is first and
			// the button comes last.
			this.pAdditionalAdr_bCheck.TabIndex = 2;
			this.pAdditionalAdr_bCheck.Text = "Chec&k";
			this.pAdditionalAdr_bCheck.UseVisualStyleBackColor = true;

			this.pAdditionalAdr_tPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalAdr_tPassword.Location = new System.Drawing.Point(129, 157);
			this.pAdditionalAdr_tPassword.Name = "pAdditionalAdr_tPassword";
			this.pAdditionalAdr_tPassword.Size = new System.Drawing.Size(270, 20);
			this.pAdditionalAdr_tPassword.TabIndex = 1;
			// UseSystemPasswordChar masks the typed administrator password with the system glyph.
			this.pAdditionalAdr_tPassword.UseSystemPasswordChar = true;

			this.pAdditionalAdr_lPassword.AutoSize = true;
			this.pAdditionalAdr_lPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Both field labels end at x 123: the password label at 82 + 41 and the account label
			// at 40 + 83. That right-aligns them against the boxes starting at 129.
			this.pAdditionalAdr_lPassword.Location = new System.Drawing.Point(82, 157);
			this.pAdditionalAdr_lPassword.Name = "pAdditionalAdr_lPassword";
			this.pAdditionalAdr_lPassword.Size = new System.Drawing.Size(41, 13);
			this.pAdditionalAdr_lPassword.TabIndex = 5;
			this.pAdditionalAdr_lPassword.Text = "Se&nha:";

			this.pAdditionalAdr_tAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalAdr_tAccount.Location = new System.Drawing.Point(129, 127);
			this.pAdditionalAdr_tAccount.Name = "pAdditionalAdr_tAccount";
			// The account name is read-only, so users can select and copy it but not type into it.
			this.pAdditionalAdr_tAccount.ReadOnly = true;
			this.pAdditionalAdr_tAccount.Size = new System.Drawing.Size(270, 20);
			this.pAdditionalAdr_tAccount.TabIndex = 0;

			this.pAdditionalAdr_lAccount.AutoSize = true;
			this.pAdditionalAdr_lAccount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lAccount.Location = new System.Drawing.Point(40, 127);
			this.pAdditionalAdr_lAccount.Name = "pAdditionalAdr_lAccount";
			this.pAdditionalAdr_lAccount.Size = new System.Drawing.Size(83, 13);
			this.pAdditionalAdr_lAccount.TabIndex = 3;
			this.pAdditionalAdr_lAccount.Text = "Nome d&a conta:";

			this.pAdditionalAdr_lPlease.AutoSize = true;
			this.pAdditionalAdr_lPlease.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lPlease.Location = new System.Drawing.Point(14, 99);
			this.pAdditionalAdr_lPlease.Name = "pAdditionalAdr_lPlease";
			this.pAdditionalAdr_lPlease.Size = new System.Drawing.Size(275, 13);
			this.pAdditionalAdr_lPlease.TabIndex = 2;
			this.pAdditionalAdr_lPlease.Text = "Digite a senha para a conta de administrador necessario:";

			this.pAdditionalAdr_lObjects.AutoSize = true;
			this.pAdditionalAdr_lObjects.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lObjects.Location = new System.Drawing.Point(14, 42);
			this.pAdditionalAdr_lObjects.Name = "pAdditionalAdr_lObjects";
			this.pAdditionalAdr_lObjects.Size = new System.Drawing.Size(314, 13);
			this.pAdditionalAdr_lObjects.TabIndex = 1;
			this.pAdditionalAdr_lObjects.Text = "Recuperados objetos do Active Directory sera criado no servidor.";

			this.pAdditionalAdr_lDomain.AutoSize = true;
			this.pAdditionalAdr_lDomain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lDomain.Location = new System.Drawing.Point(14, 22);
			this.pAdditionalAdr_lDomain.Name = "pAdditionalAdr_lDomain";
			this.pAdditionalAdr_lDomain.Size = new System.Drawing.Size(454, 13);
			this.pAdditionalAdr_lDomain.TabIndex = 0;
			this.pAdditionalAdr_lDomain.Text = "Controlador de dominio com permissoes de administrador e obrigado a executar a r" +
    "ecuperacao.";

			// wMessages
			this.wMessages.IsWebBrowserContextMenuEnabled = false;
			this.wMessages.Location = new System.Drawing.Point(24, 102);
			this.wMessages.MinimumSize = new System.Drawing.Size(20, 20);
			this.wMessages.Name = "wMessages";
			// ScriptErrorsSuppressed hides script error dialogs from the hosted page, and with the
			// context menu off, right-clicking the page shows no browser menu.
			this.wMessages.ScriptErrorsSuppressed = true;
			// With scroll bars off, page content taller than the 58 px height is cut off rather
			// than scrollable.
			this.wMessages.ScrollBarsEnabled = false;
			this.wMessages.Size = new System.Drawing.Size(512, 58);
			this.wMessages.TabIndex = 1000;
			// TabStop false keeps Tab from moving focus into the browser view.
			this.wMessages.TabStop = false;
			// wMessages turns off browser keyboard shortcuts; wHeader below leaves this property
			// at its default.
			this.wMessages.WebBrowserShortcutsEnabled = false;
			
			// wHeader
			this.wHeader.IsWebBrowserContextMenuEnabled = false;
			// The header sits at the top of the left column, from 40 to 40 + 56 = 96, 6 px above
			// wMessages at 102.
			this.wHeader.Location = new System.Drawing.Point(24, 40);
			this.wHeader.MinimumSize = new System.Drawing.Size(20, 20);
			this.wHeader.Name = "wHeader";
			this.wHeader.ScriptErrorsSuppressed = true;
			this.wHeader.ScrollBarsEnabled = false;
			this.wHeader.Size = new System.Drawing.Size(512, 56);
			this.wHeader.TabIndex = 1001;
			this.wHeader.TabStop = false;
			
			// pOptionsUol
			this.pOptionsUol.Location = new System.Drawing.Point(22, 1803);
			this.pOptionsUol.Name = "pOptionsUol";
			this.pOptionsUol.Size = new System.Drawing.Size(512, 250);
			this.pOptionsUol.TabIndex = 219;

			this.pOptionsUol_lItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// Check boxes, full-row selection and grid lines work as in the Esr folder list, here
			// for individual items rather than folders.
			this.pOptionsUol_lItems.CheckBoxes = true;
			this.pOptionsUol_lItems.FullRowSelect = true;
			this.pOptionsUol_lItems.GridLines = true;
			this.pOptionsUol_lItems.Location = new System.Drawing.Point(15, 3);
			this.pOptionsUol_lItems.Name = "pOptionsUol_lItems";
			this.pOptionsUol_lItems.Size = new System.Drawing.Size(480, 244);
			// The list view keeps a reference to the image list, so loading pOptionsUol_ilType's
			// images after this assignment still makes them available to the view's small icons.
			this.pOptionsUol_lItems.SmallImageList = this.pOptionsUol_ilType;
			this.pOptionsUol_lItems.TabIndex = 2;
			this.pOptionsUol_lItems.UseCompatibleStateImageBehavior = false;
			this.pOptionsUol_lItems.View = System.Windows.Forms.View.Details;
			// The five column widths add up to 80 + 180 + 100 + 100 + 100 = 560, more than the 480
			// px list, so a horizontal scroll bar appears unless the panel widens the list.
			ItemType.Text = "Type";
			ItemType.Width = 80;
			Subject.Text = "Subject";
			Subject.Width = 180;
			From.Text = "From";
			From.Width = 100;
			To.Text = "To";
			To.Width = 100;
			ItemDate.Text = "Date";
			ItemDate.Width = 100;

			pOptionsUol_ilType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pOptionsUol_ilType.ImageStream")));
			pOptionsUol_ilType.TransparentColor = System.Drawing.Color.Transparent;
			// As with the states list, SetKeyName needs the resource stream to hold at least three
			// images, for indices 0 to 2.
			pOptionsUol_ilType.Images.SetKeyName(0, "empty16x16.png");
			pOptionsUol_ilType.Images.SetKeyName(1, "eps_closedHS.png");
			pOptionsUol_ilType.Images.SetKeyName(2, "109_AllAnnotations_Default_16x16_72.png");
			
			// The stream must hold at least 49 images, because SetKeyName below names indices 0 to
			// 48 and throws for an index that doesn't exist.
			ilIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilIcons.ImageStream")));
			ilIcons.TransparentColor = System.Drawing.Color.Transparent;
			// Keys are assigned in alphabetical order of the file names, so an image can be
			// fetched by name regardless of position. For example, Images["msr.ico"] returns the
			// image at index 19.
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

			this.pOptionsOlr_tvFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// The tree runs from 302 to 302 + 193 = 495 and is anchored on all sides. Since the
			// options group to its left keeps its width, the tree takes all extra width and height
			// when pOptionsOlr grows.
			this.pOptionsOlr_tvFolders.Location = new System.Drawing.Point(302, 19);
			this.pOptionsOlr_tvFolders.Name = "pOptionsOlr_tvFolders";
			this.pOptionsOlr_tvFolders.Size = new System.Drawing.Size(193, 225);
			this.pOptionsOlr_tvFolders.TabIndex = 4;
		}
	}
}
