/*
 * Each test blanks some of the connection values in the registry with Run.Setup, opens the form
 * with a handler that answers ServerDlg, and checks the messages, what was written back to the
 * registry, and whether loading then succeeded. run.Seen lists each prompt message followed by the
 * name of the dialog the handler received.
 */
using System.Windows.Forms;
using Xunit;

namespace BinUpdater.Tests
{
	/// <summary>
	/// The connection from the registry, with ServerDlg asking for what is blank
	/// </summary>
	public class RegistryTests
	{
		public RegistryTests()
		{
			Run.Reset();
		}

		/// <summary>
		/// Fills the dialog's boxes and clicks OK
		/// </summary>
		static bool Enter(Form window, string name, string password = null)
		{
			// Any other window is left untouched and gets false.
			if (!(window is ServerDlg))
			{
				return false;
			}
			window.Controls["txtName"].Text = name;
			window.Controls["txtPassword"].Text = password;
			((Button)window.Controls["btOK"]).PerformClick();
			return true;
		}

		[Fact]
		public void BlankServerAndDatabaseAreAskedForAndWrittenToTheRegistry()
		{
			Run.Setup("", Run.Login, Run.Password, 1, "");
			// One handler answers both prompts, and the window title tells the server prompt from
			// the database prompt.
			using (Run run = new Run(window => Enter(window, window.Text == "Database Server" ? Run.Server : "BinUpdater")))
			{
				Assert.Equal(new[] { ": Server name is blank! Please enter server name.", "ServerDlg", ": Database name is blank! Please enter database name.", "ServerDlg" }, run.Seen);
				Assert.Equal(Run.Server, Run.Registry("paths", "SERVER"));
				Assert.Equal("BinUpdater", Run.Registry("paths", "DATABASENAME"));
				Assert.Equal("5", run.Text("txtInterval"));
			}
		}

		[Fact]
		public void BlankLoginIsAskedForAndThePasswordReachesTheConnectionDecrypted()
		{
			Run.Setup(Run.Server, "", "");
			using (Run run = new Run(window => Enter(window, Run.Login, Run.Password)))
			{
				Assert.Equal(new[] { ": Login credentials are blank! Please enter database credentials.", "ServerDlg" }, run.Seen);
				Assert.Equal(Run.Login, Run.Registry("paths", "LOGIN"));
				// The registry keeps the password in a different form from what was typed, while
				// the connection string built from it holds the typed text.
				Assert.NotEqual(Run.Password, Run.Registry("paths", "PASSWORD"));
				Assert.Contains(";Password=" + Run.Password + ";", new BinUpdate.ConString().ConnString);
				Assert.Equal("5", run.Text("txtInterval"));
			}
		}

		[Fact]
		public void CancellingTheDialogLeavesTheBlankAndTheConnectionFails()
		{
			Run.Setup(Run.Server, "", Run.Password);
			using (Run run = new Run(window => window is ServerDlg && Cancel(window)))
			{
				Assert.Equal(": Login credentials are blank! Please enter database credentials.", run.Seen[0]);
				// Seen[1] is the dialog. With the login left blank, the connection attempt fails
				// and is reported as an unhandled error, and nothing is written back.
				Assert.StartsWith("Unhandled Error: System.Data.SqlClient.SqlException (0x80131904): Login failed for user ''.", run.Seen[2]);
				Assert.Equal("", Run.Registry("paths", "LOGIN"));
			}
		}

		/// <summary>
		/// Clicks Cancel
		/// </summary>
		static bool Cancel(Form window)
		{
			((Button)window.Controls["btCancel"]).PerformClick();
			return true;
		}
	}
}
