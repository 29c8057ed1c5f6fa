namespace WELVATOR.UserControls
{
    partial class UGListControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UGListControl));
            this.UGListSortIm = new System.Windows.Forms.ImageList(this.components);
            this.ItemList = new WELVATOR.SynoLin.UGList();
            this.lNoItemsForPreview = new System.Windows.Forms.Label();
            this.pNoItems = new System.Windows.Forms.Panel();
            this.pGettingItems = new System.Windows.Forms.Panel();
            this.lGettingNodeItems = new System.Windows.Forms.Label();
            this.pNoItems.SuspendLayout();
            this.pGettingItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // UGListSortIm
            // 
            this.UGListSortIm.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("UGListSortIm.ImageStream")));
            this.UGListSortIm.TransparentColor = System.Drawing.Color.Transparent;
            this.UGListSortIm.Images.SetKeyName(0, "Down.ico");
            this.UGListSortIm.Images.SetKeyName(1, "Up.ico");
            // 
            // ItemList
            // 
            this.ItemList.act_sort_column = -1;
            this.ItemList.AutoArrange = false;
            this.ItemList.CheckBoxes = true;
            this.ItemList.CurrentNode = null;
            this.ItemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemList.FullRowSelect = true;
            this.ItemList.GridLines = true;
            this.ItemList.HideSelection = false;
            this.ItemList.Location = new System.Drawing.Point(0, 0);
            this.ItemList.Name = "ItemList";
            this.ItemList.NeedRefreshPreview = false;
            this.ItemList.OwnerDraw = true;
            this.ItemList.prev_sort_column = -1;
            this.ItemList.Size = new System.Drawing.Size(313, 263);
            this.ItemList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ItemList.TabIndex = 0;
            this.ItemList.UseCompatibleStateImageBehavior = false;
            this.ItemList.View = System.Windows.Forms.View.Details;
            this.ItemList.Enter += new System.EventHandler(this.ItemList_Enter);
            // 
            // lNoItemsForPreview
            // 
            this.lNoItemsForPreview.AutoSize = true;
            this.lNoItemsForPreview.Location = new System.Drawing.Point(75, 116);
            this.lNoItemsForPreview.Name = "lNoItemsForPreview";
            this.lNoItemsForPreview.Size = new System.Drawing.Size(161, 13);
            this.lNoItemsForPreview.TabIndex = 1;
            this.lNoItemsForPreview.Text = "There are no items for this object";
            // 
            // pNoItems
            // 
            this.pNoItems.Controls.Add(this.lNoItemsForPreview);
            this.pNoItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pNoItems.Location = new System.Drawing.Point(0, 0);
            this.pNoItems.Name = "pNoItems";
            this.pNoItems.Size = new System.Drawing.Size(313, 263);
            this.pNoItems.TabIndex = 2;
            // 
            // pGettingItems
            // 
            this.pGettingItems.Controls.Add(this.lGettingNodeItems);
            this.pGettingItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGettingItems.Location = new System.Drawing.Point(0, 0);
            this.pGettingItems.Name = "pGettingItems";
            this.pGettingItems.Size = new System.Drawing.Size(313, 263);
            this.pGettingItems.TabIndex = 3;
            // 
            // lGettingNodeItems
            // 
            this.lGettingNodeItems.AutoSize = true;
            this.lGettingNodeItems.Location = new System.Drawing.Point(126, 116);
            this.lGettingNodeItems.Name = "lGettingNodeItems";
            this.lGettingNodeItems.Size = new System.Drawing.Size(95, 13);
            this.lGettingNodeItems.TabIndex = 1;
            this.lGettingNodeItems.Text = "Getting node items";
            // 
            // UGListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pGettingItems);
            this.Controls.Add(this.ItemList);
            this.Controls.Add(this.pNoItems);
            this.Name = "UGListControl";
            this.Size = new System.Drawing.Size(313, 263);
            this.pNoItems.ResumeLayout(false);
            this.pNoItems.PerformLayout();
            this.pGettingItems.ResumeLayout(false);
            this.pGettingItems.PerformLayout();
            this.ResumeLayout(false);
        }

        private WELVATOR.SynoLin.UGList ItemList;
        private System.Windows.Forms.ImageList UGListSortIm;
        private System.Windows.Forms.Label lNoItemsForPreview;
        private System.Windows.Forms.Panel pNoItems;
        private System.Windows.Forms.Panel pGettingItems;
        private System.Windows.Forms.Label lGettingNodeItems;
    }
}
