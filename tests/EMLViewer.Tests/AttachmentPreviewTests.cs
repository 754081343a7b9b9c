/*
 * Checks whether AttachmentPreview puts a file in its framer control or in its web browser,
 * depending on the file's extension and the Office program registered under App Paths. Registered
 * adds a registry key only for the length of an action. One test reaches the preview by clicking a
 * mail's attachment label, and the other builds the preview directly from a file name and path.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxDSOFramer;
using MailPreview;
using Microsoft.Win32;
using SelriVel.UI.OutlookViewer.Forms;
using Xunit;

namespace EMLViewer.Tests
{
	/// <summary>
	/// Which viewer the attachment preview window opens a file in, by the Office programs that
	/// App Paths in the registry names.
	/// </summary>
	public class AttachmentPreviewTests
	{
		const string AppPaths = @"Software\Microsoft\Windows\CurrentVersion\App Paths\";

		const string WithDocument =
			"Content-Type: multipart/mixed; boundary=\"m1\"\r\n\r\n" +
			"--m1\r\nContent-Type: text/plain\r\n\r\nSee the document\r\n" +
			"--m1\r\nContent-Type: application/vnd.openxmlformats-officedocument.wordprocessingml.document; name=\"notes.docx\"\r\n" +
			"Content-Disposition: attachment; filename=\"notes.docx\"\r\nContent-Transfer-Encoding: base64\r\n\r\nUEsgZmFrZQ==\r\n--m1--\r\n";

		/// <summary>
		/// Registers the program in App Paths with an Office folder while the action runs.
		/// </summary>
		static void Registered(RegistryKey hive, string exe, string officeFolder, System.Action action)
		{
			using (RegistryKey key = hive.CreateSubKey(AppPaths + exe))
			{
				// For officeFolder Office12 the Path value becomes C:\Program Files\Microsoft
				// Office\Office12\.
				key.SetValue("Path", @"C:\Program Files\Microsoft Office\" + officeFolder + @"\");
			}
			try
			{
				action();
			}
			finally
			{
				// This is in finally so the key is removed even when the action or an assertion
				// inside it throws, and the next case starts unregistered.
				hive.DeleteSubKeyTree(AppPaths + exe);
			}
		}

		[Fact]
		public void AnOfficeAttachmentOpensInTheFramerWhenItsProgramIsRegistered()
		{
			string root = Mails.NewFolder();
			Mails.Write(root, "doc.eml", "With a document", WithDocument);

			using (MainForm form = Mails.Open(root))
			{
				MailControl control = Mails.Find<Panel>(form, "panelPagingControll").Controls.OfType<MailControl>().Single();
				ToolStripLabel label = Mails.Find<FlowLayoutPanel>(control, "flowLayoutPanel").Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripLabel>().Single();

				// These start at values the look must overwrite. If the preview never appears,
				// framed stays null and browserShown stays true, and both assertions fail.
				string framed = null;
				bool browserShown = true;
				Registered(Registry.CurrentUser, "winword.exe", "Office12", () =>
					Mails.WhileShown<AttachmentPreview>(() => label.PerformClick(), preview =>
					{
						AxFramerControl framer = Mails.Find<AxFramerControl>(preview, "axFramerControl1");
						// The framer's Text holds what it was asked to open, and framed is left
						// null when the framer is hidden.
						framed = framer.Visible ? framer.Text : null;
						browserShown = preview.webBrowser_AttachmentPreview.Visible;
					}));

				// If the program starts under C:\app\bin, the expected document is
				// C:\temp\Attachment.docx. The saved copy is named Attachment and keeps the
				// attachment's extension.
				Assert.Equal(Path.GetPathRoot(Application.StartupPath) + "temp\\Attachment.docx", framed);
				Assert.False(browserShown);
				Assert.Equal(MailControl.NoPreviewAvailableBytes, File.ReadAllBytes(Application.StartupPath + "\\NoPreviewAvailable.gif"));
			}
		}

		[Theory]
		[InlineData("a.docx", "winword.exe", "Office11", false)]
		[InlineData("a.doc", "winword.exe", "Office11", true)]
		[InlineData("a.docx", null, null, false)]
		[InlineData("a.pptx", "powerpnt.exe", "Office14", true)]
		[InlineData("a.pdf", "winword.exe", "Office12", false)]
		[InlineData("noextension", "winword.exe", "Office12", false)]
		public void TheFramerOpensOnlyOfficeFilesThatTheRegisteredVersionReads(string file, string exe, string officeFolder, bool framed)
		{
			string path = Path.Combine(Mails.NewFolder(), file);
			bool framerShown = false;
			bool browserShown = false;
			System.Action show = () =>
			{
				using (AttachmentPreview preview = new AttachmentPreview(file, path))
				{
					preview.Show();
					framerShown = Mails.Find<AxFramerControl>(preview, "axFramerControl1").Visible;
					browserShown = preview.webBrowser_AttachmentPreview.Visible;
				}
			};
			// A null exe is the unregistered case, so the preview is shown with no App Paths key
			// added.
			if (exe == null)
			{
				show();
			}
			else
			{
				Registered(Registry.LocalMachine, exe, officeFolder, show);
			}

			// Exactly one viewer is expected to be visible. For example, a.doc with Office11 is
			// framed, while a.docx with Office11 goes to the browser.
			Assert.Equal(framed, framerShown);
			Assert.Equal(!framed, browserShown);
		}
	}
}
