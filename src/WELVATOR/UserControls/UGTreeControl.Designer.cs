namespace WELVATOR.UserControls {
    partial class UGTreeControl {
        /// <summary> 
        /// Требуемая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UGTreeControl));
            this.NodeTree = new WELVATOR.SynoLin.UGTree();
            this.CheckBoxStateList = new System.Windows.Forms.ImageList(this.components);
            this.ProcessImagelist = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // NodeTree
            // 
            this.NodeTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NodeTree.EnableCheckBoxes = false;
            this.NodeTree.HideSelection = false;
            this.NodeTree.Location = new System.Drawing.Point(0, 0);
            this.NodeTree.Name = "NodeTree";
            this.NodeTree.Size = new System.Drawing.Size(282, 285);
            this.NodeTree.TabIndex = 0;
            // 
            // CheckBoxStateList
            // 
            this.CheckBoxStateList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("CheckBoxStateList.ImageStream")));
            this.CheckBoxStateList.TransparentColor = System.Drawing.Color.Transparent;
            this.CheckBoxStateList.Images.SetKeyName(0, "defCheck0.ico");
            this.CheckBoxStateList.Images.SetKeyName(1, "defCheck1.ico");
            this.CheckBoxStateList.Images.SetKeyName(2, "defCheck2.ico");
            // 
            // ProcessImagelist
            // 
            this.ProcessImagelist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ProcessImagelist.ImageStream")));
            this.ProcessImagelist.TransparentColor = System.Drawing.Color.Transparent;
            this.ProcessImagelist.Images.SetKeyName(0, "hourglass.png");
            this.ProcessImagelist.Images.SetKeyName(1, "button_cancel.png");
            // 
            // UGTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.NodeTree);
            this.DoubleBuffered = true;
            this.Name = "UGTreeControl";
            this.Size = new System.Drawing.Size(282, 285);
            this.ResumeLayout(false);
        }

        #endregion

        private WELVATOR.SynoLin.UGTree NodeTree;
        private System.Windows.Forms.ImageList CheckBoxStateList;
        private System.Windows.Forms.ImageList ProcessImagelist;
    }
}
