using System;
using System.Data;
using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
	/// <summary>
	/// Shows a table a page at a time: the folder name above, the current page's rows in
	/// DataGrid under the table's own column names, and Previous, Next and "Page X of Y" below.
	/// </summary>
	public partial class PagingControl : UserControl
	{
		public static log4net.ILog m_objLog4Net = log4net.LogManager.GetLogger("PagingControl");

		DataTable m_Table;
		int m_intPageSize;
		int m_intCurrentPage = 0;

		public PagingControl(DataTable p_Table, int p_intPageSize, string p_strFolderName)
		{
			InitializeComponent();
			m_Table = p_Table;
			m_intPageSize = p_intPageSize;
			lblFolderName.Text = p_strFolderName;
			ShowPage(0);
		}

		public DataGridView DataGrid
		{
			get { return dataGrid; }
		}

		int PageCount
		{
			get { return Math.Max(1, (m_Table.Rows.Count + m_intPageSize - 1) / m_intPageSize); }
		}

		/// <summary>
		/// Binds the rows of the given page, counted from 0, to the grid.
		/// </summary>
		void ShowPage(int p_intPage)
		{
			try
			{
				m_intCurrentPage = p_intPage;

				DataTable tmpPage = m_Table.Clone();
				int intLast = Math.Min(m_Table.Rows.Count, (p_intPage + 1) * m_intPageSize);
				for (int i = p_intPage * m_intPageSize; i < intLast; i++)
				{
					tmpPage.ImportRow(m_Table.Rows[i]);
				}
				dataGrid.DataSource = tmpPage;

				lblPage.Text = "Page " + (p_intPage + 1) + " of " + PageCount;
				btnPrevious.Enabled = p_intPage > 0;
				btnNext.Enabled = p_intPage < PageCount - 1;
			}
			catch (Exception ex)
			{
				m_objLog4Net.Error("PagingControl -> ShowPage() :: " + ex.Message);
				m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
			}
		}

		void btnPrevious_Click(object sender, EventArgs e)
		{
			ShowPage(m_intCurrentPage - 1);
		}

		void btnNext_Click(object sender, EventArgs e)
		{
			ShowPage(m_intCurrentPage + 1);
		}
	}
}
