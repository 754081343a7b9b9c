namespace EMLViewer
{
	partial class MailField
	{
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailField));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.DirectoryTreeView = new System.Windows.Forms.TreeView();
            this.tableEmlContent = new System.Windows.Forms.TableLayoutPanel();
            this.panelEmlList = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelMainGrid = new System.Windows.Forms.Panel();
            this.panelPagingControll = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableEmlContent.SuspendLayout();
            this.panelEmlList.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Teal;
            this.imageList1.Images.SetKeyName(0, "index.jpg");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(803, 485);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(803, 485);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1298, 45);
            this.pnlHeader.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.splitContainer2);
            this.panelMain.Controls.Add(this.pnlHeader);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1298, 563);
            this.panelMain.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 45);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.DirectoryTreeView);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tableEmlContent);
            this.splitContainer2.Size = new System.Drawing.Size(1298, 518);
            this.splitContainer2.SplitterDistance = 282;
            this.splitContainer2.TabIndex = 2;
            // 
            // DirectoryTreeView
            // 
            this.DirectoryTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DirectoryTreeView.ImageIndex = 0;
            this.DirectoryTreeView.ImageList = this.imageList1;
            this.DirectoryTreeView.Location = new System.Drawing.Point(0, 0);
            this.DirectoryTreeView.Name = "DirectoryTreeView";
            this.DirectoryTreeView.SelectedImageIndex = 0;
            this.DirectoryTreeView.Size = new System.Drawing.Size(282, 518);
            this.DirectoryTreeView.TabIndex = 0;
            this.DirectoryTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.DirectoryTreeView_NodeMouseClick_1);
            // 
            // tableEmlContent
            // 
            this.tableEmlContent.ColumnCount = 1;
            this.tableEmlContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableEmlContent.Controls.Add(this.panelEmlList, 0, 0);
            this.tableEmlContent.Controls.Add(this.panelPagingControll, 0, 1);
            this.tableEmlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableEmlContent.Location = new System.Drawing.Point(0, 0);
            this.tableEmlContent.Name = "tableEmlContent";
            this.tableEmlContent.RowCount = 2;
            this.tableEmlContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.99089F));
            this.tableEmlContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.00911F));
            this.tableEmlContent.Size = new System.Drawing.Size(1012, 518);
            this.tableEmlContent.TabIndex = 0;
            // 
            // panelEmlList
            // 
            this.panelEmlList.BackColor = System.Drawing.Color.White;
            this.panelEmlList.BackgroundImage = EMLViewer.Properties.Resources.preview;
            this.panelEmlList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEmlList.Controls.Add(this.splitContainer1);
            this.panelEmlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEmlList.Location = new System.Drawing.Point(3, 3);
            this.panelEmlList.Name = "panelEmlList";
            this.panelEmlList.Size = new System.Drawing.Size(1006, 253);
            this.panelEmlList.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.panelMainGrid);
            this.splitContainer1.Size = new System.Drawing.Size(1006, 253);
            this.splitContainer1.SplitterDistance = 108;
            this.splitContainer1.TabIndex = 0;
            // 
            // panelMainGrid
            // 
            this.panelMainGrid.BackColor = System.Drawing.SystemColors.Control;
            this.panelMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainGrid.Location = new System.Drawing.Point(0, 0);
            this.panelMainGrid.Name = "panelMainGrid";
            this.panelMainGrid.Size = new System.Drawing.Size(1006, 108);
            this.panelMainGrid.TabIndex = 0;
            // 
            // panelPagingControll
            // 
            this.panelPagingControll.AllowDrop = true;
            this.panelPagingControll.BackColor = System.Drawing.Color.White;
            this.panelPagingControll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPagingControll.Location = new System.Drawing.Point(3, 262);
            this.panelPagingControll.Name = "panelPagingControll";
            this.panelPagingControll.Size = new System.Drawing.Size(1006, 253);
            this.panelPagingControll.TabIndex = 1;
            // 
            // MailField
            // 
            this.Controls.Add(this.panelMain);
            this.Name = "MailField";
            this.Size = new System.Drawing.Size(1298, 563);
            this.Load += new System.EventHandler(this.MailField_Load);
            this.panel1.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tableEmlContent.ResumeLayout(false);
            this.panelEmlList.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #region Declaration !
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView DirectoryTreeView;
        private System.Windows.Forms.TableLayoutPanel tableEmlContent;
        private System.Windows.Forms.Panel panelEmlList;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelMainGrid;
        private System.Windows.Forms.Panel panelPagingControll;
        #endregion

    }
}
