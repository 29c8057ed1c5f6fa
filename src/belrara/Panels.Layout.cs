/*
 * Custom-paints two columns of the file grid, keeps one pinned item first when the folder list
 * view is re-sorted, and normalises folder paths to end in one backslash. It also runs the
 * language-specific component setup for a language code and declares a file-collection parameter
 * holder and two event delegate types. The cell painter reads each row's Tag as a FileToRecover
 * and each cell value as an ORProduct or ORExtension. It then decides per cell whether to draw
 * text in dim gray, selection or black colour, and whether to add a combo button.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using Lib.BLL;

namespace belrara
{
    /// <summary>
    /// Summary description for Panels.
    /// </summary>
    partial class Panels : UserControl
    {
        #region PaintingEvents
        /// <summary>
        /// Draws the RecoveryProduct and OutputFormat cells itself and marks them handled. Every
        /// other column keeps the grid's default painting because e.Handled is left false.
        /// </summary>
        private void pFiles_dgvFiles_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Both columns are looked up by name on every paint call. If either is missing, a
            // warning is logged and the method returns unhandled, so default painting applies to
            // all cells and the warning repeats for each cell painted.
            DataGridViewColumn colRecovery = pFiles_dgvFiles.Columns["RecoveryProduct"];
            if (colRecovery == null)
            {
                Log(Installation.LogType.warning, "CellPainting: column RecoveryProduct not found in grid.");
                return;
            }

            DataGridViewColumn colOutput = pFiles_dgvFiles.Columns["OutputFormat"];
            if (colOutput == null)
            {
                Log(Installation.LogType.warning, "CellPainting: column OutputFormat not found in grid.");
                return;
            }

            int colRecoveryIdx = colRecovery.Index;
            int colOuputIdx = colOutput.Index;

            if (e.ColumnIndex == colRecoveryIdx || e.ColumnIndex == colOuputIdx)
            {
                // The header row arrives with RowIndex -1 and is left to default painting.
                if (e.RowIndex < 0)
                    return;

                // The brushes and pen are disposed by the using blocks after this one cell is
                // drawn. Grid lines use the grid's GridColor.
                using (Brush backgroundBrush = new SolidBrush(pFiles_dgvFiles.GridColor))
                {
                    using (Brush cellBackground = new SolidBrush(e.CellStyle.BackColor))
                    {
                        using (Brush cellSelectedBackground = new SolidBrush(e.CellStyle.SelectionBackColor))
                        {
                            using (Pen gridLinePen = new Pen(backgroundBrush))
                            {
                                // Erase the cell.
                                if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                                {
                                    // The whole cell rectangle is filled first, so nothing from
                                    // the default painting shows through.
                                    e.Graphics.FillRectangle(cellSelectedBackground, e.CellBounds);
                                }
                                else
                                {
                                    e.Graphics.FillRectangle(cellBackground, e.CellBounds);
                                }
                                // Draw the cell borders.
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                // Only the bottom and right edges are drawn. The top and left
                                // lines come from the neighbouring cells' own bottom and right
                                // edges.
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

                                // With a null value the cell stays erased with borders only, and
                                // it is still marked handled below.
                                if (e.Value != null)
                                {
                                    // The button occupies the rightmost 19 px. For example, a cell
                                    // at X=100 with width 120 gives buttonLeft 201, so the button
                                    // ends at the cell's right edge, 220.
                                    int buttonLeft = e.CellBounds.X + e.CellBounds.Width - 19;
                                    int buttonTop = e.CellBounds.Y;

                                    // The icon sits 2 px in from the left and 3 px down, in an
                                    // iconSize by iconSize square.
                                    int contentLeft = e.CellBounds.X + 2;
                                    int contentTop = e.CellBounds.Y + 3;

                                    Rectangle cellContentBounds = new Rectangle(contentLeft, contentTop, iconSize, iconSize);
                                    Rectangle cellButtonBounds = new Rectangle(buttonLeft, buttonTop, 19, 22); // 22 => inlcudes 3px of border
 
                                    // A null Tag means the product column draws neither icon nor
                                    // text. A Tag of another type makes this cast throw.
                                    FileToRecover fileToRecover = (FileToRecover) pFiles_dgvFiles.Rows[e.RowIndex].Tag;
                                    if (e.ColumnIndex == colRecoveryIdx)
                                    {
                                        // The cell value must be an ORProduct, otherwise this cast
                                        // throws.
                                        ORProduct product = (ORProduct)e.Value;
                                        Icon icon = product.GetIcon(ilIcons);
                                        if (fileToRecover != null)
                                        {
                                            e.Graphics.DrawIcon(icon, cellContentBounds);
                                            // Associated rows get dim gray text and no combo
                                            // button. Unassociated rows get normal or
                                            // selection-coloured text plus the button.
                                            if (fileToRecover.IsAssociated)
                                            {
                                                // The text starts 20 px in so it clears the icon
                                                // drawn at X+2.
                                                e.Graphics.DrawString(product.Name, e.CellStyle.Font, Brushes.DimGray, e.CellBounds.X + 20, e.CellBounds.Y + 4, StringFormat.GenericDefault); // dimgray;
                                            }
                                            else
                                            {
                                                if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                                                {
                                                    // The selected text colour comes from the grid's
                                                    // DefaultCellStyle, not from this cell's style.
                                                    using (Brush fontBrush = new SolidBrush(pFiles_dgvFiles.DefaultCellStyle.SelectionForeColor))
                                                    {
                                                        e.Graphics.DrawString(product.Name, e.CellStyle.Font, fontBrush, e.CellBounds.X + 20, e.CellBounds.Y + 4, StringFormat.GenericDefault);
                                                    }
                                                }
                                                else
                                                {
                                                    e.Graphics.DrawString(product.Name, e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 20, e.CellBounds.Y + 4, StringFormat.GenericDefault);
                                                }
                                                // The flat combo button is drawn into the 19 px
                                                // strip computed above, over the right end of the
                                                // cell.
                                                ControlPaint.DrawComboButton(e.Graphics, cellButtonBounds, ButtonState.Flat);
                                            }
                                        }
                                    }
                                    else if (e.ColumnIndex == colOuputIdx)
                                    {
                                        ORExtension extension = (ORExtension)e.Value;
                                        // When the extension equals NoneExtension, its description
                                        // is always drawn in dim gray with no button, whatever the
                                        // row's Tag or selection state.
                                        if (extension.Extension != ORExtension.NoneExtension)
                                        {
                                            // A null Tag leaves an output cell with a real
                                            // extension blank.
                                            if (fileToRecover != null)
                                            {
                                                if (fileToRecover.IsAssociated)
                                                {
                                                    // Output text starts 2 px in, since this column has
                                                    // no icon.
                                                    e.Graphics.DrawString(extension.Description, e.CellStyle.Font, Brushes.DimGray, e.CellBounds.X + 2, e.CellBounds.Y + 4, StringFormat.GenericDefault);
                                                }
                                                else
                                                {
                                                    if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                                                    {
                                                        using (Brush fontBrush = new SolidBrush(pFiles_dgvFiles.DefaultCellStyle.SelectionForeColor))
                                                        {
                                                            e.Graphics.DrawString(extension.Description, e.CellStyle.Font, fontBrush, e.CellBounds.X + 2, e.CellBounds.Y + 4, StringFormat.GenericDefault);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        e.Graphics.DrawString(extension.Description, e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 2, e.CellBounds.Y + 4, StringFormat.GenericDefault);
                                                    }
                                                    ControlPaint.DrawComboButton(e.Graphics, cellButtonBounds, ButtonState.Flat);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(extension.Description, e.CellStyle.Font, Brushes.DimGray, e.CellBounds.X + 2, e.CellBounds.Y + 4, StringFormat.GenericDefault);
                                        }
                                    }
                                }

                                // Setting Handled stops the grid from painting over these cells,
                                // including cells left blank above.
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This handler has an empty body. When it is subscribed, the DataGridView does not show
        /// its default data-error dialog, so such errors are dropped.
        /// </summary>
        private void pFiles_dgvFiles_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region ESR folder selection

        /// <summary>
        /// Returns the DataGridView
        /// </summary>
        /// <returns></returns>
        public DataGridView GetDgvFiles()
        {
            // Hands out the live grid instance, so callers work on the same control this class
            // paints.
            return pFiles_dgvFiles;
        }
        #endregion

        #region Add folders to Quick Access list

        #region Sorting methods
        /// <summary>
        /// Clicking the current sort column flips its direction. Clicking another column switches
        /// to that column in ascending order, and the list is then re-sorted.
        /// </summary>
        private void pOptionsEsr_lvFolders_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == _lvColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (_lvColumnSorter.Order == SortOrder.Ascending)
                    _lvColumnSorter.Order = SortOrder.Descending;
                else
                    _lvColumnSorter.Order = SortOrder.Ascending;
            }
            else
            {
                //New column to sort by
                _lvColumnSorter.SortColumn = e.Column;
                // A new sort column always starts ascending.
                _lvColumnSorter.Order = SortOrder.Ascending;
            }
            
            // The item keyed by ESRCheckAllItemText is taken out before Sort and reinserted at
            // index 0. This keeps it first whatever the column or direction; otherwise it would be
            // sorted among the folders.
            ListViewItem allItem = pOptionsEsr_lvFolders.Items[ESRCheckAllItemText];
            pOptionsEsr_lvFolders.Items.Remove(allItem);
            
            pOptionsEsr_lvFolders.Sort();

            pOptionsEsr_lvFolders.Items.Insert(0, allItem);
        }
        #endregion

        /// <summary>
        /// Add a "\" char at the end of the oath if they aren't there already
        /// </summary>
        /// <param name="path">The target path</param>
        private void SetPathEnd(ref string path)
        {
            // Trailing backslashes are trimmed before exactly one is appended. For example,
            // "C:\Data\\" and "C:\Data" both become "C:\Data\", and an empty string becomes "\".
            path = path.TrimEnd('\\');
            path = path + "\\";
        }
        #endregion

        #region Designer variables / methods
        private enum UolTypeIcons
        {
            None = 0,
            Message = 1,
            Contact = 2
        }

        /// <summary>
        /// Initialise controls with the right language string
        /// </summary>
        /// <param name="language">xml suffix</param>
        private void InitializeControls(string language)
        {
            // Each listed code runs its own component initializer. An unlisted code runs none.
            switch (language)
            {
                case "de": //German
                    InitializeComponentGerman();
                    break;
                case "fr": //French
                    InitializeComponentFrench();
                    break;
                case "it": //Italian
                    InitializeComponentItalian();
                    break;
                case "es": //Spanish
                    InitializeComponentSpanish();
                    break;
                case "pt": //Portuguese
                    InitializeComponentPortuguese();
                    break;
                // "cn" is matched but calls no initializer, the same result as an unlisted code.
                case "cn": // Simplified Chinese
                    break;
            }
        }
        #endregion

        #region CollectFilesInfo
        /// <summary>
        /// Bundles the inputs for collecting files: a start directory, whether to descend into
        /// subfolders, and the extensions to include.
        /// </summary>
        private class CollectFilesParams
        {
            public string Directory;
            public bool WithSubFolders;
            /// <summary>
            /// The list is created with the object, so callers can add extensions without a null
            /// check.
            /// </summary>
            public List<string> Extensions = new List<string>();
        }


        #endregion

        #region DisplayFileEventHandler
        /// <summary>
        /// Delegate signature for progress notifications that carry a ProgressChangeArg.
        /// </summary>
        public delegate void ProgressChangeEventHandler(object sender, ProgressChangeArg e);
        #endregion

        #region StatusTextEventHandler event handler
        /// <summary>
        /// Delegate signature for status text notifications that carry a StatusChangeArg.
        /// </summary>
        public delegate void StatusTextEventHandler(object sender, StatusChangeArg e);
        #endregion
    }
}
