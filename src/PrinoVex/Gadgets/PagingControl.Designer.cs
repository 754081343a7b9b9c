namespace PrinoVex.Gadgets
{
	partial class PagingControl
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
			this.lblFolderName = new System.Windows.Forms.Label();
			this.dataGrid = new System.Windows.Forms.DataGridView();
			this.pnlPaging = new System.Windows.Forms.Panel();
			this.btnPrevious = new System.Windows.Forms.Button();
			this.lblPage = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.pnlPaging.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFolderName
			// 
			this.lblFolderName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.lblFolderName.Name = "lblFolderName";
			this.lblFolderName.Size = new System.Drawing.Size(600, 22);
			this.lblFolderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dataGrid
			// 
			this.dataGrid.AllowUserToAddRows = false;
			this.dataGrid.AllowUserToDeleteRows = false;
			this.dataGrid.BackgroundColor = System.Drawing.Color.White;
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.MultiSelect = false;
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGrid.TabIndex = 0;
			// 
			// pnlPaging
			// 
			this.pnlPaging.Controls.Add(this.lblPage);
			this.pnlPaging.Controls.Add(this.btnNext);
			this.pnlPaging.Controls.Add(this.btnPrevious);
			this.pnlPaging.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlPaging.Name = "pnlPaging";
			this.pnlPaging.Size = new System.Drawing.Size(600, 28);
			// 
			// btnPrevious
			// 
			this.btnPrevious.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(80, 28);
			this.btnPrevious.TabIndex = 1;
			this.btnPrevious.Text = "Previous";
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnNext
			// 
			this.btnNext.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(80, 28);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// lblPage
			// 
			this.lblPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPage.Name = "lblPage";
			this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PagingControl
			// 
			this.Controls.Add(this.dataGrid);
			this.Controls.Add(this.pnlPaging);
			this.Controls.Add(this.lblFolderName);
			this.Name = "PagingControl";
			this.Size = new System.Drawing.Size(600, 200);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.pnlPaging.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblFolderName;
		private System.Windows.Forms.DataGridView dataGrid;
		private System.Windows.Forms.Panel pnlPaging;
		private System.Windows.Forms.Button btnPrevious;
		private System.Windows.Forms.Label lblPage;
		private System.Windows.Forms.Button btnNext;
	}
}
