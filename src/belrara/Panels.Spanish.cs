/*
 * Sets the layout and starting state of every wizard panel and the controls inside them: the file
 * list, output folder, backup list, options grid, footer buttons, mode choice and the option
 * panels for each recovery kind. One method assigns anchors, positions, sizes, tab order,
 * captions, and starting visibility, checked and enabled states. It also loads one long caption
 * and three image lists from the resource file of the Panels type. It only sets properties and
 * attaches no event handlers, so every control field must already be constructed before it runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace belrara
{
	internal partial class Panels : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Runs top to bottom with no branching, and every statement is a property assignment.
		/// Order matters in only two places: where one control refers to another, as the item list
		/// view does to its image list, and where an image list's stream must load before its key
		/// names are set. If any control field is still null here, the first access to it throws a
		/// NullReferenceException.
		/// </summary>
		private void InitializeComponentSpanish()
		{
			// Resources are looked up under the Panels type's resource file. They are used below
			// for the caption of label15 and for the three image list streams. If a key is renamed
			// in the resource file, the matching key string here must change too, or the lookup
			// finds nothing.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panels));
			// Anchoring to all four edges makes the file panel grow and shrink with its parent in
			// both directions, keeping its distance to every edge fixed. Most large panels below
			// repeat this four-edge anchor.
			this.pFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.pFiles.BackColor = System.Drawing.SystemColors.Window;
			// Each top-level panel gets its own spot on a large design surface, for example 24,168
			// here, 572,40 for the save panel, 1130,4 for the license panel, and 22,1803 for the
			// last item panel. This keeps them from overlapping while they are laid out.
			this.pFiles.Location = new System.Drawing.Point(24, 168);
			this.pFiles.Name = "pFiles";
			this.pFiles.Size = new System.Drawing.Size(512, 256);
			// Top-level panels use tab indexes in the 100s, 200s and 1000s. Child controls use
			// small indexes, which only order controls within their own parent, so the two ranges
			// never compete.
			this.pFiles.TabIndex = 101;
			// 
			// pFiles_bDetect
			// 
			this.pFiles_bDetect.BackColor = System.Drawing.SystemColors.Control;
			// NoControl is the input method editor mode used on most controls here: focusing the
			// control leaves the current editor state as it is.
			this.pFiles_bDetect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The file panel's top row runs Add files at x 16 to 115, Add folder at 121 to 220,
			// this button at 226 to 348, and Remove files at 381 to 493. All four are 24 pixels
			// high, with 6-pixel gaps between the left three.
			this.pFiles_bDetect.Location = new System.Drawing.Point(226, 8);
			this.pFiles_bDetect.Name = "pFiles_bDetect";
			this.pFiles_bDetect.Size = new System.Drawing.Size(122, 24);
			this.pFiles_bDetect.TabIndex = 7;
			// An ampersand in a caption marks the next letter as the Alt access key and underlines
			// it, so this caption gives Alt+E. A doubled ampersand would be needed to show a
			// literal one.
			this.pFiles_bDetect.Text = "D&eteccion automatica";
			this.pFiles_bDetect.UseVisualStyleBackColor = false;
			// Starts hidden. A hidden button takes no clicks, no keyboard focus and no access key,
			// so Alt+E reaches it only once it is made visible.
			this.pFiles_bDetect.Visible = false;
			// 
			// pFiles_bRemoveFiles
			// 
			this.pFiles_bRemoveFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.pFiles_bRemoveFiles.BackColor = System.Drawing.SystemColors.Control;
			this.pFiles_bRemoveFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pFiles_bRemoveFiles.Location = new System.Drawing.Point(381, 8);
			this.pFiles_bRemoveFiles.Name = "pFiles_bRemoveFiles";
			this.pFiles_bRemoveFiles.Size = new System.Drawing.Size(112, 24);
			// Tab order in the file panel's row is Add files 2, Add folder 3, the grid 6, Detect 7
			// and Remove files 8. Tabbing therefore goes through the grid before reaching the two
			// right-hand buttons.
			this.pFiles_bRemoveFiles.TabIndex = 8;
			this.pFiles_bRemoveFiles.Text = "Eli&minar los archivos";
			this.pFiles_bRemoveFiles.UseVisualStyleBackColor = false;
			// 
			// pFiles_dgvFiles
			// 
			this.pFiles_dgvFiles.AllowUserToAddRows = false;
			this.pFiles_dgvFiles.AllowUserToResizeRows = false;
			this.pFiles_dgvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.pFiles_dgvFiles.BackgroundColor = System.Drawing.SystemColors.Window;
			this.pFiles_dgvFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pFiles_dgvFiles.RowHeadersVisible = false;
			// Rows created from the template start read-only. With full-row selection set two
			// lines below, a click selects the whole row rather than one cell.
			this.pFiles_dgvFiles.RowTemplate.ReadOnly = true;
			this.pFiles_dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// Cell tooltips are off, so long file names cut off in a cell do not pop up in full on
			// hover.
			this.pFiles_dgvFiles.ShowCellToolTips = false;
			// Width 479 inside the 512-wide panel. With the four-edge anchor the grid keeps that
			// margin as the panel resizes.
			this.pFiles_dgvFiles.Size = new System.Drawing.Size(479, 208);
			this.pFiles_dgvFiles.TabIndex = 6;
			// 
			// File
			// 
			File.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			File.HeaderText = "File";
			File.MinimumWidth = 100;
			File.Name = "File";
			File.ReadOnly = true;
			// 
			// SetPassword
			// 
			SetPassword.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// A weight of 50 gives this column half of File's share. With the six fill columns
			// here weighted 100, 50, 50, 50, 50 and 100 (total 400), and 300 pixels left over,
			// File would get 75 and this column 37.5 before minimum widths are enforced. This
			// column's minimum of 80 then raises it.
			SetPassword.FillWeight = 50f;
			SetPassword.HeaderText = "Set Password";
			SetPassword.MinimumWidth = 80;
			SetPassword.Name = "SetPassword";
			// Sorting is switched off for this column alone. Unlike the other columns in this
			// block it is not marked read-only itself, but the read-only row template still
			// applies to its cells.
			SetPassword.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Date
			// 
			Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Date.FillWeight = 50f;
			Date.HeaderText = "Date";
			Date.Name = "Date";
			Date.ReadOnly = true;
			// 
			// FileSize
			// 
			FileSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			FileSize.FillWeight = 50f;
			FileSize.HeaderText = "Size";
			FileSize.Name = "FileSize";
			FileSize.ReadOnly = true;
			// 
			// Type
			// 
			Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Type.FillWeight = 50f;
			Type.HeaderText = "Type";
			Type.Name = "Type";
			Type.ReadOnly = true;
			// 
			// Notes
			// 
			Notes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Notes.HeaderText = "Notes";
			Notes.Name = "Notes";
			Notes.ReadOnly = true;
			// 
			// Recovery Product
			// 
			RecoveryProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			RecoveryProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			RecoveryProduct.HeaderText = "Recover With";
			// Up to 16 choices show in this column's drop-down before the list scrolls.
			RecoveryProduct.MaxDropDownItems = 16;
			RecoveryProduct.MinimumWidth = 160;
			RecoveryProduct.Name = "RecoveryProduct";
			// The user may drag this column's edge to resize it even though its auto-size mode is
			// None. Automatic sort mode lets a header click sort by it once it is visible.
			RecoveryProduct.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			RecoveryProduct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			RecoveryProduct.Visible = false;
			RecoveryProduct.Width = 160;
			// 
			// Output Format
			// 
			OutputFormat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			// DisplayStyle Nothing draws these cells without a drop-down button, so they look like
			// plain text until the user starts editing one.
			OutputFormat.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			OutputFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			OutputFormat.HeaderText = "Recover To";
			// Fixed at 175 pixels and excluded from the fill share. On the 479-pixel grid this
			// leaves roughly 300 pixels for the fill columns, minus borders and a vertical scroll
			// bar when one appears.
			OutputFormat.MinimumWidth = 175;
			OutputFormat.Name = "OutputFormat";
			OutputFormat.Width = 175;
			// 
			// pFiles_cntxMenu
			// 
			this.pFiles_cntxMenu.Enabled = false;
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
			this.pFiles_bAddFolder.Location = new System.Drawing.Point(121, 8);
			this.pFiles_bAddFolder.Name = "pFiles_bAddFolder";
			this.pFiles_bAddFolder.Size = new System.Drawing.Size(99, 24);
			this.pFiles_bAddFolder.TabIndex = 3;
			// Alt+G is this button's access key.
			this.pFiles_bAddFolder.Text = "Ag&giungi cartella";
			this.pFiles_bAddFolder.UseVisualStyleBackColor = false;
			// 
			// pFiles_bAddFiles
			// 
			this.pFiles_bAddFiles.BackColor = System.Drawing.SystemColors.Control;
			this.pFiles_bAddFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The add-files button is the first of the row at x 16. Its tab index of 2 puts it
			// ahead of the add-folder button at 3.
			this.pFiles_bAddFiles.Location = new System.Drawing.Point(16, 8);
			this.pFiles_bAddFiles.Name = "pFiles_bAddFiles";
			this.pFiles_bAddFiles.Size = new System.Drawing.Size(99, 24);
			this.pFiles_bAddFiles.TabIndex = 2;
			// Alt+D is this button's access key.
			this.pFiles_bAddFiles.Text = "Agregar &archivos";
			this.pFiles_bAddFiles.UseVisualStyleBackColor = false;
			// 
			// pSave
			// 
			this.pSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pSave.BackColor = System.Drawing.SystemColors.Window;
			// The save panel sits in the right-hand column of the design surface at 572,40. It is
			// 523 wide, 11 pixels more than the 512 of the other main panels.
			this.pSave.Location = new System.Drawing.Point(572, 40);
			this.pSave.Name = "pSave";
			this.pSave.Size = new System.Drawing.Size(523, 256);
			this.pSave.TabIndex = 203;
			// 
			// pSave_chkToSubfolders
			// 
			this.pSave_chkToSubfolders.AutoSize = true;
			// Checked and CheckState are given matching values. For a two-state check box, setting
			// either one fixes the other, so the box starts ticked either way.
			this.pSave_chkToSubfolders.Checked = true;
			this.pSave_chkToSubfolders.CheckState = System.Windows.Forms.CheckState.Checked;
			// An explicit 8-point font is set only on this check box and the demo check box below.
			// Every other control here keeps the font it inherits from its parent.
			this.pSave_chkToSubfolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
			this.pSave_chkToSubfolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pSave_chkToSubfolders.Location = new System.Drawing.Point(16, 103);
			this.pSave_chkToSubfolders.Name = "pSave_chkToSubfolders";
			this.pSave_chkToSubfolders.Size = new System.Drawing.Size(136, 17);
			this.pSave_chkToSubfolders.TabIndex = 6;
			// Alt+V toggles this box. With AutoSize on, its 136 by 17 bounds follow the caption.
			this.pSave_chkToSubfolders.Text = "Reco&ver to subfolder(s)";
			this.pSave_chkToSubfolders.UseVisualStyleBackColor = true;
			// 
			// pSave_chkDemoMode
			// 
			this.pSave_chkDemoMode.AutoSize = true;
			this.pSave_chkDemoMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
			this.pSave_chkDemoMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pSave_chkDemoMode.Location = new System.Drawing.Point(16, 124);
			this.pSave_chkDemoMode.Name = "pSave_chkDemoMode";
			// The width of 496 fits the long caption on one line. Because the box starts hidden,
			// it neither shows nor answers to its Alt+D key.
			this.pSave_chkDemoMode.Size = new System.Drawing.Size(496, 17);
			this.pSave_chkDemoMode.TabIndex = 7;
			this.pSave_chkDemoMode.Text = "Ejecutar en modo de &demostracion. Los resultados con las restricciones de demostracion se produjo";
			this.pSave_chkDemoMode.UseVisualStyleBackColor = true;
			this.pSave_chkDemoMode.Visible = false;
			// 
			// pSave_bSelDifferentFolder
			// 
			this.pSave_bSelDifferentFolder.BackColor = System.Drawing.SystemColors.Control;
			this.pSave_bSelDifferentFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Placed at y 56, just under the output folder box, which spans y 8 to 48, leaving an
			// 8-pixel gap. The subfolder and demo check boxes follow at y 103 and 124.
			this.pSave_bSelDifferentFolder.Location = new System.Drawing.Point(16, 56);
			this.pSave_bSelDifferentFolder.Name = "pSave_bSelDifferentFolder";
			this.pSave_bSelDifferentFolder.Size = new System.Drawing.Size(192, 24);
			this.pSave_bSelDifferentFolder.TabIndex = 3;
			this.pSave_bSelDifferentFolder.Text = "Seleccio&ne una carpeta diferente";
			this.pSave_bSelDifferentFolder.UseVisualStyleBackColor = false;
			// 
			// pSave_rOutFolder
			// 
			this.pSave_rOutFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// Anchored top, left and right, so the path box widens with the save panel but keeps
			// its 40-pixel height.
			this.pSave_rOutFolder.Location = new System.Drawing.Point(16, 8);
			this.pSave_rOutFolder.Name = "pSave_rOutFolder";
			// Read-only, so the user cannot type a path and only code changes what it shows. A
			// RichTextBox is multiline by default, and 40 pixels fit about two lines, with a
			// vertical scroll bar for longer paths.
			this.pSave_rOutFolder.ReadOnly = true;
			this.pSave_rOutFolder.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.pSave_rOutFolder.Size = new System.Drawing.Size(491, 40);
			this.pSave_rOutFolder.TabIndex = 1;
			// Starts empty.
			this.pSave_rOutFolder.Text = "";
			// 
			// pBackup
			// 
			this.pBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pBackup.BackColor = System.Drawing.SystemColors.Window;
			// The backup panel sits below the file panel on the design surface, at 24,504.
			this.pBackup.Location = new System.Drawing.Point(24, 504);
			this.pBackup.Name = "pBackup";
			this.pBackup.Size = new System.Drawing.Size(512, 256);
			this.pBackup.TabIndex = 202;
			// 
			// pBackup_tFiles
			// 
			this.pBackup_tFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pBackup_tFiles.Location = new System.Drawing.Point(16, 8);
			// Multiline, read-only and vertically scrolling, so the list can be read, selected and
			// copied but not edited. At 480 by 240 it fills the 512 by 256 panel, leaving a
			// 16-pixel left and 8-pixel top margin.
			this.pBackup_tFiles.Multiline = true;
			this.pBackup_tFiles.Name = "pBackup_tFiles";
			this.pBackup_tFiles.ReadOnly = true;
			this.pBackup_tFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.pBackup_tFiles.Size = new System.Drawing.Size(480, 240);
			this.pBackup_tFiles.TabIndex = 0;
			// 
			// pOptions
			// 
			this.pOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// The options panels use the Control system color, unlike the Window-colored file,
			// save and backup panels.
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
			this.pOptions_dgvOptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// Fill docking sizes the grid to its parent's client area. Once docked, the Location
			// and Size set next are overridden by the parent's layout.
			this.pOptions_dgvOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pOptions_dgvOptions.Location = new System.Drawing.Point(0, 0);
			this.pOptions_dgvOptions.Name = "pOptions_dgvOptions";
			this.pOptions_dgvOptions.ReadOnly = true;
			this.pOptions_dgvOptions.Size = new System.Drawing.Size(512, 256);
			this.pOptions_dgvOptions.TabIndex = 0;
			// 
			// pFooter_bCancel
			// 
			this.pFooter_bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.pFooter_bCancel.BackColor = System.Drawing.SystemColors.Control;
			this.pFooter_bCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Footer buttons are 88 wide: Help at 16 to 104, Cancel at 192 to 280, Previous at 312
			// to 400 and Next at 408 to 496. This leaves 16 pixels to the right edge of the
			// 512-wide footer. Cancel, Previous and Next are anchored top-right, so they stay
			// grouped at the right edge.
			this.pFooter_bCancel.Location = new System.Drawing.Point(192, 8);
			this.pFooter_bCancel.Name = "pFooter_bCancel";
			this.pFooter_bCancel.Size = new System.Drawing.Size(88, 24);
			// Footer tab order runs Help 0, Cancel 1, Previous 2, Next 3, matching the buttons'
			// left-to-right order.
			this.pFooter_bCancel.TabIndex = 1;
			this.pFooter_bCancel.Text = "&Cancel";
			this.pFooter_bCancel.UseVisualStyleBackColor = false;
			// 
			// pFooter
			// 
			this.pFooter.BackColor = System.Drawing.SystemColors.Window;
			// The footer keeps the default top-left anchor, so unlike the file panel it keeps its
			// 512 by 48 size when the parent resizes.
			this.pFooter.Location = new System.Drawing.Point(24, 432);
			this.pFooter.Name = "pFooter";
			this.pFooter.Size = new System.Drawing.Size(512, 48);
			this.pFooter.TabIndex = 207;
			// 
			// pFooter_bHelp
			// 
			this.pFooter_bHelp.BackColor = System.Drawing.SystemColors.Control;
			this.pFooter_bHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// Help is not anchored to the right, so it stays at x 16 while the other three footer
			// buttons follow the right edge.
			this.pFooter_bHelp.Location = new System.Drawing.Point(16, 8);
			this.pFooter_bHelp.Name = "pFooter_bHelp";
			this.pFooter_bHelp.Size = new System.Drawing.Size(88, 24);
			this.pFooter_bHelp.TabIndex = 0;
			this.pFooter_bHelp.Text = "H&elp";
			this.pFooter_bHelp.UseVisualStyleBackColor = false;
			// 
			// pFooter_bPrevious
			// 
			this.pFooter_bPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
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
			this.pFooter_bNext.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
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
			// The report panel shares tab index 204 with the options panel. Among siblings with
			// equal tab indexes, the tie is broken by their order in the parent's control
			// collection.
			this.pReport.TabIndex = 204;
			// 
			// pOptionsEsr
			// 
			this.pOptionsEsr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// AutoScroll adds scroll bars whenever child controls reach past the panel's visible
			// 516 by 187 area.
			this.pOptionsEsr.AutoScroll = true;
			this.pOptionsEsr.BackColor = System.Drawing.SystemColors.Control;
			this.pOptionsEsr.Location = new System.Drawing.Point(20, 1046);
			this.pOptionsEsr.Name = "pOptionsEsr";
			this.pOptionsEsr.Size = new System.Drawing.Size(516, 187);
			this.pOptionsEsr.TabIndex = 209;
			// 
			// pOptionsEsr_ScrollLabel
			// 
			this.pOptionsEsr_ScrollLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			// Anchored top-right, so this label follows the right edge when the panel widens.
			this.pOptionsEsr_ScrollLabel.AutoSize = true;
			this.pOptionsEsr_ScrollLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsEsr_ScrollLabel.Location = new System.Drawing.Point(284, 171);
			this.pOptionsEsr_ScrollLabel.Name = "pOptionsEsr_ScrollLabel";
			// With AutoSize on and no text, this label measures 0 by 13 and draws nothing visible.
			this.pOptionsEsr_ScrollLabel.Size = new System.Drawing.Size(0, 13);
			this.pOptionsEsr_ScrollLabel.TabIndex = 211;
			// 
			// pOptionsEsr_lSelectFolders
			// 
			this.pOptionsEsr_lSelectFolders.AutoSize = true;
			this.pOptionsEsr_lSelectFolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsEsr_lSelectFolders.Location = new System.Drawing.Point(14, 10);
			this.pOptionsEsr_lSelectFolders.Name = "pOptionsEsr_lSelectFolders";
			this.pOptionsEsr_lSelectFolders.Size = new System.Drawing.Size(135, 13);
			this.pOptionsEsr_lSelectFolders.TabIndex = 2;
			// Alt has no key on this label because its caption has no ampersand.
			this.pOptionsEsr_lSelectFolders.Text = "Seleccione las carpetas de";
			// 
			// pOptionsEsr_gbOptions
			// 
			this.pOptionsEsr_gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsEsr_gbOptions.Location = new System.Drawing.Point(288, 21);
			this.pOptionsEsr_gbOptions.Name = "pOptionsEsr_gbOptions";
			this.pOptionsEsr_gbOptions.Size = new System.Drawing.Size(211, 166);
			this.pOptionsEsr_gbOptions.TabIndex = 1;
			// With TabStop false on the group box, tabbing skips its frame and goes straight to
			// the controls inside it.
			this.pOptionsEsr_gbOptions.TabStop = false;
			this.pOptionsEsr_gbOptions.Text = "Options";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(6, 116);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(147, 13);
			this.label2.TabIndex = 3;
			// Alt+D on this label moves focus to the next control in tab order after it. When both
			// share a parent, that is the message class list at index 4, since the label is 3.
			this.label2.Text = "Clase de mensaje por &defecto";
			// 
			// pOptionsEsr_cbMessageClass
			// 
			this.pOptionsEsr_cbMessageClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// DropDownList limits the choice to listed items. No items are added here, so the list
			// stays empty until code fills it.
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
			// The two option check boxes stack at y 57 and 80, under the two-line note that starts
			// at y 20. The message class caption and list follow at y 116 and 132.
			this.pOptionsEsr_chkDisk.Location = new System.Drawing.Point(9, 80);
			this.pOptionsEsr_chkDisk.Name = "pOptionsEsr_chkDisk";
			this.pOptionsEsr_chkDisk.Size = new System.Drawing.Size(95, 17);
			this.pOptionsEsr_chkDisk.TabIndex = 2;
			// Alt+F toggles this box.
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
			// Alt+N toggles this box.
			this.pOptionsEsr_chkLowLevel.Text = "E&nable low-level algorithm";
			this.pOptionsEsr_chkLowLevel.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(6, 20);
			this.label1.Name = "label1";
			// AutoSize is off, so this is a fixed 206 by 34 box in which the note wraps onto two
			// lines.
			this.label1.Size = new System.Drawing.Size(206, 34);
			this.label1.TabIndex = 0;
			this.label1.Text = "Por favor, consulte la ayuda antes de modificar las opciones de";
			// 
			// pOptionsEsr_lvFolders
			// 
			this.pOptionsEsr_lvFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// CheckBoxes puts a tick box in front of each row. Combined with Details view,
			// full-row selection and grid lines, each row reads as a selectable line in a table.
			this.pOptionsEsr_lvFolders.CheckBoxes = true;
			this.pOptionsEsr_lvFolders.FullRowSelect = true;
			this.pOptionsEsr_lvFolders.GridLines = true;
			this.pOptionsEsr_lvFolders.Location = new System.Drawing.Point(17, 26);
			this.pOptionsEsr_lvFolders.Name = "pOptionsEsr_lvFolders";
			this.pOptionsEsr_lvFolders.Size = new System.Drawing.Size(266, 160);
			this.pOptionsEsr_lvFolders.TabIndex = 0;
			this.pOptionsEsr_lvFolders.UseCompatibleStateImageBehavior = false;
			// Details view shows items in columns, and column headers are needed for anything to
			// appear.
			this.pOptionsEsr_lvFolders.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Mailbox name";
			// At 280 pixels this header is wider than the 266-pixel folder list. If it belongs to
			// that list, a horizontal scroll bar appears.
			this.columnHeader1.Width = 280;
			// 
			// pMode
			// 
			this.pMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pMode.AutoScroll = true;
			this.pMode.BackColor = System.Drawing.SystemColors.Control;
			// The mode panel sits at 20,805 on the design surface, and the additional mail panel
			// sits level with it at 572,805.
			this.pMode.Location = new System.Drawing.Point(20, 805);
			this.pMode.Name = "pMode";
			this.pMode.Size = new System.Drawing.Size(516, 213);
			this.pMode.TabIndex = 210;
			// 
			// pOptions_ScrollLabel
			// 
			this.pOptions_ScrollLabel.AutoSize = true;
			this.pOptions_ScrollLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// With no text and AutoSize on, this label measures 0 by 13 and draws nothing.
			this.pOptions_ScrollLabel.Location = new System.Drawing.Point(7, 170);
			this.pOptions_ScrollLabel.Name = "pOptions_ScrollLabel";
			this.pOptions_ScrollLabel.Size = new System.Drawing.Size(0, 13);
			this.pOptions_ScrollLabel.TabIndex = 1;
			// 
			// pMode_gbConfig
			// 
			this.pMode_gbConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// A flat style draws the group box frame and caption flat instead of with the themed
			// look.
			this.pMode_gbConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.pMode_gbConfig.Location = new System.Drawing.Point(6, 20);
			this.pMode_gbConfig.Name = "pMode_gbConfig";
			this.pMode_gbConfig.Size = new System.Drawing.Size(503, 171);
			this.pMode_gbConfig.TabIndex = 0;
			this.pMode_gbConfig.TabStop = false;
			// The group spans 503 by 171 starting at 6,20 and is anchored to all four edges, so it
			// grows with the mode panel.
			this.pMode_gbConfig.Text = "Recovery configuration";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(40, 115);
			this.label4.Name = "label4";
			// A fixed 460 by 36 label anchored left, top and right, so it widens with the group
			// and the description wraps inside it.
			this.label4.Size = new System.Drawing.Size(460, 36);
			this.label4.TabIndex = 3;
			this.label4.Text = "Elija esta opcion si usted necesita para ejecutar el proceso de recuperacion, con" +
    " opciones de configuracion especificas.";
			// 
			// pMode_rCustom
			// 
			this.pMode_rCustom.AutoSize = true;
			this.pMode_rCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The custom option at y 95 sits below the typical option at y 33 and its description
			// at y 53 to 80. Its own description starts at y 115.
			this.pMode_rCustom.Location = new System.Drawing.Point(27, 95);
			this.pMode_rCustom.Name = "pMode_rCustom";
			this.pMode_rCustom.Size = new System.Drawing.Size(218, 17);
			this.pMode_rCustom.TabIndex = 1;
			this.pMode_rCustom.TabStop = true;
			// Alt+Z selects the custom option.
			this.pMode_rCustom.Text = "Personali&zado (para usuarios avanzados)";
			this.pMode_rCustom.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(40, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(460, 27);
			this.label3.TabIndex = 1;
			this.label3.Text = "Ejecutar el proceso de recuperacion con las opciones estandar para los resultados" +
    " optimos de recuperacion.";
			// 
			// pMode_rTypical
			// 
			this.pMode_rTypical.AutoSize = true;
			// Typical starts selected. Radio buttons sharing a container exclude one another, so
			// selecting Custom clears Typical. The tab key lands on whichever is checked, and the
			// arrow keys move between them.
			this.pMode_rTypical.Checked = true;
			this.pMode_rTypical.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pMode_rTypical.Location = new System.Drawing.Point(27, 33);
			this.pMode_rTypical.Name = "pMode_rTypical";
			this.pMode_rTypical.Size = new System.Drawing.Size(59, 17);
			this.pMode_rTypical.TabIndex = 0;
			this.pMode_rTypical.TabStop = true;
			// Alt+T selects the typical option.
			this.pMode_rTypical.Text = "&Typical";
			this.pMode_rTypical.UseVisualStyleBackColor = true;
			// 
			// pOptionsMsr
			// 
			this.pOptionsMsr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pOptionsMsr.AutoScroll = true;
			this.pOptionsMsr.BackColor = System.Drawing.SystemColors.Control;
			this.pOptionsMsr.Location = new System.Drawing.Point(21, 1252);
			this.pOptionsMsr.Name = "pOptionsMsr";
			this.pOptionsMsr.Size = new System.Drawing.Size(513, 238);
			this.pOptionsMsr.TabIndex = 212;
			// 
			// pOptionsMsr_gbDecryptOpt
			// 
			this.pOptionsMsr_gbDecryptOpt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// The decryption group starts at y 164 and the recovery options group starts at y 2
			// with a height of 173.
			this.pOptionsMsr_gbDecryptOpt.Location = new System.Drawing.Point(6, 164);
			this.pOptionsMsr_gbDecryptOpt.Name = "pOptionsMsr_gbDecryptOpt";
			this.pOptionsMsr_gbDecryptOpt.Size = new System.Drawing.Size(505, 71);
			this.pOptionsMsr_gbDecryptOpt.TabIndex = 213;
			this.pOptionsMsr_gbDecryptOpt.TabStop = false;
			this.pOptionsMsr_gbDecryptOpt.Text = "Decryption options";
			// 
			// pOptionsMsr_tPassword
			// 
			this.pOptionsMsr_tPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// The key path box at y 18 and the password box at y 46 both start at x 200 and are
			// 204 wide, ending at 404, 12 pixels before the browse button at 416.
			this.pOptionsMsr_tPassword.Location = new System.Drawing.Point(200, 46);
			this.pOptionsMsr_tPassword.Name = "pOptionsMsr_tPassword";
			this.pOptionsMsr_tPassword.Size = new System.Drawing.Size(204, 20);
			this.pOptionsMsr_tPassword.TabIndex = 14;
			// UseSystemPasswordChar masks the typed text with the system's password bullet.
			this.pOptionsMsr_tPassword.UseSystemPasswordChar = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label11.Location = new System.Drawing.Point(23, 49);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(64, 13);
			this.label11.TabIndex = 13;
			// Alt+T on this label moves focus to the password box. When both share a parent, that
			// is the next tab index (14) after the label's 13.
			this.label11.Text = "Con&trasena:";
			// 
			// pOptionsMsr_bKeyBrowse
			// 
			this.pOptionsMsr_bKeyBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsMsr_bKeyBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_bKeyBrowse.Location = new System.Drawing.Point(416, 17);
			this.pOptionsMsr_bKeyBrowse.Name = "pOptionsMsr_bKeyBrowse";
			this.pOptionsMsr_bKeyBrowse.Size = new System.Drawing.Size(75, 23);
			this.pOptionsMsr_bKeyBrowse.TabIndex = 12;
			// Alt+W presses this button. The three browse buttons in this panel use W, R and B, so
			// each keeps its own access key.
			this.pOptionsMsr_bKeyBrowse.Text = "Bro&wse...";
			this.pOptionsMsr_bKeyBrowse.UseVisualStyleBackColor = true;
			// 
			// pOptionsMsr_tKey
			// 
			this.pOptionsMsr_tKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pOptionsMsr_tKey.Location = new System.Drawing.Point(200, 18);
			this.pOptionsMsr_tKey.Name = "pOptionsMsr_tKey";
			// Read-only, so the user cannot type a key path here and only code sets its text.
			this.pOptionsMsr_tKey.ReadOnly = true;
			this.pOptionsMsr_tKey.Size = new System.Drawing.Size(204, 20);
			this.pOptionsMsr_tKey.TabIndex = 11;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label10.Location = new System.Drawing.Point(23, 21);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(168, 13);
			this.label10.TabIndex = 10;
			this.label10.Text = "Ruta de archivo de clave privada:";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Location = new System.Drawing.Point(6, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(505, 173);
			this.groupBox1.TabIndex = 212;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Recovery options";
			// 
			// pOptionsMsr_bLogBrowse
			// 
			this.pOptionsMsr_bLogBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pOptionsMsr_bLogBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The log browse button at y 140 and the backup browse button at y 112 line up at x
			// 416, matching the key browse button above.
			this.pOptionsMsr_bLogBrowse.Location = new System.Drawing.Point(416, 140);
			this.pOptionsMsr_bLogBrowse.Name = "pOptionsMsr_bLogBrowse";
			this.pOptionsMsr_bLogBrowse.Size = new System.Drawing.Size(75, 23);
			this.pOptionsMsr_bLogBrowse.TabIndex = 9;
			this.pOptionsMsr_bLogBrowse.Text = "B&rowse...";
			this.pOptionsMsr_bLogBrowse.UseVisualStyleBackColor = true;
			// 
			// pOptionsMsr_tLog
			// 
			this.pOptionsMsr_tLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// The log and backup path boxes start at x 236 and are 168 wide, ending at 404, 12
			// pixels before their browse buttons.
			this.pOptionsMsr_tLog.Location = new System.Drawing.Point(236, 142);
			this.pOptionsMsr_tLog.Name = "pOptionsMsr_tLog";
			// Read-only like the backup path box, so only code fills it.
			this.pOptionsMsr_tLog.ReadOnly = true;
			this.pOptionsMsr_tLog.Size = new System.Drawing.Size(168, 20);
			this.pOptionsMsr_tLog.TabIndex = 8;
			// 
			// pOptionsMsr_lLog
			// 
			this.pOptionsMsr_lLog.AutoSize = true;
			this.pOptionsMsr_lLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lLog.Location = new System.Drawing.Point(24, 144);
			this.pOptionsMsr_lLog.Name = "pOptionsMsr_lLog";
			this.pOptionsMsr_lLog.Size = new System.Drawing.Size(88, 13);
			this.pOptionsMsr_lLog.TabIndex = 7;
			// This label and the backup label below carry no access key, so Alt does not jump to
			// their boxes.
			this.pOptionsMsr_lLog.Text = "Ruta del archivo:";
			// 
			// pOptionsMsr_bBackupBrowse
			// 
			this.pOptionsMsr_bBackupBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
			this.pOptionsMsr_tBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pOptionsMsr_tBackup.Location = new System.Drawing.Point(236, 114);
			this.pOptionsMsr_tBackup.Name = "pOptionsMsr_tBackup";
			this.pOptionsMsr_tBackup.ReadOnly = true;
			this.pOptionsMsr_tBackup.Size = new System.Drawing.Size(168, 20);
			this.pOptionsMsr_tBackup.TabIndex = 5;
			// 
			// pOptionsMsr_lBackup
			// 
			this.pOptionsMsr_lBackup.AutoSize = true;
			this.pOptionsMsr_lBackup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lBackup.Location = new System.Drawing.Point(24, 117);
			this.pOptionsMsr_lBackup.Name = "pOptionsMsr_lBackup";
			this.pOptionsMsr_lBackup.Size = new System.Drawing.Size(206, 13);
			this.pOptionsMsr_lBackup.TabIndex = 4;
			this.pOptionsMsr_lBackup.Text = "La ruta del archivo de copia de seguridad:";
			// 
			// pOptionsMsr_lFixTip
			// 
			this.pOptionsMsr_lFixTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pOptionsMsr_lFixTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lFixTip.Location = new System.Drawing.Point(24, 84);
			this.pOptionsMsr_lFixTip.Name = "pOptionsMsr_lFixTip";
			this.pOptionsMsr_lFixTip.Size = new System.Drawing.Size(478, 27);
			this.pOptionsMsr_lFixTip.TabIndex = 3;
			// A fixed 478 by 27 label, so the tip wraps onto two lines under its check box.
			this.pOptionsMsr_lFixTip.Text = "Las columnas calculadas se creara como nula para resolver el problema de enlaces " +
    "cruzados en las funciones definidas por el usuario.";
			// 
			// pOptionsMsr_Fix
			// 
			this.pOptionsMsr_Fix.AutoSize = true;
			this.pOptionsMsr_Fix.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_Fix.Location = new System.Drawing.Point(27, 66);
			this.pOptionsMsr_Fix.Name = "pOptionsMsr_Fix";
			this.pOptionsMsr_Fix.Size = new System.Drawing.Size(177, 17);
			this.pOptionsMsr_Fix.TabIndex = 2;
			// The leading and trailing spaces in the caption are kept and widen the auto-sized
			// box. Alt+X toggles it.
			this.pOptionsMsr_Fix.Text = " Fi&x computed columns problem ";
			this.pOptionsMsr_Fix.UseVisualStyleBackColor = true;
			// 
			// pOptionsMsr_lSearchTip
			// 
			this.pOptionsMsr_lSearchTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pOptionsMsr_lSearchTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_lSearchTip.Location = new System.Drawing.Point(24, 35);
			this.pOptionsMsr_lSearchTip.Name = "pOptionsMsr_lSearchTip";
			this.pOptionsMsr_lSearchTip.Size = new System.Drawing.Size(475, 28);
			this.pOptionsMsr_lSearchTip.TabIndex = 1;
			// A fixed 475 by 28 label anchored left, top and right, so the tip wraps to two lines
			// and widens with the panel.
			this.pOptionsMsr_lSearchTip.Text = "Todos los registros borrados se recupero, pero la velocidad del proceso de recupe" +
    "racion disminuira.";
			// 
			// pOptionsMsr_chkSearch
			// 
			this.pOptionsMsr_chkSearch.AutoSize = true;
			this.pOptionsMsr_chkSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsMsr_chkSearch.Location = new System.Drawing.Point(27, 17);
			this.pOptionsMsr_chkSearch.Name = "pOptionsMsr_chkSearch";
			this.pOptionsMsr_chkSearch.Size = new System.Drawing.Size(225, 17);
			this.pOptionsMsr_chkSearch.TabIndex = 0;
			// Alt+G toggles this box. It is the first stop in this panel's tab order at index 0.
			this.pOptionsMsr_chkSearch.Text = "Buscar los re&gistros eliminados";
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
			// Ctrl+C is assigned to Copy. ShowShortcutKeys false hides the shortcut text beside
			// the item.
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
			this.pOptionsOlr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pOptionsOlr.BackColor = System.Drawing.SystemColors.Control;
			// The item panel sits below this one at 22,1803, and the directory services panel sits
			// level with this one at 572,1524.
			this.pOptionsOlr.Location = new System.Drawing.Point(22, 1524);
			this.pOptionsOlr.Name = "pOptionsOlr";
			this.pOptionsOlr.Size = new System.Drawing.Size(512, 249);
			this.pOptionsOlr.TabIndex = 214;
			// 
			// pOptionsOlr_gbOptions
			// 
			this.pOptionsOlr_gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left)));
			// Anchored top, bottom and left, so the options group stretches only vertically and
			// keeps its 286-pixel width.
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
			this.pOptionsOlr_MaxMessage.Size = new System.Drawing.Size(206, 13);
			this.pOptionsOlr_MaxMessage.TabIndex = 2;
			// Alt+M on this label moves focus to the next tab index, the message count box at 3.
			// This requires both to share a parent.
			this.pOptionsOlr_MaxMessage.Text = "Cantidad &maxima de mensajes por carpeta";
			// 
			// pOptionsOlr_tMaxMessage
			// 
			this.pOptionsOlr_tMaxMessage.Location = new System.Drawing.Point(216, 16);
			this.pOptionsOlr_tMaxMessage.Name = "pOptionsOlr_tMaxMessage";
			this.pOptionsOlr_tMaxMessage.Size = new System.Drawing.Size(64, 20);
			this.pOptionsOlr_tMaxMessage.TabIndex = 3;
			// Starts at 15000. As a TextBox it holds text, so the box itself does not reject
			// non-digit input.
			this.pOptionsOlr_tMaxMessage.Text = "15000";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(299, 3);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(135, 13);
			this.label6.TabIndex = 2;
			// Alt+S is this label's access key. It sits at 299,3, just above the folder tree at
			// 302,19.
			this.label6.Text = "&Seleccione las carpetas de";
			// 
			// pAdditionalMr
			// 
			this.pAdditionalMr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// AutoScroll gives the 550 by 213 panel scroll bars when its fields reach past the
			// visible area.
			this.pAdditionalMr.AutoScroll = true;
			this.pAdditionalMr.BackColor = System.Drawing.SystemColors.Control;
			this.pAdditionalMr.Location = new System.Drawing.Point(572, 805);
			this.pAdditionalMr.Name = "pAdditionalMr";
			this.pAdditionalMr.Size = new System.Drawing.Size(550, 213);
			this.pAdditionalMr.TabIndex = 215;
			// 
			// pAdditionalMr_tPassword
			// 
			this.pAdditionalMr_tPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pAdditionalMr_tPassword.Location = new System.Drawing.Point(16, 151);
			this.pAdditionalMr_tPassword.Name = "pAdditionalMr_tPassword";
			// PasswordChar is set to an asterisk as well, but UseSystemPasswordChar, set just
			// below, takes precedence. The system bullet is shown instead of the asterisk.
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
			this.label13.Size = new System.Drawing.Size(137, 13);
			this.label13.TabIndex = 4;
			// Alt+R on this label moves focus to the template password box at tab index 5, the
			// next after the label's 4.
			this.label13.Text = "Cont&rasena para la plantilla:";
			// 
			// pAdditionalMr_tEmail
			// 
			this.pAdditionalMr_tEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pAdditionalMr_tEmail.Location = new System.Drawing.Point(16, 91);
			this.pAdditionalMr_tEmail.Name = "pAdditionalMr_tEmail";
			// Read-only, so the e-mail address shown can only be set by code.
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
			// Alt+M on this label moves focus to the e-mail box at tab index 7, the next after the
			// label's 6.
			this.label12.Text = "E-&mail:";
			// 
			// pAdditionalMr_bBrowse
			// 
			this.pAdditionalMr_bBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalMr_bBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The browse button at x 455 ends at 530, matching the right end of the e-mail and
			// password boxes (16 + 514). The template box is 433 wide and ends at 449, leaving 6
			// pixels before the button.
			this.pAdditionalMr_bBrowse.Location = new System.Drawing.Point(455, 32);
			this.pAdditionalMr_bBrowse.Name = "pAdditionalMr_bBrowse";
			this.pAdditionalMr_bBrowse.Size = new System.Drawing.Size(75, 23);
			this.pAdditionalMr_bBrowse.TabIndex = 3;
			this.pAdditionalMr_bBrowse.Text = "&Browse...";
			this.pAdditionalMr_bBrowse.UseVisualStyleBackColor = true;
			// 
			// pAdditionalMr_tTemplate
			// 
			this.pAdditionalMr_tTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pAdditionalMr_tTemplate.Location = new System.Drawing.Point(16, 34);
			this.pAdditionalMr_tTemplate.Name = "pAdditionalMr_tTemplate";
			// Read-only, so the template path changes only through code.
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
			this.label8.Size = new System.Drawing.Size(87, 13);
			this.label8.TabIndex = 1;
			// Alt+T on this label moves focus to the template box at tab index 2.
			this.label8.Text = "&Template del file:";
			// 
			// pAdditionalSpr
			// 
			this.pAdditionalSpr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// The server extensions panel scrolls when its content exceeds the visible 550 by 187
			// area.
			this.pAdditionalSpr.AutoScroll = true;
			this.pAdditionalSpr.BackColor = System.Drawing.SystemColors.Control;
			this.pAdditionalSpr.Location = new System.Drawing.Point(572, 1046);
			this.pAdditionalSpr.Name = "pAdditionalSpr";
			this.pAdditionalSpr.Size = new System.Drawing.Size(550, 187);
			this.pAdditionalSpr.TabIndex = 216;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox2.Location = new System.Drawing.Point(7, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(535, 168);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			// This group holds the directory path box, its browse button and the help notes below,
			// in a 535 by 168 frame that grows with the panel.
			this.groupBox2.Text = "Web Server Extensions directory";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(8, 99);
			this.label7.Name = "label7";
			// No text and AutoSize on, so this label measures 0 by 13 and shows nothing.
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
			this.pAdditionalSpr_tServerPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pAdditionalSpr_tServerPath.Location = new System.Drawing.Point(10, 22);
			this.pAdditionalSpr_tServerPath.Name = "pAdditionalSpr_tServerPath";
			// Read-only, so the server path is set only by code. Its browse button sits 5 pixels
			// to the right at x 452.
			this.pAdditionalSpr_tServerPath.ReadOnly = true;
			this.pAdditionalSpr_tServerPath.Size = new System.Drawing.Size(437, 20);
			this.pAdditionalSpr_tServerPath.TabIndex = 3;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label16.Location = new System.Drawing.Point(7, 77);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(263, 13);
			this.label16.TabIndex = 2;
			this.label16.Text = "Compruebe Ayuda para obtener informacion detallada.";
			// 
			// label15
			// 
			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label15.Location = new System.Drawing.Point(7, 106);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(518, 56);
			this.label15.TabIndex = 1;
			// The caption comes from the resource file under the key "label15.Text" rather than
			// from a literal. The label starts hidden.
			this.label15.Text = resources.GetString("label15.Text");
			this.label15.Visible = false;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(7, 62);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(490, 13);
			this.label14.TabIndex = 0;
			this.label14.Text = "Ruta predeterminada del registro no contiene enlace a web de SharePoint Server Ex" +
    "tensions archivos.";
			// 
			// pOptionsOlr_ilStates
			// 
			this.pOptionsOlr_ilStates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pOptionsOlr_ilStates.ImageStream")));
			this.pOptionsOlr_ilStates.TransparentColor = System.Drawing.Color.Transparent;
			// Keys go to indexes 0 to 2, so the stream must hold at least three images. An index
			// past the last loaded image throws.
			this.pOptionsOlr_ilStates.Images.SetKeyName(0, "defCheck0.ico");
			this.pOptionsOlr_ilStates.Images.SetKeyName(1, "defCheck1.ico");
			this.pOptionsOlr_ilStates.Images.SetKeyName(2, "defCheck2.ico");
			// 
			// pOptionsOra
			// 
			this.pOptionsOra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pOptionsOra.AutoScroll = true;
			this.pOptionsOra.BackColor = System.Drawing.SystemColors.Control;
			// The database options panel sits beside the message database panel, both at y 1252.
			this.pOptionsOra.Location = new System.Drawing.Point(572, 1252);
			this.pOptionsOra.Name = "pOptionsOra";
			this.pOptionsOra.Size = new System.Drawing.Size(550, 238);
			this.pOptionsOra.TabIndex = 217;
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
			this.pOptionsOra_lBytes.Location = new System.Drawing.Point(365, 216);
			this.pOptionsOra_lBytes.Name = "pOptionsOra_lBytes";
			this.pOptionsOra_lBytes.Size = new System.Drawing.Size(32, 13);
			this.pOptionsOra_lBytes.TabIndex = 14;
			// The bytes label starts at 365, just right of the size box, which ends at 280 + 79 =
			// 359.
			this.pOptionsOra_lBytes.Text = "bytes";
			// 
			// pOptionsOra_tMaxSize
			// 
			this.pOptionsOra_tMaxSize.Location = new System.Drawing.Point(280, 213);
			this.pOptionsOra_tMaxSize.Name = "pOptionsOra_tMaxSize";
			this.pOptionsOra_tMaxSize.Size = new System.Drawing.Size(79, 20);
			this.pOptionsOra_tMaxSize.TabIndex = 13;
			// Starts at 0. Like the message count box it holds text, so the box itself does not
			// reject non-digit input.
			this.pOptionsOra_tMaxSize.Text = "0";
			// 
			// pOptionsOra_lMaxSize
			// 
			this.pOptionsOra_lMaxSize.AutoSize = true;
			this.pOptionsOra_lMaxSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_lMaxSize.Location = new System.Drawing.Point(54, 216);
			this.pOptionsOra_lMaxSize.Name = "pOptionsOra_lMaxSize";
			this.pOptionsOra_lMaxSize.Size = new System.Drawing.Size(222, 13);
			this.pOptionsOra_lMaxSize.TabIndex = 12;
			// Alt+M on this label moves focus to the size box at tab index 13, the next after the
			// label's 12.
			this.pOptionsOra_lMaxSize.Text = "El tamano &maximo de una parte archivo vacio";
			// 
			// pOptionsOra_chkHalt
			// 
			this.pOptionsOra_chkHalt.AutoSize = true;
			this.pOptionsOra_chkHalt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_chkHalt.Location = new System.Drawing.Point(23, 196);
			this.pOptionsOra_chkHalt.Name = "pOptionsOra_chkHalt";
			this.pOptionsOra_chkHalt.Size = new System.Drawing.Size(373, 17);
			this.pOptionsOra_chkHalt.TabIndex = 11;
			// Alt+Z toggles this box.
			this.pOptionsOra_chkHalt.Text = "Detener la recuperacion si el comien&zo del archivo de origen esta danado";
			this.pOptionsOra_chkHalt.UseVisualStyleBackColor = true;
			// 
			// pOptionsOra_cbDataFilesExtansion
			// 
			this.pOptionsOra_cbDataFilesExtansion.FormattingEnabled = true;
			this.pOptionsOra_cbDataFilesExtansion.Location = new System.Drawing.Point(280, 172);
			this.pOptionsOra_cbDataFilesExtansion.Name = "pOptionsOra_cbDataFilesExtansion";
			this.pOptionsOra_cbDataFilesExtansion.Size = new System.Drawing.Size(138, 21);
			this.pOptionsOra_cbDataFilesExtansion.TabIndex = 10;
			this.pOptionsOra_cbDataFilesExtansion.Text = "*";
			// 
			// pOptionsOra_lExtansions
			// 
			this.pOptionsOra_lExtansions.AutoSize = true;
			this.pOptionsOra_lExtansions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_lExtansions.Location = new System.Drawing.Point(20, 175);
			this.pOptionsOra_lExtansions.Name = "pOptionsOra_lExtansions";
			this.pOptionsOra_lExtansions.Size = new System.Drawing.Size(260, 13);
			this.pOptionsOra_lExtansions.TabIndex = 9;
			// Alt+V on this label moves focus to the extension box at tab index 10, the next after
			// the label's 9.
			this.pOptionsOra_lExtansions.Text = "Recupere los archi&vos solo con la extension siguiente";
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
			// pOptionsOra_rOnlyTable
			// 
			this.pOptionsOra_rOnlyTable.AutoSize = true;
			// Both source scope choices start disabled, with Source file preselected, so they stay
			// greyed until code enables them.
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
			// Radio buttons only exclude others in the same container. So this option and From all
			// database can both start checked as long as they sit in different containers.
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
			// Alt+Y selects this option.
			this.pOptionsOra_rOnly.Text = "Onl&y from";
			this.pOptionsOra_rOnly.UseVisualStyleBackColor = true;
			// 
			// pOptionsOra_rFromAll
			// 
			this.pOptionsOra_rFromAll.AutoSize = true;
			// From all database starts selected over Only from.
			this.pOptionsOra_rFromAll.Checked = true;
			this.pOptionsOra_rFromAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_rFromAll.Location = new System.Drawing.Point(14, 19);
			this.pOptionsOra_rFromAll.Name = "pOptionsOra_rFromAll";
			this.pOptionsOra_rFromAll.Size = new System.Drawing.Size(108, 17);
			this.pOptionsOra_rFromAll.TabIndex = 6;
			this.pOptionsOra_rFromAll.TabStop = true;
			// Alt+A selects this option.
			this.pOptionsOra_rFromAll.Text = "From &all database";
			this.pOptionsOra_rFromAll.UseVisualStyleBackColor = true;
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
			// Starts hidden, as do the lost, damaged and missed search boxes below. Of the five
			// check boxes in this block, only the deleted-records box starts visible.
			this.pOptionsOra_chkFixDamaged.Visible = false;
			// 
			// pOptionsOra_chkFixDeleted
			// 
			this.pOptionsOra_chkFixDeleted.AutoSize = true;
			this.pOptionsOra_chkFixDeleted.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_chkFixDeleted.Location = new System.Drawing.Point(11, 20);
			this.pOptionsOra_chkFixDeleted.Name = "pOptionsOra_chkFixDeleted";
			this.pOptionsOra_chkFixDeleted.Size = new System.Drawing.Size(191, 17);
			this.pOptionsOra_chkFixDeleted.TabIndex = 4;
			// Alt+G toggles this box. It is the first of the group's boxes in tab order at index
			// 4.
			this.pOptionsOra_chkFixDeleted.Text = "Corregir los re&gistros eliminados";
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
			this.pOptionsOra_tLobspath.Location = new System.Drawing.Point(104, 12);
			this.pOptionsOra_tLobspath.Name = "pOptionsOra_tLobspath";
			// Read-only, so the output path is set only by code. The browse button at 448 sits 6
			// pixels past the box's right end at 104 + 338 = 442.
			this.pOptionsOra_tLobspath.ReadOnly = true;
			this.pOptionsOra_tLobspath.Size = new System.Drawing.Size(338, 20);
			this.pOptionsOra_tLobspath.TabIndex = 1;
			// 
			// pOptionsOra_lLobspath
			// 
			this.pOptionsOra_lLobspath.AutoSize = true;
			this.pOptionsOra_lLobspath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pOptionsOra_lLobspath.Location = new System.Drawing.Point(25, 15);
			this.pOptionsOra_lLobspath.Name = "pOptionsOra_lLobspath";
			this.pOptionsOra_lLobspath.Size = new System.Drawing.Size(73, 13);
			this.pOptionsOra_lLobspath.TabIndex = 0;
			// This label carries no access key, so Alt does not jump to the path box.
			this.pOptionsOra_lLobspath.Text = "LOB de salida";
			// 
			// pAdditionalAdr
			// 
			this.pAdditionalAdr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pAdditionalAdr.BackColor = System.Drawing.SystemColors.Control;
			this.pAdditionalAdr.Location = new System.Drawing.Point(572, 1524);
			this.pAdditionalAdr.Name = "pAdditionalAdr";
			this.pAdditionalAdr.Size = new System.Drawing.Size(512, 249);
			this.pAdditionalAdr.TabIndex = 218;
			// 
			// pAdditionalAdr_lWarningDesc
			// 
			this.pAdditionalAdr_lWarningDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalAdr_lWarningDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lWarningDesc.Location = new System.Drawing.Point(14, 210);
			this.pAdditionalAdr_lWarningDesc.Name = "pAdditionalAdr_lWarningDesc";
			this.pAdditionalAdr_lWarningDesc.Size = new System.Drawing.Size(468, 35);
			this.pAdditionalAdr_lWarningDesc.TabIndex = 9;
			this.pAdditionalAdr_lWarningDesc.Text = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx (orcmn load)";
			this.pAdditionalAdr_lWarningDesc.Visible = false;
			// 
			// pAdditionalAdr_lWarning
			// 
			this.pAdditionalAdr_lWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			// Anchored bottom-left, so the warning heading moves down with the bottom edge as the
			// panel grows. It starts hidden.
			this.pAdditionalAdr_lWarning.AutoSize = true;
			this.pAdditionalAdr_lWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lWarning.Location = new System.Drawing.Point(14, 192);
			this.pAdditionalAdr_lWarning.Name = "pAdditionalAdr_lWarning";
			this.pAdditionalAdr_lWarning.Size = new System.Drawing.Size(60, 13);
			this.pAdditionalAdr_lWarning.TabIndex = 8;
			this.pAdditionalAdr_lWarning.Text = "Attenzione:";
			this.pAdditionalAdr_lWarning.Visible = false;
			// 
			// pAdditionalAdr_bCheck
			// 
			this.pAdditionalAdr_bCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pAdditionalAdr_bCheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			// The check button at x 421 sits right of the password box, which ends at 129 + 270 =
			// 399, and follows the right edge through its top-right anchor.
			this.pAdditionalAdr_bCheck.Location = new System.Drawing.Point(421, 155);
			this.pAdditionalAdr_bCheck.Name = "pAdditionalAdr_bCheck";
			this.pAdditionalAdr_bCheck.Size = new System.Drawing.Size(75, 23);
			this.pAdditionalAdr_bCheck.TabIndex = 2;
			this.pAdditionalAdr_bCheck.Text = "Chec&k";
			this.pAdditionalAdr_bCheck.UseVisualStyleBackColor = true;
			// 
			// pAdditionalAdr_tPassword
			// 
			this.pAdditionalAdr_tPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pAdditionalAdr_tPassword.Location = new System.Drawing.Point(129, 157);
			this.pAdditionalAdr_tPassword.Name = "pAdditionalAdr_tPassword";
			this.pAdditionalAdr_tPassword.Size = new System.Drawing.Size(270, 20);
			// Tab order in this panel's credential row runs account 0, password 1, check button 2.
			this.pAdditionalAdr_tPassword.TabIndex = 1;
			// The password is masked with the system bullet.
			this.pAdditionalAdr_tPassword.UseSystemPasswordChar = true;
			// 
			// pAdditionalAdr_lPassword
			// 
			this.pAdditionalAdr_lPassword.AutoSize = true;
			this.pAdditionalAdr_lPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lPassword.Location = new System.Drawing.Point(59, 157);
			this.pAdditionalAdr_lPassword.Name = "pAdditionalAdr_lPassword";
			this.pAdditionalAdr_lPassword.Size = new System.Drawing.Size(64, 13);
			this.pAdditionalAdr_lPassword.TabIndex = 5;
			this.pAdditionalAdr_lPassword.Text = "Cont&rasena:";
			// 
			// pAdditionalAdr_tAccount
			// 
			this.pAdditionalAdr_tAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.pAdditionalAdr_tAccount.Location = new System.Drawing.Point(129, 127);
			this.pAdditionalAdr_tAccount.Name = "pAdditionalAdr_tAccount";
			// Read-only, so the account name shown can only be set by code.
			this.pAdditionalAdr_tAccount.ReadOnly = true;
			this.pAdditionalAdr_tAccount.Size = new System.Drawing.Size(270, 20);
			this.pAdditionalAdr_tAccount.TabIndex = 0;
			// 
			// pAdditionalAdr_lAccount
			// 
			this.pAdditionalAdr_lAccount.AutoSize = true;
			this.pAdditionalAdr_lAccount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lAccount.Location = new System.Drawing.Point(14, 127);
			this.pAdditionalAdr_lAccount.Name = "pAdditionalAdr_lAccount";
			this.pAdditionalAdr_lAccount.Size = new System.Drawing.Size(109, 13);
			this.pAdditionalAdr_lAccount.TabIndex = 3;
			this.pAdditionalAdr_lAccount.Text = "Nombre de l&a cuenta:";
			// 
			// pAdditionalAdr_lPlease
			// 
			this.pAdditionalAdr_lPlease.AutoSize = true;
			this.pAdditionalAdr_lPlease.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lPlease.Location = new System.Drawing.Point(14, 99);
			this.pAdditionalAdr_lPlease.Name = "pAdditionalAdr_lPlease";
			this.pAdditionalAdr_lPlease.Size = new System.Drawing.Size(373, 13);
			this.pAdditionalAdr_lPlease.TabIndex = 2;
			this.pAdditionalAdr_lPlease.Text = "Por favor, introduzca la contrasena para la cuenta de administrador requerida:";
			// 
			// pAdditionalAdr_lObjects
			// 
			this.pAdditionalAdr_lObjects.AutoSize = true;
			this.pAdditionalAdr_lObjects.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lObjects.Location = new System.Drawing.Point(14, 42);
			this.pAdditionalAdr_lObjects.Name = "pAdditionalAdr_lObjects";
			this.pAdditionalAdr_lObjects.Size = new System.Drawing.Size(336, 13);
			this.pAdditionalAdr_lObjects.TabIndex = 1;
			this.pAdditionalAdr_lObjects.Text = "Recuperados los objetos de Active Directory, se creara en el servidor.";
			// 
			// pAdditionalAdr_lDomain
			// 
			this.pAdditionalAdr_lDomain.AutoSize = true;
			this.pAdditionalAdr_lDomain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pAdditionalAdr_lDomain.Location = new System.Drawing.Point(14, 22);
			this.pAdditionalAdr_lDomain.Name = "pAdditionalAdr_lDomain";
			this.pAdditionalAdr_lDomain.Size = new System.Drawing.Size(467, 13);
			this.pAdditionalAdr_lDomain.TabIndex = 0;
			this.pAdditionalAdr_lDomain.Text = "Controlador de dominio con permisos de administrador es necesario para ejecutar l" +
    "a recuperacion.";
			// 
			// wMessages
			// 
			this.wMessages.IsWebBrowserContextMenuEnabled = false;
			this.wMessages.Location = new System.Drawing.Point(24, 102);
			this.wMessages.MinimumSize = new System.Drawing.Size(20, 20);
			this.wMessages.Name = "wMessages";
			this.wMessages.ScriptErrorsSuppressed = true;
			// Scroll bars and the browser's keyboard shortcuts are also off, so the control only
			// displays content and does not act as a browsing surface.
			this.wMessages.ScrollBarsEnabled = false;
			this.wMessages.Size = new System.Drawing.Size(512, 58);
			// A high tab index and TabStop false keep this browser out of keyboard navigation. The
			// header browser below is set up the same way.
			this.wMessages.TabIndex = 1000;
			this.wMessages.TabStop = false;
			this.wMessages.WebBrowserShortcutsEnabled = false;
			// 
			// wHeader
			// 
			this.wHeader.IsWebBrowserContextMenuEnabled = false;
			// The header spans y 40 to 96, the messages browser y 102 to 160, and the file panel
			// starts at y 168, so the three stack with gaps of 6 and 8 pixels.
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
			this.pOptionsUol.Name = "pOptionsUol";
			this.pOptionsUol.Size = new System.Drawing.Size(512, 250);
			this.pOptionsUol.TabIndex = 219;
			// 
			// pOptionsUol_lItems
			// 
			this.pOptionsUol_lItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			// Each item row gets a tick box and full-row selection in Details view, like the
			// folder list in the mail panel.
			this.pOptionsUol_lItems.CheckBoxes = true;
			this.pOptionsUol_lItems.FullRowSelect = true;
			this.pOptionsUol_lItems.GridLines = true;
			this.pOptionsUol_lItems.Location = new System.Drawing.Point(15, 3);
			this.pOptionsUol_lItems.Name = "pOptionsUol_lItems";
			this.pOptionsUol_lItems.Size = new System.Drawing.Size(480, 244);
			// This keeps a reference to the type image list, whose images are loaded from the
			// resource stream further down. The list view shows them because it uses the same
			// object.
			this.pOptionsUol_lItems.SmallImageList = this.pOptionsUol_ilType;
			this.pOptionsUol_lItems.TabIndex = 2;
			this.pOptionsUol_lItems.UseCompatibleStateImageBehavior = false;
			this.pOptionsUol_lItems.View = System.Windows.Forms.View.Details;
			// 
			// ItemType
			// 
			ItemType.Text = "Type";
			// If all five columns are in the item list, their widths add up to 80 + 180 + 100 +
			// 100 + 100 = 560. That is wider than the 480-pixel list, so a horizontal scroll bar
			// appears.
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
			this.pOptionsOlr_tvFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			// The folder tree at x 302 sits right of the options group, which ends at 7 + 286 =
			// 293. It is anchored to all four edges, so it takes up any extra width and height.
			this.pOptionsOlr_tvFolders.Location = new System.Drawing.Point(302, 19);
			this.pOptionsOlr_tvFolders.Name = "pOptionsOlr_tvFolders";
			this.pOptionsOlr_tvFolders.Size = new System.Drawing.Size(193, 225);
			this.pOptionsOlr_tvFolders.TabIndex = 4;
		}
	}
}
