using System;
using System.Windows.Forms;

namespace EMLViewer
{
	internal static class Program
	{
		/// <summary>
		/// The program's start. The first argument, when there is one, is the folder that the
		/// Open dialog starts at.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Message.obj_MainForm = new MainForm(args.Length > 0 ? args[0] : string.Empty);
			Application.Run(Message.obj_MainForm);
		}
	}
}
