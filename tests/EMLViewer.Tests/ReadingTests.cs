using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EMLViewer.Tests
{
	/// <summary>
	/// Reading a folder: the tree, the scan under the Processing dialog, the paged mail list and
	/// folder clicks, each through a MailField that MainForm opened.
	/// </summary>
	public class ReadingTests
	{
		static string[] Subjects(DataGridView grid)
		{
			// Sorted, since the row order is not what these tests check.
			return grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["Subject"].Value.ToString()).OrderBy(s => s).ToArray();
		}

		static void ClickNode(TreeView tree, TreeNode node)
		{
			// Raised as a single left click on the node.
			Mails.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
		}

		[Fact]
		public void TheTreeShowsTheFolderAndAllItsSubfoldersExpanded()
		{
			string root = Mails.NewFolder();
			Directory.CreateDirectory(Path.Combine(root, "Sub", "Deep"));
			Directory.CreateDirectory(Path.Combine(root, "Other"));

			using (MainForm form = Mails.Open(root))
			{
				TreeNode top = Mails.Find<TreeView>(Mails.Field(form), "DirectoryTreeView").Nodes.Cast<TreeNode>().Single();
				// Sibling order is not asserted, only the names.
				Assert.Equal(new[] { "Other", "Sub" }, top.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray());
				TreeNode sub = top.Nodes.Cast<TreeNode>().Single(n => n.Text == "Sub");
				Assert.Equal("Deep", sub.Nodes[0].Text);
				// Each node's Tag holds the full path of its folder.
				Assert.Equal(Path.Combine(root, "Sub", "Deep"), sub.Nodes[0].Tag);
				Assert.True(top.IsExpanded && sub.IsExpanded);
			}
		}

		[Fact]
		public void EveryMailIsReadUnderTheProcessingDialogAndAFileThatIsNoMailDoesNotStopTheRest()
		{
			string root = Mails.NewFolder();
			Mails.Write(root, "b.eml", "Second");
			Mails.Write(root, "c.eml", "Third");
			Mails.Write(Path.Combine(root, "Sub"), "d.eml", "In the subfolder");
			Directory.CreateDirectory(Path.Combine(root, "Sub", "Broken"));
			// An empty file stands for a mail that cannot be read.
			File.WriteAllText(Path.Combine(root, "Sub", "Broken", "a-empty.eml"), string.Empty);

			using (MainForm form = Mails.Open(root))
			{
				// Once Open returns, the Processing dialog is gone and the form usable again.
				Assert.True(Message.ObjProcessing.IsDisposed);
				Assert.True(form.Enabled);

				MailField field = Mails.Field(form);
				string[] subjects = Subjects(Mails.Grid(field));
				Assert.Contains("Second", subjects);
				Assert.Contains("Third", subjects);

				TreeView tree = Mails.Find<TreeView>(field, "DirectoryTreeView");
				// Sub is the root's only subfolder, and Broken the only one under Sub.
				ClickNode(tree, tree.Nodes[0].Nodes[0]);
				// A folder click lists that folder's own mails, not those of its subfolders.
				Assert.Equal(new[] { "In the subfolder" }, Subjects(Mails.Grid(field)));

				ClickNode(tree, tree.Nodes[0].Nodes[0].Nodes[0]);
				// The unreadable file still gives one row, with an empty subject.
				Assert.Equal(new[] { string.Empty }, Subjects(Mails.Grid(field)));
			}
		}

		[Fact]
		public void TheFolderIsListedWithItsVisibleColumnsAndTheFirstMailIsPreviewed()
		{
			string root = Mails.NewFolder();
			Mails.Write(root, "one.eml", "First");
			Mails.Write(root, "two.eml", "Second");

			using (MainForm form = Mails.Open(root))
			{
				MailField field = Mails.Field(form);
				DataGridView grid = Mails.Grid(field);
				string[] visible = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToArray();
				// Only these columns show, in this order; FilePath and any others stay hidden.
				Assert.Equal(new[] { "File Name", "Subject", "From", "To", "Cc", "Size(KB)" }, visible);
				// The first mail is previewed without any click, as the last assertion checks.
				Assert.Equal(2, grid.RowCount);

				DataGridViewRow first = grid.Rows[0];
				Assert.Equal("Alice Sender <alice@example.com>", first.Cells["From"].Value);
				Assert.Equal("Bob <bob@example.com>; carol@example.com", first.Cells["To"].Value);
				Assert.Equal(first.Cells["Subject"].Value, Mails.Find<TextBox>(field, "tbxSubject").Text);
			}
		}

		[Fact]
		public void TheListShowsTenMailsAPageWithPreviousAndNext()
		{
			string root = Mails.NewFolder();
			for (int i = 1; i <= 12; i++)
			{
				Mails.Write(root, "mail" + i + ".eml", "Mail " + i);
			}

			using (MainForm form = Mails.Open(root))
			{
				MailField field = Mails.Field(form);
				DataGridView grid = Mails.Grid(field);
				Button next = Mails.Find<Button>(field, "btnNext");
				Button previous = Mails.Find<Button>(field, "btnPrevious");
				// Ten rows a page: twelve mails give a full first page and two rows on the second.
				Assert.Equal(10, grid.RowCount);
				Assert.Equal("Page 1 of 2", Mails.Find<Label>(field, "lblPage").Text);
				Assert.False(previous.Enabled);

				next.PerformClick();
				Assert.Equal(2, grid.RowCount);
				Assert.False(next.Enabled);
				Assert.False(grid.Columns["FilePath"].Visible);

				previous.PerformClick();
				Assert.Equal(10, grid.RowCount);
				Assert.Equal("Page 1 of 2", Mails.Find<Label>(field, "lblPage").Text);
			}
		}

		[Fact]
		public void ClickingAFolderWithNoMailLeavesTheListEmptyAndSelectsTheRoot()
		{
			string root = Mails.NewFolder();
			Mails.Write(root, "one.eml", "First");
			Directory.CreateDirectory(Path.Combine(root, "Empty"));

			using (MainForm form = Mails.Open(root))
			{
				MailField field = Mails.Field(form);
				TreeView tree = Mails.Find<TreeView>(field, "DirectoryTreeView");
				// The empty folder is selected first, so the click is what moves the selection
				// back to the root.
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				ClickNode(tree, tree.Nodes[0].Nodes[0]);

				Assert.Equal(0, Mails.Grid(field).RowCount);
				Assert.Same(tree.Nodes[0], tree.SelectedNode);
			}
		}
	}
}
