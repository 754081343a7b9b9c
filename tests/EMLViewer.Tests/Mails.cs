using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EMLViewer.Tests
{
	/// <summary>
	/// Writes folders of .eml files for the tests, and finds the controls that the program
	/// builds.
	/// </summary>
	static class Mails
	{
		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "emlviewer-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		public static string Write(string folder, string fileName, string subject, string body = null)
		{
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, fileName);
			File.WriteAllText(path,
				"From: Alice Sender <alice@example.com>\r\n" +
				"To: Bob <bob@example.com>, carol@example.com\r\n" +
				"Cc: Dave <dave@example.com>\r\n" +
				"Subject: " + subject + "\r\n" +
				"Date: Mon, 07 Dec 2026 10:30:00 +0000\r\n" +
				"MIME-Version: 1.0\r\n" +
				(body ?? "Content-Type: text/plain; charset=utf-8\r\n\r\nPlain body of " + subject + "\r\n"));
			return path;
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Raises a control's event the way the control itself does, through its protected On
		/// method.
		/// </summary>
		public static void Raise(Control control, string onMethod, EventArgs e)
		{
			MethodInfo method = control.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null);
			method.Invoke(control, new object[] { e });
		}

		public static MailField Field(MainForm form)
		{
			return form.Controls.OfType<MailField>().Single();
		}

		public static DataGridView Grid(MailField field)
		{
			return Find<Panel>(field, "panelMainGrid").Controls.OfType<PrinoVex.Gadgets.PagingControl>().Single().DataGrid;
		}

		public static object Private(object owner, string field)
		{
			return owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>
		/// Runs an action that shows a form modally; the form is handed to the look, on the form's
		/// own thread, and then closed.
		/// </summary>
		public static void WhileShown<T>(Action action, Action<T> look) where T : Form
		{
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (sender, e) =>
				{
					foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible).ToList())
					{
						timer.Stop();
						look(form);
						form.Close();
					}
				};
				timer.Start();
				action();
			}
		}

		/// <summary>
		/// Shows a MainForm, as Program starts it, with the folder opened as the Open button
		/// opens the one chosen in its dialog.
		/// </summary>
		public static MainForm Open(string folder)
		{
			MainForm form = new MainForm(string.Empty);
			form.Show();
			form.OpenFolder(new FolderBrowserDialog { SelectedPath = folder });
			Application.DoEvents();
			return form;
		}
	}
}
