/*
 * Drives the main form over a temporary folder of .eml files and clicks grid rows and attachment
 * labels the way a user would. It then checks what the MailControl shows and the body it hands on.
 * The body is read from the private MailProperty the control keeps, so it is the text the program
 * derived from the mail. Attachment clicks are checked through the temp files, read while the
 * modal preview window is still open.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MailPreview;
using SelriVel.UI.OutlookViewer.Forms;
using Xunit;

namespace EMLViewer.Tests
{
	/// <summary>
	/// Previewing a mail and its attachments, through the MailField and MailControl that the
	/// program joins.
	/// </summary>
	public class PreviewTests
	{
		/// <summary>
		/// This is the base64 content of the inline image/png part, and the inline-image test
		/// compares the saved file with its decoded bytes.
		/// </summary>
		const string Png = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAEklEQVR42mNgGAWjYBSMAggAAAQQAAGvRYgsAAAAAElFTkSuQmCC";

		const string HtmlWithImage =
			"Content-Type: multipart/alternative; boundary=\"a1\"\r\n\r\n" +
			"--a1\r\nContent-Type: text/plain\r\n\r\nText version\r\n" +
			"--a1\r\nContent-Type: multipart/related; boundary=\"r1\"\r\n\r\n" +
			"--r1\r\nContent-Type: text/html\r\n\r\n<p>Hello</p><img src=\"cid:logo@example.com\"><script>document.title = 'Hello';</script>\r\n" +
			"--r1\r\nContent-Type: image/png; name=\"logo.png\"\r\nContent-Disposition: inline; filename=\"logo.png\"\r\n" +
			"Content-ID: <logo@example.com>\r\nContent-Transfer-Encoding: base64\r\n\r\n" + Png + "\r\n--r1--\r\n--a1--\r\n";

		const string WithAttachments =
			"Content-Type: multipart/mixed; boundary=\"m1\"\r\n\r\n" +
			"--m1\r\nContent-Type: text/plain\r\n\r\nSee the attachments\r\n" +
			"--m1\r\nContent-Type: application/pdf; name=\"report.pdf\"\r\nContent-Disposition: attachment; filename=\"report.pdf\"\r\n" +
			"Content-Transfer-Encoding: base64\r\n\r\nJVBERi0xLjQgZmFrZQ==\r\n" +
			"--m1\r\nContent-Type: message/rfc822; name=\"inner.eml\"\r\nContent-Disposition: attachment; filename=\"inner.eml\"\r\n\r\n" +
			"From: x@example.com\r\nSubject: Inner mail\r\n\r\ninner body\r\n--m1--\r\n";

		/// <summary>
		/// Clicks the grid row of the mail with that subject, as a user selects it and clicks.
		/// </summary>
		static MailControl ClickRow(MailField field, string subject)
		{
			DataGridView grid = Mails.Grid(field);
			// Single throws if no row or more than one row has this subject, so the subjects
			// within each test folder must differ.
			DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Subject"].Value == subject);
			// The current cell is set first so that the raised click acts on the chosen row, as a
			// user's click would select it before clicking.
			grid.CurrentCell = row.Cells["Subject"];
			Mails.Raise(grid, "OnClick", EventArgs.Empty);
			return Mails.Find<Panel>(field, "panelPagingControll").Controls.OfType<MailControl>().Single();
		}

		static string BodyHandedOn(MailControl control)
		{
			// Reads the private m_objMailProp field by reflection.
			return ((MailProperty)Mails.Private(control, "m_objMailProp")).StrBody;
		}

		static ToolStripLabel[] AttachmentLabels(MailControl control)
		{
			return Mails.Find<FlowLayoutPanel>(control, "flowLayoutPanel").Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripLabel>()).ToArray();
		}

		[Fact]
		public void ClickingARowShowsTheHeaderAndHandsTheHtmlBodyOrElseTheTextBodyOn()
		{
			string root = Mails.NewFolder();
			Mails.Write(root, "html.eml", "Html mail", HtmlWithImage);
			Mails.Write(root, "plain.eml", "Plain mail");

			using (MainForm form = Mails.Open(root))
			{
				MailControl html = ClickRow(Mails.Field(form), "Html mail");
				Assert.Equal("Html mail", Mails.Find<TextBox>(html, "tbxSubject").Text);
				Assert.Equal("Alice Sender <alice@example.com>", Mails.Find<Label>(html, "lblFromData").Text);
				// The Date header is +0000, so the label shows it in local time in the default
				// ToString format. For example, 10:30 UTC becomes 11:30 on a machine at UTC+1.
				Assert.Equal(new DateTime(2026, 12, 7, 10, 30, 0, DateTimeKind.Utc).ToLocalTime().ToString(), Mails.Find<Label>(html, "lblDateData").Text);
				// The two To addresses are joined with "; ", and a display name is kept together
				// with its address.
				Assert.Equal("Bob <bob@example.com>; carol@example.com", Mails.Find<TextBox>(html, "tbxTo").Text);
				Assert.Equal("Dave <dave@example.com>", Mails.Find<TextBox>(html, "tbxCc").Text);
				// The HTML part is chosen over the text part of the multipart/alternative, and its
				// script element is removed.
				Assert.StartsWith("<p>Hello</p>", BodyHandedOn(html));
				Assert.DoesNotContain("<script", BodyHandedOn(html));

				MailControl plain = ClickRow(Mails.Field(form), "Plain mail");
				Assert.Equal("Plain mail", Mails.Find<TextBox>(plain, "tbxSubject").Text);
				Assert.Equal("Plain body of Plain mail", BodyHandedOn(plain).Trim());
			}
		}

		[Fact]
		public void InlineImagesAreSavedUnderInTempAndTheirCidReferencesPointThere()
		{
			string root = Mails.NewFolder();
			Mails.Write(root, "html.eml", "Html mail", HtmlWithImage);

			using (MainForm form = Mails.Open(root))
			{
				string body = BodyHandedOn(ClickRow(Mails.Field(form), "Html mail"));
				// The image is saved under the file name from its Content-Disposition, in an
				// InTemp folder at the root of the startup drive, for example C:\InTemp\logo.png.
				string saved = Path.GetPathRoot(Application.StartupPath) + "InTemp\\logo.png";
				Assert.Contains("src=\"" + saved + "\"", body);
				Assert.DoesNotContain("cid:", body);
				Assert.Equal(Convert.FromBase64String(Png), File.ReadAllBytes(saved));
			}
		}

		[Fact]
		public void EveryAttachmentAndAttachedMessageIsListedByNameWithAnIcon()
		{
			string root = Mails.NewFolder();
			Mails.Write(root, "attach.eml", "With attachments", WithAttachments);
			Mails.Write(root, "plain.eml", "Plain mail");

			using (MainForm form = Mails.Open(root))
			{
				MailControl control = ClickRow(Mails.Field(form), "With attachments");
				ToolStripLabel[] labels = AttachmentLabels(control);
				// Labels follow the order of the parts, and the attached message is listed under
				// its name. The text is trimmed because the label text may carry padding.
				Assert.Equal(new[] { "report.pdf", "inner.eml" }, labels.Select(l => l.Text.Trim()).ToArray());
				Assert.All(labels, l => Assert.Equal(16, l.Image.Width));

				// Calling AssignValues with a bare MailProperty replaces the list, so only
				// notes.txt remains, compared here without trimming.
				control.AssignValues(new MailProperty { StrAttachment = "notes.txt" });
				Assert.Equal(new[] { "notes.txt" }, AttachmentLabels(control).Select(l => l.Text).ToArray());

				Assert.Empty(AttachmentLabels(ClickRow(Mails.Field(form), "Plain mail")));
			}
		}

		[Fact]
		public void ClickingAnAttachmentOpensItsBytesInThePreviewWindowAndDeletesTheFileAfter()
		{
			string root = Mails.NewFolder();
			Mails.Write(root, "attach.eml", "With attachments", WithAttachments);

			using (MainForm form = Mails.Open(root))
			{
				ToolStripLabel[] labels = AttachmentLabels(ClickRow(Mails.Field(form), "With attachments"));
				string temp = Path.GetPathRoot(Application.StartupPath) + "temp\\";

				string title = null;
				byte[] shown = null;
				// The preview opens modally, so the temp file must be read inside the look, before
				// WhileShown closes the window.
				Mails.WhileShown<AttachmentPreview>(() => labels[0].PerformClick(), preview =>
				{
					title = preview.Text;
					shown = File.ReadAllBytes(temp + "Attachment.pdf");
				});
				Assert.Equal("Preview(report.pdf)", title);
				Assert.Equal("%PDF-1.4 fake", Encoding.ASCII.GetString(shown));
				Assert.False(File.Exists(temp + "Attachment.pdf"));

				string message = null;
				// The attached message is saved as Attachment.eml, keeping its extension in the
				// same way as the PDF.
				Mails.WhileShown<AttachmentPreview>(() => labels[1].PerformClick(), preview => message = File.ReadAllText(temp + "Attachment.eml"));
				Assert.Contains("Subject: Inner mail", message);
				Assert.Contains("inner body", message);
			}
		}
	}
}
