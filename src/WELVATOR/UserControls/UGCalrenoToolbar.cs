/*
 * Paging toolbar for the items of the checked tree node. It keeps its own page counter, because a
 * returned page only says whether a previous or next page exists. Each Go method adjusts the
 * counter, clears the list through the publisher, disables the toolbar and requests a page. The
 * ItemPageRead callback then re-enables the toolbar, sets the buttons from the page flags and
 * settles the total. Notification must deliver SetPublisher and GetCheckedTreeNode before any
 * navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using AsyncClient.DataTypes;
using AsyncClient.DataTypes.Full;
using AsyncClient;
using seltera;

namespace WELVATOR.UserControls
{
  public class UGCalrenoToolbar : UGContainer
  {
    
    #region Private members

    /// <summary>
    /// Node sent with every page request; stored by GetCheckedTreeNode and left unchanged by
    /// paging.
    /// </summary>
    private ObjId ActiveNode;
    /// <summary>
    /// Highest page reached, which is what the "of N" label shows; it starts at 1.
    /// </summary>
    private uint LastVisitedPageInd = 1;
    /// <summary>
    /// 1-based counter, changed by the Go methods before the reply arrives and then displayed by
    /// the callback.
    /// </summary>
    private uint CurrentPageNum = 1;
    /// <summary>
    /// Zero means the total is unknown and shown with a trailing "+"; it is set only when a page
    /// without a next page arrives.
    /// </summary>
    private uint PageCount = 0;
    /// <summary>
    /// Set only by GoLast, so the callback takes the page number from the returned page.
    /// </summary>
    private bool is_last_page = false;

    #endregion

    #region Designer

    public UGCalrenoToolbar():base()
    {
      InitializeComponent();
      mContainerName = "UGCalrenoToolbar";


      
      // Image indexes 0 to 3 follow the key order in InitializeComponent: first, previous, next,
      // last.
      this.tPageNum.Text = "1";
      this.lNextNum.Text = "of 1";
      this.tbFirst.Image = this.btnsImgList.Images[0];
      this.tbPrev.Image = this.btnsImgList.Images[1];
      this.tbNext.Image = this.btnsImgList.Images[2];
      this.tbLast.Image = this.btnsImgList.Images[3];

      this.GotFocus += new EventHandler(UGCalrenoToolbar_GotFocus);
      this.Enter += new EventHandler(UGCalrenoToolbar_Enter);
      this.tPageNum.GotFocus += new EventHandler(tPageNum_GotFocus);
    }

    /// <summary>
    /// Hands focus straight to fakeTextBox, so the read-only page box never keeps the caret.
    /// </summary>
    private void tPageNum_GotFocus(object sender, EventArgs e)
    {
      fakeTextBox.Focus();
    }

    void UGCalrenoToolbar_Enter(object sender, EventArgs e)
    {
    }

    void UGCalrenoToolbar_GotFocus(object sender, EventArgs e)
    {
    }

    #endregion
    
    #region Delegates
    protected override void InitDelegates()
    {
      this.mPublisher.ItemPageRead += new UGController.OnItemPageRead(OnItemPageRead);
    }

    /// <summary>
    /// Runs on the control's thread through Invoke, which blocks until the delegate has finished.
    /// </summary>
    private QueryState OnItemPageRead(ItemPage page)
    {
      MethodInvoker d = delegate
      {
        // A null page skips every counter and button update, so a toolbar disabled by a request
        // stays disabled; only the status is set.
        if (page != null)
        {

          this.Enabled = true;

          tPageNum.Text = CurrentPageNum.ToString();
          tbNext.Enabled = page.HaveNext;
          tbLast.Enabled = page.HaveNext;
          tbPrev.Enabled = page.HavePrev;
          tbFirst.Enabled = page.HavePrev;

          // Example: moving 1, 2, 3 while next pages exist gives LastVisitedPageInd 3 and
          // PageCount 0, so the label reads "of 3+".
          if (CurrentPageNum > LastVisitedPageInd)
            LastVisitedPageInd = CurrentPageNum;

          // Last page reached. After GoNext from 3 the counter and the total become 4. After
          // GoLast, the page's own PageNum replaces the counter.
          if (page.HaveNext == false && page.HavePrev == true)
          {
            if (is_last_page)
            {
              PageCount = page.PageNum;
              CurrentPageNum = PageCount;
            }
            else
            {
              PageCount = CurrentPageNum;
            }
            LastVisitedPageInd = CurrentPageNum;
            tPageNum.Text = CurrentPageNum.ToString();
          }
          else if (page.HaveNext == false && page.HavePrev == false)
          {
            PageCount = 1;
            CurrentPageNum = 1;
            LastVisitedPageInd = 1;
            tPageNum.Text = CurrentPageNum.ToString();
          }

          lNextNum.Text = "of " + LastVisitedPageInd.ToString();
          if (PageCount == 0)
          {
            lNextNum.Text += "+";
          }
          
        }

        mPublisher.SetStatus(StatusMessagePriority.MP_GETITEMS, UGStrings.StGetItemsText,-1, -1);
      };
      this.Invoke(d);

      return QueryState.ST_S_STOP_ENUM;
    }

    public override void Notification(UGCommand command, System.Object obj)
    {
      switch (command)
      {
        case UGCommand.SetPublisher:
          {
            // InitDelegates subscribes to this publisher, and every Go method calls it.
            mPublisher = (UGController)obj;
            InitDelegates();
            break;
          }

        case UGCommand.GetCheckedTreeNode:
          {
            ActiveNode = (ObjId)obj;
            break;
          }

        case UGCommand.ShowCalrenoPages:
          {
            MethodInvoker d = delegate
            {
              this.BringToFront();
              this.Visible = true;
            };
            this.Invoke(d);
            break;
          }

        case UGCommand.HideCalrenoPages:
          {
            MethodInvoker d = delegate
            {
              this.Visible = false;
              
            };
            this.Invoke(d);
            break;
          }

        case UGCommand.DisableCalrenoPages:
          {
            MethodInvoker d = delegate
            {
              this.Enabled = false;
            };
            this.Invoke(d);
            break;
          }

        // Clears the counters and labels only; is_last_page, Enabled and the button states are
        // kept.
        case UGCommand.ResetCalrenoPages:
          {
            MethodInvoker d = delegate
            {
              PageCount = 0;
              LastVisitedPageInd = 1;
              CurrentPageNum = 1;
              lNextNum.Text = "of " + LastVisitedPageInd.ToString();
              tPageNum.Text = CurrentPageNum.ToString();
            };
            this.Invoke(d);
            break;
          }

        default:
          {
            base.Notification(command, obj);
            break;
          }
      }
    }

    private void tbNext_Click(object sender, EventArgs e)
    {
      GoNext();
    }

    /// <summary>
    /// Calls from outside do nothing while tbNext is disabled. Disabling the toolbar keeps the user
    /// from clicking again until the callback re-enables it.
    /// </summary>
    public void GoNext()
    {
      if (tbNext.Enabled == true)
      {
        is_last_page = false;
        CurrentPageNum ++ ;
        mPublisher.Notify(UGCommand.ClearList, null);
        this.Enabled = false;
        mPublisher.GetItemsNextPage(ActiveNode);
      }
    }
    private void tbLast_Click(object sender, EventArgs e)
    {
      GoLast();
    }

    public void GoLast()
    {
      // Leaves CurrentPageNum alone; the callback fills it from the page because is_last_page is
      // true.
      if (tbLast.Enabled == true)
      {
        
        mPublisher.Notify(UGCommand.ClearList, null);
        this.Enabled = false;
        is_last_page = true;
        mPublisher.GetItemsLastPage(ActiveNode);
      }
    }
    private void tbPrev_Click(object sender, EventArgs e)
    {
      GoPrev();
    }

    public void GoPrev()
    {
      if (tbPrev.Enabled == true)
      {
        is_last_page = false;
        CurrentPageNum -- ;
        mPublisher.Notify(UGCommand.ClearList, null);
        this.Enabled = false;
        mPublisher.GetItemsPrevPage(ActiveNode);
      }
    }
    private void tbFirst_Click(object sender, EventArgs e)
    {
      GoFirst();
    }

    public void GoFirst()
    {
      if (tbFirst.Enabled == true)
      {
        is_last_page = false;
        CurrentPageNum = 1;
        mPublisher.Notify(UGCommand.ClearList, null);
        this.Enabled = false;
        mPublisher.GetItemsFirstPage(ActiveNode);
      }
    }

      

    #endregion





    #region Component Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.ToolStrip ugToolStrip;
    private System.Windows.Forms.ToolStripButton tbFirst;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripTextBox tPageNum;
    private System.Windows.Forms.ToolStripLabel lNextNum;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton tbPrev;
    private System.Windows.Forms.ToolStripButton tbNext;
    private System.Windows.Forms.ToolStripButton tbLast;
    private System.Windows.Forms.ImageList btnsImgList;

    private TextBox fakeTextBox;
    


    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UGCalrenoToolbar));
      this.ugToolStrip = new System.Windows.Forms.ToolStrip();
      this.tbFirst = new System.Windows.Forms.ToolStripButton();
      this.tbPrev = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tPageNum = new System.Windows.Forms.ToolStripTextBox();
      this.lNextNum = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tbNext = new System.Windows.Forms.ToolStripButton();
      this.tbLast = new System.Windows.Forms.ToolStripButton();
      this.btnsImgList = new System.Windows.Forms.ImageList(this.components);
      this.fakeTextBox = new System.Windows.Forms.TextBox();
      this.ugToolStrip.SuspendLayout();
      this.SuspendLayout();
      //
      // ugToolStrip
      //
      this.ugToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.ugToolStrip.AutoSize = false;
      this.ugToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.ugToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.ugToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbFirst,
            this.tbPrev,
            this.toolStripSeparator1,
            this.tPageNum,
            this.lNextNum,
            this.toolStripSeparator2,
            this.tbNext,
            this.tbLast});
      this.ugToolStrip.Location = new System.Drawing.Point(0, 0);
      this.ugToolStrip.Name = "ugToolStrip";
      this.ugToolStrip.Size = new System.Drawing.Size(384, 23);
      this.ugToolStrip.TabIndex = 0;
      this.ugToolStrip.Text = "toolStrip1";
      //
      // tbFirst
      //
      this.tbFirst.AutoSize = false;
      this.tbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbFirst.Name = "tbFirst";
      this.tbFirst.Size = new System.Drawing.Size(26, 22);
      this.tbFirst.Text = "First Page (Alt+Up)";
      this.tbFirst.Click += new System.EventHandler(this.tbFirst_Click);
      //
      // tbPrev
      //
      this.tbPrev.AutoSize = false;
      this.tbPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbPrev.Name = "tbPrev";
      this.tbPrev.Size = new System.Drawing.Size(26, 22);
      this.tbPrev.Text = "Previous Page (Alt+Left)";
      this.tbPrev.Click += new System.EventHandler(this.tbPrev_Click);
      //
      // toolStripSeparator1
      //
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
      //
      // tPageNum
      //
      this.tPageNum.AutoSize = false;
      this.tPageNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tPageNum.ForeColor = System.Drawing.SystemColors.ControlText;
      this.tPageNum.Name = "tPageNum";
      this.tPageNum.ReadOnly = true;
      this.tPageNum.Size = new System.Drawing.Size(35, 23);
      this.tPageNum.Text = "1";
      //
      // lNextNum
      //
      this.lNextNum.Name = "lNextNum";
      this.lNextNum.Size = new System.Drawing.Size(27, 20);
      this.lNextNum.Text = "of 1";
      //
      // toolStripSeparator2
      //
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
      //
      // tbNext
      //
      this.tbNext.AutoSize = false;
      this.tbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbNext.Name = "tbNext";
      this.tbNext.Size = new System.Drawing.Size(26, 22);
      this.tbNext.Text = "Next Page (Alt+Right)";
      this.tbNext.Click += new System.EventHandler(this.tbNext_Click);
      //
      // tbLast
      //
      this.tbLast.AutoSize = false;
      this.tbLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbLast.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbLast.Name = "tbLast";
      this.tbLast.Size = new System.Drawing.Size(26, 22);
      this.tbLast.Text = "Last Page (Alt+Down)";
      this.tbLast.Click += new System.EventHandler(this.tbLast_Click);
      //
      // btnsImgList
      //
      this.btnsImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("btnsImgList.ImageStream")));
      this.btnsImgList.TransparentColor = System.Drawing.Color.Transparent;
      this.btnsImgList.Images.SetKeyName(0, "DataContainer_MoveFirst.bmp");
      this.btnsImgList.Images.SetKeyName(1, "DataContainer_MovePrevious.bmp");
      this.btnsImgList.Images.SetKeyName(2, "DataContainer_MoveNext.bmp");
      this.btnsImgList.Images.SetKeyName(3, "DataContainer_MoveLast.bmp");
      //
      // fakeTextBox
      //
      this.fakeTextBox.Location = new System.Drawing.Point(129, 31);
      this.fakeTextBox.Name = "fakeTextBox";
      this.fakeTextBox.ReadOnly = true;
      this.fakeTextBox.Size = new System.Drawing.Size(100, 20);
      this.fakeTextBox.TabIndex = 1;
      this.fakeTextBox.TabStop = false;
      //
      // UGCalrenoToolbar
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.fakeTextBox);
      this.Controls.Add(this.ugToolStrip);
      this.Name = "UGCalrenoToolbar";
      this.Size = new System.Drawing.Size(384, 57);
      this.ugToolStrip.ResumeLayout(false);
      this.ugToolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    #endregion

  }
}
