using System.Windows.Forms;

namespace EMLViewer
{
	/// <summary>
	/// Shown modally while the mails are read; MailField_Completed disposes it.
	/// </summary>
	public partial class Processing : Form
	{
		/// <summary>
		/// Set when the dialog is disposed while its modal loop still runs.
		/// </summary>
		bool m_bDisposeAfterDialog = false;

		public Processing()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Mono runs a modal dialog's loop with the dialog as the thread's main form: it enables
		/// the forms that the dialog disabled only when the dialog closes, and every tool strip
		/// made in the loop takes the main form's window as its owner. A dialog disposed inside
		/// its own loop is therefore closed there, and disposed here once the loop has ended.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			DialogResult result = base.ShowDialog();
			if (m_bDisposeAfterDialog)
			{
				Dispose();
			}
			return result;
		}
	}
}
