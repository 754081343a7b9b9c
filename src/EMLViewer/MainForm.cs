using System;
using System.Windows.Forms;

namespace EMLViewer
{
	public partial class MainForm : Form
	{
		public static log4net.ILog m_objLog4Net = log4net.LogManager.GetLogger("MainForm");

		/// <summary>
		/// The folder that the Open dialog starts at; empty when the program was started without
		/// one.
		/// </summary>
		string m_strStartFolder = string.Empty;

		MailField m_objMailField = null;

		public MainForm(string p_strStartFolder)
		{
			InitializeComponent();
			this.Text = Message.APPTITLE;
			m_strStartFolder = p_strStartFolder;
		}

		void btnOpen_Click(object sender, EventArgs e)
		{
			try
			{
				FolderBrowserDialog fbd = new FolderBrowserDialog();
				if (m_strStartFolder != string.Empty)
				{
					fbd.SelectedPath = m_strStartFolder;
				}

				if (fbd.ShowDialog(this) == DialogResult.OK)
				{
					OpenFolder(fbd);
				}
			}
			catch (Exception ex)
			{
				m_objLog4Net.Error("MainForm -> btnOpen_Click() :: " + ex.Message);
				m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
			}
		}

		/// <summary>
		/// A new MailField for the chosen folder replaces the one shown before. It is brought to
		/// the front so that it fills the space below the tool strip.
		/// </summary>
		internal void OpenFolder(FolderBrowserDialog fbd)
		{
			if (m_objMailField != null)
			{
				Controls.Remove(m_objMailField);
				m_objMailField.Dispose();
			}

			m_objMailField = new MailField(fbd);
			m_objMailField.Dock = DockStyle.Fill;
			// Mono raises Load while a visible control's window is still being made, before the
			// control knows its thread, so the worker's InvokeRequired would be false. The
			// window is made hidden first; showing it then raises Load.
			m_objMailField.Visible = false;
			Controls.Add(m_objMailField);
			m_objMailField.BringToFront();
			IntPtr tmpHandle = m_objMailField.Handle;
			m_objMailField.Visible = true;
		}
	}
}
