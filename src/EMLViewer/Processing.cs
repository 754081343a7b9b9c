using System.Windows.Forms;

namespace EMLViewer
{
	/// <summary>
	/// Shown modally while the mails are read; MailField_Completed disposes it.
	/// </summary>
	public partial class Processing : Form
	{
		public Processing()
		{
			InitializeComponent();
		}
	}
}
