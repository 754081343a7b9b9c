/*
 * Opening a second folder on the same MainForm should leave exactly one MailField filling the
 * form, with its tree rooted at the second folder's full path.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EMLViewer.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainFormOpensAFolderIntoAMailFieldReplacingTheOneBefore()
		{
			string first = Mails.NewFolder();
			string second = Mails.NewFolder();
			using (MainForm form = Mails.Open(first))
			{
				Assert.Equal(Message.APPTITLE, form.Text);
				form.OpenFolder(new FolderBrowserDialog { SelectedPath = second });

				// Field uses Single, so a MailField left over from the first folder would make
				// this throw.
				MailField field = Mails.Field(form);
				Assert.Equal(DockStyle.Fill, field.Dock);
				TreeView tree = Mails.Find<TreeView>(field, "DirectoryTreeView");
				Assert.Equal(new DirectoryInfo(second).FullName, tree.Nodes[0].Tag);
			}
		}
	}
}
