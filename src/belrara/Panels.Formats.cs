/*
 * Builds and maintains the recovery wizard's pages inside the Panels user control. It registers
 * the pages in order, lays out the Oracle options panel from its current size and then lines it up
 * with the footer buttons, and manages the file grid. In the grid, column 6 holds the recovery
 * product and column 7 the output format. Combo edits commit as soon as they are made, are copied
 * to associated rows, and in suite mode are checked again by CheckRecoveryProducts to set the
 * Files page's validity and messages. The grid's editing combo box is owner-drawn, with icons for
 * products and tooltips for long format names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;
using Microsoft.API;
namespace belrara
{
    partial class Panels : UserControl
    {
        /// <summary>
        /// Spreads the five checkboxes evenly down the group box in steps of one sixth of its
        /// height. For example, a height of 120 gives a step of 20, so the boxes sit at Y 20, 40,
        /// 60, 80 and 100 and keep their X. A height under 6 gives a step of 0, and then nothing
        /// moves.
        /// </summary>
        void groupBox3_Resize(object sender, EventArgs e)
        {
            Size sz = this.groupBox3.Size;
            int H = sz.Height;
            int test = H / 6;
            int shift = 0;
            if (test > 0)
            {
                shift += test;
                this.pOptionsOra_chkFixDeleted.Location = new System.Drawing.Point(
                    this.pOptionsOra_chkFixDeleted.Location.X,
                    shift);

                shift += test;
                this.pOptionsOra_chkSearchMissed.Location = new System.Drawing.Point(
                    this.pOptionsOra_chkSearchMissed.Location.X,
                    shift);

                shift += test;
                this.pOptionsOra_chkSearchDamaged.Location = new System.Drawing.Point(
                    this.pOptionsOra_chkSearchDamaged.Location.X,
                    shift);

                shift += test;
                this.pOptionsOra_chkSearchLost.Location = new System.Drawing.Point(
                    this.pOptionsOra_chkSearchLost.Location.X,
                    shift);

                shift += test;
                this.pOptionsOra_chkFixDamaged.Location = new System.Drawing.Point(
                    this.pOptionsOra_chkFixDamaged.Location.X,
                    shift);
            }
        }

        /// <summary>
        /// Lays out the options panel in proportion to its size: first the lobs path row, then two
        /// equal group boxes side by side, then rows below them in steps of one twelfth of the
        /// height. SnapOraOptionsControlsToGrid then overwrites the horizontal positions at the
        /// end.
        /// </summary>
        void pOptionsOra_Resize(object sender, EventArgs e)
        {
            if (this.ClientRectangle == this.pOptionsOra.ClientRectangle)
                return;
            // The four assignments replace the client rectangle with the panel's full size at the
            // origin, so every position below is measured from the panel's top-left corner.
            Rectangle RectClient = this.pOptionsOra.ClientRectangle;
            RectClient.X = 0;
            RectClient.Y = 0;
            RectClient.Width = this.pOptionsOra.Size.Width;
            RectClient.Height = this.pOptionsOra.Size.Height;

            Rectangle RectClient1 = RectClient;
            // The layout height never drops below label19's bottom edge. If the panel is shorter,
            // the layout uses label19's bottom instead and takes 20 px off the width.
            if (RectClient1.Height < this.label19.Location.Y + this.label19.Size.Height)
            {
                RectClient1.Height = this.label19.Location.Y + this.label19.Size.Height;
                RectClient1.Width -= 20;
            }

            Rectangle r = new Rectangle(this.groupBox3.Location, this.groupBox3.Size);
            // Example: a 600×300 layout puts groupBox3 at (10, 50) with size ((590 / 2) − 10, 150)
            // = 285×150.
            this.groupBox3.Location = new Point(
                10,
                RectClient1.Bottom / 6);
            this.groupBox3.Size = new Size(
                (RectClient1.Right - RectClient1.Left - 10) / 2 - 10,
                RectClient1.Bottom / 2);

            Rectangle RectGroupBox3 = new Rectangle(this.groupBox3.Location, this.groupBox3.Size);
            // groupBox4 copies groupBox3's size and sits 10 px to its right on the same top line.
            // With the example above, it goes at X 305.
            this.groupBox4.Location = new Point(
                (RectGroupBox3.Right) + 10,
                RectGroupBox3.Top);
            this.groupBox4.Size = new Size(
                RectGroupBox3.Right - RectGroupBox3.Left,
                RectGroupBox3.Bottom - RectGroupBox3.Top);

            Rectangle RectGroupBox4 = new Rectangle(this.groupBox4.Location, this.groupBox4.Size);

            Rectangle r1 = new Rectangle(
                this.pOptionsOra_bBrowse.Location,
                this.pOptionsOra_bBrowse.Size);

            // r1.Right − r1.Left is the button's width, so the button's right edge lines up with
            // groupBox4's right edge. Its top sits 2 px above the text box's row.
            this.pOptionsOra_bBrowse.Location = new Point(
                 RectGroupBox4.Right - r1.Right + r1.Left, RectClient1.Bottom / 20 - 2);

            Rectangle r2 = new Rectangle(
                this.pOptionsOra_bBrowse.Location,
                this.pOptionsOra_bBrowse.Size);


            r1 = new Rectangle(
                this.pOptionsOra_tLobspath.Location,
                this.pOptionsOra_tLobspath.Size);
            // The width below uses r1.Left, which is the text box's Left before this move, and the
            // button's new Left. The height is taken from the button so the two controls match.
            this.pOptionsOra_tLobspath.Location = new Point(
                90, RectClient1.Bottom / 20);
            this.pOptionsOra_tLobspath.Size = new Size(
                r2.Left - r1.Left - 10,
                r2.Bottom - r2.Top);

            Rectangle r3 = this.pOptionsOra_lLobspath.DisplayRectangle;
            r3 = this.pOptionsOra.RectangleToClient(r3);
            this.pOptionsOra_lLobspath.Location = new Point(
               20,
               RectClient1.Bottom / 20 + 4);


            r1 = new Rectangle(
                this.pOptionsOra_lExtansions.Location,
                this.pOptionsOra_lExtansions.Size);
            // The three rows under the group boxes start one, two and three twelfths of the layout
            // height below groupBox4. Their labels and inputs keep their current X.
            this.pOptionsOra_lExtansions.Location = new Point(
                r1.Left,
                RectGroupBox4.Bottom + RectClient1.Bottom / 12);

            r2 = new Rectangle(
                this.pOptionsOra_cbDataFilesExtansion.Location,
                this.pOptionsOra_cbDataFilesExtansion.Size);
            // The combo box and the max-size text box are placed 3 px above their labels so the
            // text lines up visually.
            this.pOptionsOra_cbDataFilesExtansion.Location = new Point(
                r2.Left,
                RectGroupBox4.Bottom + RectClient1.Bottom / 12 - 3);

            r1 = new Rectangle(
                this.pOptionsOra_chkHalt.Location,
                this.pOptionsOra_chkHalt.Size);
            this.pOptionsOra_chkHalt.Location = new Point(
                r1.Left,
                RectGroupBox4.Bottom + 2 * RectClient1.Bottom / 12);


            r1 = new Rectangle(
                this.pOptionsOra_lMaxSize.Location,
                this.pOptionsOra_lMaxSize.Size);
            this.pOptionsOra_lMaxSize.Location = new Point(
                r1.Left,
                RectGroupBox4.Bottom + 3 * RectClient1.Bottom / 12);

            r2 = new Rectangle(
                this.pOptionsOra_tMaxSize.Location,
                this.pOptionsOra_tMaxSize.Size);
            this.pOptionsOra_tMaxSize.Location = new Point(
                r2.Left,
                RectGroupBox4.Bottom + 3 * RectClient1.Bottom / 12 - 3);

            r1 = new Rectangle(
                this.pOptionsOra_lBytes.Location,
                this.pOptionsOra_lBytes.Size);
            this.pOptionsOra_lBytes.Location = new Point(
                r1.Left,
                RectGroupBox4.Bottom + 3 * RectClient1.Bottom / 12);

            // This must run last, because it resets the Left and Width values set above.
            SnapOraOptionsControlsToGrid();
        }

        /// <summary>
        /// Снап контролов опций ораклов :).
        /// </summary>
        private void SnapOraOptionsControlsToGrid()
        {
            // Right-aligns the browse button and groupBox4 with the Next button's right edge, and
            // left-aligns the path label, groupBox3, the halt checkbox and the extensions label
            // with the Help button. The path text box then fills the space up to 5 px before the
            // browse button.
            pOptionsOra_bBrowse.Left = pFooter_bNext.Left + pFooter_bNext.Width - pOptionsOra_bBrowse.Width;
            groupBox4.Width = pFooter_bNext.Left + pFooter_bNext.Width - groupBox4.Left;

            pOptionsOra_lLobspath.Left = pFooter_bHelp.Left - 3;
            pOptionsOra_tLobspath.Left = pFooter_bHelp.Left + pOptionsOra_lLobspath.Width;
            pOptionsOra_tLobspath.Width = pOptionsOra_bBrowse.Left - pOptionsOra_tLobspath.Left - 5;

            groupBox3.Left = pFooter_bHelp.Left;
            pOptionsOra_chkHalt.Left = pFooter_bHelp.Left;
            pOptionsOra_lExtansions.Left = pFooter_bHelp.Left - 3;
        }

        /// <summary>
        /// Registers the wizard pages in this order: Files, Backup, License advisory, the option
        /// pages added by InsertOptions, Save folder, and Report. The Save folder page is skipped
        /// when the current product's options type is ADR. The method always returns 0.
        /// </summary>
        public int InsertPages()
        {
            string msg_SelectFilesDesc =
                "Select files to recover. 'Add files' button allows to " +
                "select specific files. 'Add folder' scans and adds files from a folder, " +
                "optionally with subfolders.";

            wizard.AddPage(
                        this.pFiles,
                        null, true, _inst.Resource("App/ui/Wizard/Recover/SelectFiles", "Select Files"),
                        _inst.Resource("App/ui/Wizard/Recover/SelectFilesDesc", msg_SelectFilesDesc));

            wizard.AddPage(
                        this.pBackup,
                        null, true, _inst.Resource("App/ui/Wizard/Recover/BackupReminder", "Backup Reminder"),
                        _inst.Resource("App/ui/Wizard/Recover/BackupReminderDesc", "Remember to create backup copies of the corrupted file(s) " +
                                                            "before proceeding with any recovery activity. No modifications will be made to the source data by " +
                                                            "this utility, so treat this message as an advice on disaster recovery good practices. " +
                                                            "<p>For your convenience, a list of the selected file(s) is available below. " +
                                                            "When done reviewing the list and backing up files if necessary, click Next."));

            wizard.AddPage(
                        this.pLicense,
                        null, false, _inst.Resource("App/ui/Wizard/Recover/BackupReminder", "Advisory"),
                        _inst.Resource("App/ui/Wizard/Recover/BackupReminderDesc", "License advisory."));


            // Option pages must be added here so they appear between the advisory page and the
            // Save and Report pages.
            InsertOptions();

            OptionsProvider.CustomOptionsType oro = OptionsProvider.GetOptionsType(_inst.CurrentProduct);
            if (oro != OptionsProvider.CustomOptionsType.ADR)
            {
                wizard.AddPage(
                        this.pSave,
                        null, true, _inst.Resource("App/ui/Wizard/Recover/SetSaveFolder", "Set Save Folder"),
                        _inst.Resource("App/ui/Wizard/Recover/SetSaveFolderDesc", "Set save folder and click Start to begin recovery."));
            }

            wizard.AddPage(
                        this.pReport,
                        null, true, _inst.Resource("App/ui/Wizard/Recover/Recover", "Recover"),
                        _inst.Resource("App/ui/Wizard/Recover/RecoverDesc", "Recovery Report"));

            return 0;
        }

        /// <summary>
        /// Marks each primary file that has associated files as a group, alternating the green and
        /// blue styles by group counter. Example: primary A gets green and so do its associated
        /// rows; the next primary B gets blue. Rows marked associated, and primaries with no
        /// associated files, are skipped and do not advance the counter.
        /// </summary>
        private void ColorAssociatedFiles()
        {
            int i = 0;
            foreach (DataGridViewRow row in pFiles_dgvFiles.Rows)
            {
                FileToRecover rowFile = (FileToRecover)row.Tag;

                if (!rowFile.IsAssociated && rowFile.AssociatedFiles != null && rowFile.AssociatedFiles.Count > 0)
                {
                    ColorRow(i, row);
                    // ColorRow assigns a shared style object, so the style is cloned before the
                    // fore color changes. Otherwise every row using that shared style would turn
                    // black too.
                    DataGridViewCellStyle commentStyle = row.DefaultCellStyle.Clone();
                    commentStyle.ForeColor = System.Drawing.Color.Black;
                    row.DefaultCellStyle = commentStyle;

                    foreach (FileToRecover attachedFile in rowFile.AssociatedFiles)
                    {
                        // If no grid row's Tag matches, this detached row stays in place. Styling
                        // it then has no visible effect.
                        DataGridViewRow attachedRow = new DataGridViewRow();

                        // The AssociatedFiles are stored in a separate list, which lacks the actual row in the main grid.
                        // Therefore, iterate main grid rows and find an equality in tags.
                        foreach (DataGridViewRow gridRow in pFiles_dgvFiles.Rows)
                        {
                            if ((FileToRecover)gridRow.Tag == attachedFile)
                            {
                                attachedRow = gridRow;
                                break;
                            }
                        }

                        // Associated rows are made read-only because their product and format are
                        // pushed from the primary row by ChangeProductForAssociatedFiles and
                        // ChangeFormatForAssociatedFiles.
                        attachedRow.ReadOnly = true;

                        ColorRow(i, attachedRow);
                        if (attachedFile.AccessError)
                        {
                            // Cloned for the same reason as above: it tints only this row salmon
                            // and leaves the shared group style unchanged.
                            DataGridViewCellStyle attachedStyle = attachedRow.DefaultCellStyle.Clone();
                            attachedStyle.ForeColor = System.Drawing.Color.Salmon;
                            attachedRow.DefaultCellStyle = attachedStyle;
                        }
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// An even group index gets the green style and an odd one the blue style. The style
        /// objects are shared, not copied.
        /// </summary>
        private void ColorRow(int i, DataGridViewRow row)
        {
            if (i % 2 == 0)
                row.DefaultCellStyle = _associatedFoundGreenStyle;
            else
                row.DefaultCellStyle = _associatedFoundBlueStyle;
        }

        /// <summary>
        /// Returns false in suite mode, when the product has no DefaultExts resource (the "-"
        /// default comes back), or when any limit item outputs "*.eml", or outputs "*.bmp" while
        /// the product is "psr". Otherwise it returns true.
        /// </summary>
        private bool IsChkSubfoldersVisible()
        {
            if (_inst.IsSuite)
                return false;

            string extScan = _inst.Resource("App/Resources/DllStrings/" + _inst.CurrentProduct + "/DefaultExts", "-");
            if (extScan == "-")
                return false;

            if (_limit != null && _limit.Items.Count > 0)
                foreach (FileToRecover fr in _limit.Items)
                {
                    if (fr.OutputFormat == "*.eml")
                        return false;
                    if ((Recoverer.Inst.CurrentProduct.ToLower() == "psr") && (fr.OutputFormat.ToLower() == "*.bmp"))
                        return false;
                }

            return true;
        }

        #region Suite

        /// <summary>
        /// Switches the recovery wrapper to another product. The current wrapper is shut down first
        /// unless the current product is "mr". The new wrapper is then initialised with the license
        /// code, the UI callbacks for diagnostics, status, progress, end of recovery and logging,
        /// and a log path.
        /// </summary>
        private void ReloadWrapper(string product, ui.LicenseVersion license)
        {
            if (_inst.CurrentProduct != "mr")
                Recoverer.Wrapper.DeInitWrapper();

            Recoverer.SetWrapper(product);
            // The log file name uses _inst.CurrentProduct, not the product argument, for example
            // "<log folder>\log_<current product>.log".
            Recoverer.Wrapper.InitWrapper(
                product,
                _keyWorker.ProductStringToCode(),
                (int)license,
                (FenlaZo._WriteDiagLog)(WriteDiagLog),
                (FenlaZo._SetStatusLabel)(SetStatusLabel),
                (FenlaZo._SetProgressBar)(SetProgressBar),
                (FenlaZo._RecoveryEnds)(OnRecoverEnds),
                (FenlaZo._LogCallback)(OnWrapperLog),
                _inst.GetLogFolder() + "\\log_" + _inst.CurrentProduct + ".log");
        }

        /// <summary>
        /// In suite mode, checks that each file row has a real recovery product and updates the
        /// Files page to match. It returns false when not in suite mode or when no row has a
        /// product, and true otherwise, including when the grid is empty.
        /// </summary>
        private bool CheckRecoveryProducts()
        {
            if (!_inst.IsSuite)
                return false;

            bool productsAreNone = true;
            Wizard.Page page = wizard.GetPage(pFiles);
            // The page is reset to valid and the three messages are removed before the scan, so
            // each call rebuilds the messages from scratch instead of adding to earlier ones.
            page.valid = true;
            page.RemoveMessage(pFiles_ProductNotSelectedMsg);
            pFiles_ProductNotSelectedMsg = null;
            page.RemoveMessage(pFiles_AllProductsNoneMsg);
            pFiles_AllProductsNoneMsg = null;
            page.RemoveMessage(pFiles_SuiteDemoProductTip);
            pFiles_SuiteDemoProductTip = null;
            if (pFiles_dgvFiles.Rows.Count == 0)
                return true;

            foreach (DataGridViewRow row in pFiles_dgvFiles.Rows)
            {
                FileToRecover ftr = (FileToRecover)row.Tag;
                DataGridViewComboBoxCell cell = row.Cells[6] as DataGridViewComboBoxCell;
                if (cell != null)
                {
                    // Only rows whose column 6 is a combo cell with a value take part. Other rows
                    // never clear productsAreNone.
                    ORProduct op = (ORProduct)cell.Value;
                    if (op != null)
                    {
                        ftr.RecoveryProduct = op.Handle;

                        if (op.Handle == Recoverer.EmptyProduct.Handle)
                        {
                            // The warning is added once no matter how many rows lack a product.
                            // Each such row still gets its own note, and the note is shown in
                            // column 5.
                            if (pFiles_ProductNotSelectedMsg == null)
                                pFiles_ProductNotSelectedMsg = page.AddMessage(
                                                Wizard.Page.Message.Type.Warning,
                                                String.Format(
                                                        pFiles_ProductNotSelectedText,
                                                        _inst.GetProductName()));
                            ftr.Note = new WarningState()
                                            {
                                                SubState = WarningSubSate.ProductNotDetected,
                                                Description = SelteraResources.Warnings.ProductNotDetectedNote
                                            };
                            var c = row.Cells[5];
                            if (c != null)
                                c.Value = ftr.Note.Description;
                        }
                        else
                        {
                            productsAreNone = false;

                            string[] demoProds = _inst.SuiteProductsDemo();
                            // Maybe product selection in demo mode
                            if (demoProds != null)
                            {
                                // The demo tip appears, once, if any chosen product is in the
                                // suite's demo list. A null list means no tip.
                                if (Array.IndexOf(demoProds, ftr.RecoveryProduct) != -1)
                                {
                                    if (pFiles_SuiteDemoProductTip == null)
                                        pFiles_SuiteDemoProductTip = page.AddMessage(
                                            Wizard.Page.Message.Type.Tip,
                                             pFiles_SuiteDemoProductText);
                                }
                            }

                            if (ftr.Note != null && ftr.Note is WarningState)
                            {
                                WarningState ws = ftr.Note as WarningState;
                                // When a product is now chosen, the product-not-detected text is
                                // cleared from column 5. Notes of other kinds are left in place.
                                if (ws.SubState == WarningSubSate.ProductNotDetected)
                                {
                                    ws = null;
                                    var c = row.Cells[5];
                                    if (c != null)
                                        c.Value = "";
                                }
                            }

                        }
                    }
                }
            }

            // Example: three rows that all hold the empty product give one warning message plus
            // this error message, the page becomes invalid, and the method returns false.
            if (productsAreNone)
            {
                page.valid = false;
                if (pFiles_AllProductsNoneMsg == null)
                    pFiles_AllProductsNoneMsg = page.AddMessage(
                                    Wizard.Page.Message.Type.Error,
                                    pFiles_AllProductsNoneText);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Sizes the file grid to a whole number of rows and keeps its bottom 8 px above the page
        /// bottom. Example: page height 400 and button height 23 give Y = 357. With 22 px rows that
        /// is 16 rows, so the height is 352 and the top is 40. This runs only when at least one row
        /// exists, because row 0 supplies the row height.
        /// </summary>
        public void AdjustFilesGridHeight()
        {
            if (pFiles_dgvFiles.Rows.Count > 0)
            {
                int shift = 8;
                int clearance_height = 12;

                int pageHeight = this.pFiles.Height;
                int Y = pageHeight - this.pFiles_bAddFiles.Height - clearance_height - shift;

                int r = pFiles_dgvFiles.Rows[0].Height;
                int count = Y / r;

                this.pFiles_dgvFiles.Height = count * r;
                int y = this.pFiles.Height - shift - this.pFiles_dgvFiles.Height;

                this.pFiles_dgvFiles.Top = y;
            }
        }

        /// <summary>
        /// Commits the product and format combo cells as soon as they change, so CellValueChanged
        /// fires on selection rather than when the user leaves the cell.
        /// </summary>
        private void pFiles_dgvFiles_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if ((pFiles_dgvFiles.CurrentCell.ColumnIndex == 6) || (pFiles_dgvFiles.CurrentCell.ColumnIndex == 7))
            {
                pFiles_dgvFiles.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Applies an edited product (column 6) or output format (column 7) to the row's
        /// FileToRecover.
        /// </summary>
        private void pFiles_dgvFiles_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (pFiles_dgvFiles.CurrentCell != null)
            {
                var ftr = (FileToRecover)pFiles_dgvFiles.Rows[e.RowIndex].Tag;
                if (ftr != null)
                {
                    if (e.ColumnIndex == 6)
                    {
                        DataGridViewComboBoxCell productCell = (DataGridViewComboBoxCell)pFiles_dgvFiles.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        ORProduct product = (ORProduct)productCell.Value;
                        // A product change refills the format cell in the next column with that
                        // product's formats.
                        ftr.RecoveryProduct = product.Handle;

                        DataGridViewComboBoxCell secondCell = (DataGridViewComboBoxCell)pFiles_dgvFiles.Rows[e.RowIndex].Cells[(e.ColumnIndex) + 1];
                        var newItems = GetOutputFormatsList(product.Handle);
                        // The value is cleared before the items are replaced, so the cell never
                        // holds a value that is missing from its item list. Assigning newItems[0]
                        // raises this handler again for column 7, which applies the first format.
                        // This step requires the format list to be non-empty.
                        secondCell.Value = null;
                        secondCell.Items.Clear();
                        secondCell.Items.AddRange(newItems.ToArray());
                        secondCell.Value = newItems[0];

                        // Setting the product on associated rows also raises this handler for
                        // them. CheckRecoveryProducts then recomputes the page messages, and Draw
                        // shows them.
                        ChangeProductForAssociatedFiles(ftr);
                        CheckRecoveryProducts();
                        wizard.Draw();
                    }
                    else if (e.ColumnIndex == 7)
                    {
                        // Associated rows ignore format changes here. Their value comes from
                        // ChangeFormatForAssociatedFiles, so pushing it does not cascade back.
                        if (!ftr.IsAssociated)
                        {
                            DataGridViewComboBoxCell cellExtension = (DataGridViewComboBoxCell)pFiles_dgvFiles.Rows[e.RowIndex].Cells[e.ColumnIndex];
                            if (cellExtension.Value is string) // Mono's grid commits the shown text: the item it names is set (and handled) instead
                            {
                                // First throws if no item's Description matches the text. Setting
                                // the value re-enters this handler with the ORExtension, and that
                                // call does the work, which is why this one returns.
                                cellExtension.Value = cellExtension.Items.Cast<ORExtension>().First(x => x.Description == (string)cellExtension.Value);
                                return;
                            }
                            ORExtension valueOR = (ORExtension)pFiles_dgvFiles.Rows[e.RowIndex].Cells[(e.ColumnIndex)].Value;
                            if (valueOR != null)
                            {
                                CustomizeFormatCell(ref cellExtension, valueOR);
                                ftr.OutputFormat = valueOR.Extension;
                                ChangeFormatForAssociatedFiles(ftr, valueOR);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the chosen format object into the OutputFormat cell of every grid row whose Tag
        /// is in this file's associated list. A null format leaves those cells unchanged.
        /// </summary>
        private void ChangeFormatForAssociatedFiles(FileToRecover ftr, ORExtension ext)
        {
            if (ftr.AssociatedFiles != null)
            {
                foreach (DataGridViewRow row in pFiles_dgvFiles.Rows)
                {
                    if (ftr.AssociatedFiles.Contains((FileToRecover)row.Tag))
                    {
                        DataGridViewComboBoxCell cellExtension = (DataGridViewComboBoxCell)row.Cells["OutputFormat"];
                        if (ext != null) cellExtension.Value = ext;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the ORProduct whose Handle equals this file's RecoveryProduct and puts it into
        /// each associated row's RecoveryProduct cell. If no product matches, those cells keep
        /// their value.
        /// </summary>
        private void ChangeProductForAssociatedFiles(FileToRecover ftr)
        {
            if (ftr.AssociatedFiles != null)
            {
                foreach (DataGridViewRow row in pFiles_dgvFiles.Rows)
                {
                    if (ftr.AssociatedFiles.Contains((FileToRecover)row.Tag))
                    {
                        DataGridViewComboBoxCell cellRecoveryProduct = (DataGridViewComboBoxCell)row.Cells["RecoveryProduct"];
                        foreach (ORProduct p in Recoverer.RecoveryProductsList)
                        {
                            if (p.Handle == ftr.RecoveryProduct)
                            {
                                cellRecoveryProduct.Value = p;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A "*.-" format locks the cell: it shows no drop-down button, is drawn dim gray and
        /// becomes read-only. Any other format restores the button, takes the row's default style
        /// (so the group color from ColorRow applies), and makes the cell editable.
        /// </summary>
        private void CustomizeFormatCell(ref DataGridViewComboBoxCell cellExtension, ORExtension ext)
        {
            Log(Installation.LogType.info, String.Format("Customizing cell..."));
            // The style is cloned so the gray color affects only this cell and not a shared style
            // object.
            var newStyle = cellExtension.Style.Clone();
            if (ext.Extension == "*.-")
            {
                cellExtension.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                newStyle.ForeColor = System.Drawing.Color.DimGray;
                cellExtension.Style = newStyle;
                cellExtension.ReadOnly = true;
            }
            else
            {
                cellExtension.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                cellExtension.Style = cellExtension.OwningRow.DefaultCellStyle;
                cellExtension.ReadOnly = false;
            }
            Log(Installation.LogType.info, String.Format("Customizing done"));
        }

        /// <summary>
        /// The three columns are shown again before their widths are checked, so a column hidden on
        /// an earlier resize gets a fresh chance. Each column narrower than 50 px is then hidden.
        /// </summary>
        private void pFiles_dgvFiles_Resize(object sender, EventArgs e)
        {
            pFiles_dgvFiles.Columns["Date"].Visible = true;
            pFiles_dgvFiles.Columns["FileSize"].Visible = true;
            pFiles_dgvFiles.Columns["Notes"].Visible = true;

            if (pFiles_dgvFiles.Columns["Date"].Width < 50) pFiles_dgvFiles.Columns["Date"].Visible = false;
            if (pFiles_dgvFiles.Columns["FileSize"].Width < 50) pFiles_dgvFiles.Columns["FileSize"].Visible = false;
            if (pFiles_dgvFiles.Columns["Notes"].Width < 50) pFiles_dgvFiles.Columns["Notes"].Visible = false;
        }

        /// <summary>
        /// Configures the grid's editing combo box for the column being edited, judged by the type
        /// of its first item: products, extensions, or anything else. The grid can reuse one
        /// editing control across cells, so each handler is removed before it is added. This
        /// prevents double subscription and strips handlers left over from the other column kind.
        /// An empty item list leaves the control as it is.
        /// </summary>
        private void pFiles_dgvFiles_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox)
            {
                var cb = (ComboBox)e.Control;
                if (cb.Items.Count == 0)
                    return;

                if (cb.Items[0] is ORProduct)
                {
                    // Toolips related
                    cb.DrawItem -= GridComboBox_DrawItemExtension;
                    cb.DropDownClosed -= GridComboBox_DropDownClosed;

                    // Set Custom Statues comboboxes
                    cb.DrawMode = DrawMode.OwnerDrawVariable;
                    cb.DrawItem -= GridComboBox_DrawItemProduct;
                    cb.DrawItem += GridComboBox_DrawItemProduct;
                    cb.MeasureItem -= GridComboBox_MeasureItem;
                    cb.MeasureItem += GridComboBox_MeasureItem;
                    cb.DropDown -= GridComboBox_DropDownProduct;
                    cb.DropDown += GridComboBox_DropDownProduct;
                    SetComboBoxHeight(cb, DefaultComboHeight);
                }
                else if (cb.Items[0] is ORExtension)
                {
                    // Fixed owner draw keeps the standard row height. The extension drawer only
                    // adds the tooltip for text that is too long.
                    cb.DrawMode = DrawMode.OwnerDrawFixed;
                    cb.DrawItem -= GridComboBox_DrawItemProduct;
                    cb.MeasureItem -= GridComboBox_MeasureItem;
                    cb.DropDown -= GridComboBox_DropDownProduct;

                    // Toolips related
                    cb.DrawItem += GridComboBox_DrawItemExtension;
                    cb.DropDownClosed += GridComboBox_DropDownClosed;
                }
                else
                {
                    cb.DrawMode = DrawMode.Normal;
                    cb.DrawItem -= GridComboBox_DrawItemProduct;
                    cb.MeasureItem -= GridComboBox_MeasureItem;
                    cb.DropDown -= GridComboBox_DropDownProduct;

                    // Toolips related
                    cb.DrawItem -= GridComboBox_DrawItemExtension;
                    cb.DropDownClosed -= GridComboBox_DropDownClosed;
                }
            }
        }

        /// <summary>
        /// Hides the format tooltip when the list closes, since drawing only hides it when it
        /// redraws an unselected item.
        /// </summary>
        private void GridComboBox_DropDownClosed(object sender, EventArgs e)
        {
            _extensionToolTip.Hide((ComboBox)sender);
        }

        /// <summary>
        /// Draws the item's text. An index of −1 means the edit part, which shows the combo's
        /// current text. When the selected item's measured text is wider than the combo box, the
        /// full text is shown as a tooltip under the item. Drawing any unselected item hides the
        /// tooltip.
        /// </summary>
        private void GridComboBox_DrawItemExtension(object sender, DrawItemEventArgs e)
        {
            var cb = (ComboBox)sender;
            var s = e.Index < 0 ? cb.Text : cb.GetItemText(cb.Items[e.Index]);

            e.DrawBackground();
            using (SolidBrush br = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(s, e.Font, br, e.Bounds);
            }

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                if (e.Graphics.MeasureString(s, cb.Font).Width > ((ComboBox)sender).Width)
                {
                    _extensionToolTip.Show(s, cb, e.Bounds.Left, e.Bounds.Bottom);
                }
            }
            else
            {
                _extensionToolTip.Hide((ComboBox)sender);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Widens the product drop-down to fit its longest name plus the scrollbar, the icon and 4
        /// px. It starts from the column's stored width, so the list only grows. The width is saved
        /// back to the column so later edits start from it.
        /// </summary>
        void GridComboBox_DropDownProduct(object sender, EventArgs e)
        {
            var col = (DataGridViewComboBoxColumn)this.pFiles_dgvFiles.Columns["RecoveryProduct"];
            var cb = (ComboBox)sender;
            if (col != null)
            {
                var maxLength = col.DropDownWidth;
                var gr = cb.CreateGraphics();
                var font = cb.Font;
                var vertScrollBarWidth = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
                foreach (ORProduct o in ((ComboBox)sender).Items)
                {
                    var length = (int)gr.MeasureString(o.Name, font).Width + vertScrollBarWidth + iconSize + 4;
                    if (maxLength < length)
                        maxLength = length;
                }
                cb.DropDownWidth = maxLength;
                col.DropDownWidth = maxLength;
            }
        }

        /// <summary>
        /// Every product row is 20 px tall whatever its content. This needs the variable owner-draw
        /// mode set in EditingControlShowing.
        /// </summary>
        void GridComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// Sends a window message to the combo box's native handle with −1 and the new height as
        /// its parameters. Reading Handle creates that handle if it does not exist yet.
        /// </summary>
        private void SetComboBoxHeight(ComboBox cb, int newHeight)
        {
            Microsoft.API.Win32.SendMessage(cb.Handle, 0x153, -1, newHeight);
        }

        /// <summary>
        /// Draws a product item as its icon followed by its name. The closed edit part uses the
        /// grid's selection colors, and list rows use black text with the icon 3 px lower.
        /// </summary>
        void GridComboBox_DrawItemProduct(object sender, DrawItemEventArgs e)
        {
            var cb = (ComboBox)sender;
            Graphics g = e.Graphics;

            string txt = "";
            Brush txtBrush = SystemBrushes.WindowText;

            Rectangle rc = e.Bounds;
            rc.Inflate(-1, -1);

            txt = ((ORProduct)cb.Items[e.Index]).Name;
            Int32 xPos = e.Bounds.Left;
            Int32 yPos = e.Bounds.Top;
            Icon imgCell = ((ORProduct)cb.Items[e.Index]).GetIcon(ilIcons);

            e.DrawBackground();
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                using (Brush b = new SolidBrush(pFiles_dgvFiles.DefaultCellStyle.SelectionBackColor))
                {
                    e.Graphics.FillRectangle(b, e.Bounds);
                }
                // On the first edit-part draw after firstCbClick is set, the height is applied
                // again and the flag is cleared, so this happens only once per set.
                if (firstCbClick)
                {
                    SetComboBoxHeight(cb, DefaultComboHeight);
                    firstCbClick = false;
                }
                g.DrawIcon(imgCell, new Rectangle(xPos + 2, yPos, iconSize, iconSize));

                using (Brush b = new SolidBrush(pFiles_dgvFiles.DefaultCellStyle.SelectionForeColor))
                {
                    g.DrawString(
                        txt,
                        pFiles_dgvFiles.Font,
                        b,
                        (xPos + iconSize + 1),
                        (yPos + 2));
                }
            }
            else
            {
                g.DrawIcon(imgCell, new Rectangle(xPos + 2, yPos + 3, iconSize, iconSize));
                g.DrawString(txt, pFiles_dgvFiles.Font, Brushes.Black, (xPos + iconSize + 1), (yPos + 2));
            }

            e.DrawFocusRectangle();
        }
    }
}
