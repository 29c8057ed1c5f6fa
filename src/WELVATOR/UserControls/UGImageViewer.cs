/*
 * Shows a picture file in a box, with previous and next buttons and a page drop-down that appear
 * only when the file has more than one page. OpenImage loads the file, counts its pages, fills the
 * drop-down and draws page 0. After that, the buttons move the drop-down selection, and its change
 * handler sets CurrentPage and redraws. Each redraw copies the selected page into a new Bitmap and
 * picks centring or zoom from the sizes. A GIF is instead reloaded from the file and a copy of it
 * is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace WELVATOR.UserControls {

    public class UGImageViewer : UserControl {
        /// <summary>
        /// 0 index based page counter
        /// </summary>
        int CurrentPage;
        bool ImageOpened;
        Bitmap AnimatedImage;
        Image PreviewImage;
        int PageCount;
        private IContainer components;
        private PictureBox pbPreview;
        private Button bPrevious;
        private Button bNext;
        private ComboBox cbPageSelect;
        string FilePath = "";
        /// <summary>
        /// Loads the file into PreviewImage and counts its pages. For formats with no page
        /// dimension, GetFrameCount throws, so the count stays 1 and the navigation stays hidden.
        /// With three pages the items read '1/3', '2/3' and '3/3'.
        /// </summary>
        void FillPageCounter() {
            Image oldImage = PreviewImage;
            PreviewImage = Image.FromFile(FilePath);
            if (oldImage != null) {
                oldImage.Dispose();
            }
            int pageCOunt = 1;
            try {
                pageCOunt = PreviewImage.GetFrameCount(FrameDimension.Page);
            } catch (Exception) {
            }
            PageCount = pageCOunt;
            if (PageCount > 1) {
                ShowNavigating(true);
            } else {
                ShowNavigating(false);
            }
            cbPageSelect.Items.Clear();
            if (PageCount > 1) {
                for (int i = 1; i <= PageCount; i++) {
                    cbPageSelect.Items.Add(String.Format("{0}/{1}", i, PageCount));
                }
                // Setting the index fires the change handler, which already draws page 0, and
                // OpenImage then draws it once more.
                cbPageSelect.SelectedIndex = 0;
            }
        }
        void ShowNextFrame() {
            if (ImageOpened) {
                if (CurrentPage < PageCount) {
                    CurrentPage++;
                    RefreshImage();
                }
            }
        }
        void ShowPrevFrame() {
            if (ImageOpened) {
                if (CurrentPage > 0) {
                    CurrentPage--;
                    RefreshImage();
                }
            }
        }
        void ShowFrame(int frameNum) {
            if (ImageOpened) {
                if (frameNum > 0 && frameNum < PageCount) {
                    CurrentPage = frameNum;
                    RefreshImage();
                }
            }
        }
        void RefreshImage() {
            if (AnimatedImage != null) {
                ImageAnimator.StopAnimate(AnimatedImage, OnFrameChanged);
                AnimatedImage.Dispose();
                AnimatedImage = null;
            }
            if (PreviewImage != null) {
                PreviewImage.SelectActiveFrame(FrameDimension.Page, CurrentPage);
                Image bmp = new Bitmap(PreviewImage);
                // The image is centred only when the page is smaller than the box in both width
                // and height. For example, 300x200 in a 461x260 box is centred, while 500x200 is
                // zoomed to fit.
                if (PreviewImage.Width < pbPreview.Width && PreviewImage.Height < pbPreview.Height) {
                    pbPreview.SizeMode = PictureBoxSizeMode.CenterImage;
                } else {
                    pbPreview.SizeMode = PictureBoxSizeMode.Zoom;
                }
                SetPreview(bmp);
                // For a GIF, the copy of the selected page is replaced by a fresh Bitmap read from
                // the file. That Bitmap is kept in AnimatedImage for the frame-change handler and
                // is stopped at the start of the next redraw.
                if (PreviewImage.RawFormat.Equals(ImageFormat.Gif)) {
                    AnimatedImage = new Bitmap(FilePath);
                    SetPreview(new Bitmap(AnimatedImage));
                    ImageAnimator.Animate(AnimatedImage, OnFrameChanged);
                }
            }
        }
        private void SetPreview(Image image) {
            Image old = pbPreview.Image;
            pbPreview.Image = image;
            if (old != null && old != image) {
                old.Dispose();
            }
        }
        void ShowNavigating(bool show) {
            if (show) {
                // With the designer layout the drop-down row ends at 5 + 21, so the box starts at
                // 27 and, in a 292-high control, is 265 high.
                int navTop = cbPageSelect.Top + cbPageSelect.Height + 1;
                pbPreview.Height = Height - navTop;
                pbPreview.Top = navTop;
            } else {
                pbPreview.Height = Height;
                pbPreview.Top = 0;
            }
            bNext.Visible = show;
            bPrevious.Visible = show;
            cbPageSelect.Visible = show;
        }
        void OnFrameChanged(object o, EventArgs e) {
            try {
                if (InvokeRequired) {
                    BeginInvoke(new EventHandler(OnFrameChanged), o, e);
                    return;
                }
                ImageAnimator.UpdateFrames(AnimatedImage);
                SetPreview(new Bitmap(AnimatedImage));
                pbPreview.Invalidate();
            } catch (Exception) {
            }
        }
        public UGImageViewer() {
            InitializeComponent();
        }
        public void Clear() {
            if (AnimatedImage != null) {
                ImageAnimator.StopAnimate(AnimatedImage, OnFrameChanged);
                AnimatedImage.Dispose();
            }
            AnimatedImage = null;
            if (PreviewImage != null) {
                PreviewImage.Dispose();
            }
            PreviewImage = null;
            Hide();
            pbPreview.Hide();
        }

        public void OpenImage(string path) {            
            bPrevious.Enabled = false;
            pbPreview.Show();            
            FilePath = path;
            CurrentPage = 0;            
            FillPageCounter();
            RefreshImage();
            // This is set last, so the frame-stepping methods do nothing until a file has been
            // loaded.
            ImageOpened = true;
        }
        private void bNext_Click(object sender, EventArgs e) {
            // Raising SelectedIndex triggers cbPageSelect_SelectedIndexChanged, which updates
            // CurrentPage and redraws. For example, with three pages, going from index 1 to 2
            // disables Next.
            if (cbPageSelect.SelectedIndex < PageCount-1) {
                cbPageSelect.SelectedIndex += 1;
            }
            if (cbPageSelect.SelectedIndex == PageCount - 1) {
                bNext.Enabled = false;
            } else {
                bNext.Enabled = true;
            }
            bPrevious.Enabled = true;
        }

        private void bPrevious_Click(object sender, EventArgs e) {
            if (cbPageSelect.SelectedIndex > 0) {
                cbPageSelect.SelectedIndex -= 1;
            }
            if (cbPageSelect.SelectedIndex == 0) {
                bPrevious.Enabled = false;
            } else {
                bPrevious.Enabled = true;
            }
            bNext.Enabled = true;
        }

        private void cbPageSelect_SelectedIndexChanged(object sender, EventArgs e) {
            // The drop-down index equals the zero-based page number, since item i+1 stands for
            // page i.
            CurrentPage = cbPageSelect.SelectedIndex;
            if (cbPageSelect.SelectedIndex == PageCount - 1) {
                bNext.Enabled = false;
            } else {
                bNext.Enabled = true;
            }
            if (cbPageSelect.SelectedIndex == 0) {
                bPrevious.Enabled = false;
            } else {
                bPrevious.Enabled = true;
            }
            RefreshImage();
        }

        private void pbPreview_Resize(object sender, EventArgs e) {
        }


        private void pbPreview_SizeChanged(object sender, EventArgs e) {
            // Redraws so that the centre-or-zoom choice follows the new box size. With no image
            // loaded, RefreshImage leaves the picture as it is.
            RefreshImage();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            if (disposing) {
                if (AnimatedImage != null) {
                    ImageAnimator.StopAnimate(AnimatedImage, OnFrameChanged);
                    AnimatedImage.Dispose();
                    AnimatedImage = null;
                }
                if (PreviewImage != null) {
                    PreviewImage.Dispose();
                    PreviewImage = null;
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            pbPreview = new PictureBox();
            bPrevious = new Button();
            bNext = new Button();
            cbPageSelect = new ComboBox();
            ((ISupportInitialize)pbPreview).BeginInit();
            SuspendLayout();
            // 
            // pbPreview
            // 
            pbPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pbPreview.BackColor = Color.White;
            pbPreview.BorderStyle = BorderStyle.FixedSingle;
            pbPreview.Location = new Point(0, 32);
            pbPreview.Name = "pbPreview";
            pbPreview.Size = new Size(461, 260);
            pbPreview.SizeMode = PictureBoxSizeMode.Zoom;
            pbPreview.TabIndex = 0;
            pbPreview.TabStop = false;
            pbPreview.SizeChanged += pbPreview_SizeChanged;
            pbPreview.Resize += pbPreview_Resize;
            // 
            // bPrevious
            // 
            bPrevious.Location = new Point(3, 5);
            bPrevious.Name = "bPrevious";
            bPrevious.Size = new Size(25, 21);
            bPrevious.TabIndex = 1;
            bPrevious.Text = "<";
            bPrevious.UseVisualStyleBackColor = true;
            bPrevious.Visible = false;
            bPrevious.Click += bPrevious_Click;
            // 
            // bNext
            // 
            bNext.Location = new Point(98, 5);
            bNext.Name = "bNext";
            bNext.Size = new Size(25, 21);
            bNext.TabIndex = 1;
            bNext.Text = ">";
            bNext.UseVisualStyleBackColor = true;
            bNext.Visible = false;
            bNext.Click += bNext_Click;
            // 
            // cbPageSelect
            // 
            cbPageSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPageSelect.FormattingEnabled = true;
            cbPageSelect.Location = new Point(34, 5);
            cbPageSelect.Name = "cbPageSelect";
            cbPageSelect.Size = new Size(58, 21);
            cbPageSelect.TabIndex = 2;
            cbPageSelect.Visible = false;
            cbPageSelect.SelectedIndexChanged += cbPageSelect_SelectedIndexChanged;
            // 
            // UGImageViewer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cbPageSelect);
            Controls.Add(bNext);
            Controls.Add(bPrevious);
            Controls.Add(pbPreview);
            Name = "UGImageViewer";
            Size = new Size(461, 292);
            ((ISupportInitialize)pbPreview).EndInit();
            ResumeLayout(false);
        }
    }
}
