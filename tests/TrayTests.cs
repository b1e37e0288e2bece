/*
 * The tests drive the main form's window state, tray menu items and buttons through Run, then
 * check whether the tray icon is visible and whether the form is disposed. The folder test passes
 * Pick as the window handler, so every folder dialog the form opens is answered with the personal
 * folder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BinUpdater.Tests
{
	/// <summary>
	/// The tray icon, closing, and the folder pickers
	/// </summary>
	public class TrayTests
	{
		public TrayTests()
		{
			Run.Reset();
		}

		[Fact]
		public void MinimizingHidesTheWindowInTheTrayAndRestoreBringsItBack()
		{
			using (Run run = new Run())
			{
				NotifyIcon tray = run.Get<NotifyIcon>("DralanixServiceControl");
				Assert.False(tray.Visible);

				// Minimizing alone shows the icon and hides the form. The check polls because the
				// change is not immediate.
				run.Form.WindowState = FormWindowState.Minimized;
				Assert.True(run.WaitFor(() => tray.Visible, 3));
				Assert.False(run.Form.Visible);

				run.Get<ToolStripMenuItem>("restoreToolStripMenuItem").PerformClick();
				Assert.False(tray.Visible);
				Assert.True(run.Form.Visible);
				Assert.True(run.WaitFor(() => run.Form.WindowState == FormWindowState.Normal, 3));

				run.Form.WindowState = FormWindowState.Minimized;
				Assert.True(run.WaitFor(() => tray.Visible, 3));
				// Closing from the tray disposes the form and also hides the icon.
				run.Get<ToolStripMenuItem>("closeApplicationToolStripMenuItem").PerformClick();
				Assert.True(run.Form.IsDisposed);
				Assert.False(tray.Visible);
			}
		}

		[Fact]
		public void TheExitButtonClosesTheProgram()
		{
			using (Run run = new Run())
			{
				run.Get<Button>("btClose").PerformClick();
				Assert.True(run.Form.IsDisposed);
			}
		}

		[Fact]
		public void TheFolderButtonsPickTheInboxAndOutbox()
		{
			using (Run run = new Run(Pick))
			{
				run.Click("tbProgramOptions", "btFolderIn");
				Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), run.Text("txtInbox"));
				// Clearing the inbox first shows that the Outbox button writes only its own box.
				run.Get<TextBox>("txtInbox").Text = "";
				run.Click("tbProgramOptions", "btFolder");
				Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), run.Text("txtOutbox"));
				Assert.Equal("", run.Text("txtInbox"));
			}
		}

		/// <summary>
		/// Picks the personal folder in the folder dialog and clicks OK
		/// </summary>
		static bool Pick(Form window)
		{
			// The dialog's first root node is expected to list Personal among its children.
			TreeView tree = window.Controls.OfType<TreeView>().First();
			tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Personal");
			window.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
			return true;
		}
	}
}
