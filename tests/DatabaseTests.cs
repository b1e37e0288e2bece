/*
 * Each test resets the data through Run, may edit the WebService or Helix tables with SQL, then
 * opens the form and checks what the tabs show or what a save writes back. Column reads one value
 * of the BinUpdater row straight from the database, so a check sees what was stored rather than
 * what the form displays. run.Seen collects the messages the form shows, so an empty Seen means a
 * load or save produced no message.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BinUpdater.Tests
{
	/// <summary>
	/// The options loaded from the database, the tabs, the Helix grid and the two saves
	/// </summary>
	public class DatabaseTests
	{
		public DatabaseTests()
		{
			// Runs before every test, so each one starts from the same data no matter what the
			// previous test saved.
			Run.Reset();
		}

		static object Column(string name)
		{
			// The name goes into the SQL unquoted, so it may be an expression such as ISNULL(...),
			// and only the first value returned is used.
			return Run.Sql("SELECT " + name + " FROM WebService WHERE Webservice = 'BinUpdater'")[0];
		}

		[Fact]
		public void UpdateDatabaseAddsTheNewestColumnsToAnOlderTable()
		{
			// Rebuilds the table without PurgeTable, Stations2Purge and EnableEmailNotifications;
			// opening the form must add them without losing the existing row.
			Run.Sql("DROP TABLE WebService; CREATE TABLE WebService (Webservice nvarchar(50) NOT NULL PRIMARY KEY, Freq int, ErrorEmail nvarchar(100),"
				+ " FromAddress nvarchar(100), SenderAccount nvarchar(100), SenderPassword nvarchar(100), SMTPServer nvarchar(100), Inbox nvarchar(255),"
				+ " Outbox nvarchar(255), FileName nvarchar(255), Delimiter nvarchar(3), EnableSSL bit, RowsToSkip int);"
				+ " INSERT INTO WebService (Webservice, Freq, Inbox) VALUES ('BinUpdater', 120000, '/old/in')");
			using (Run run = new Run())
			{
				// The added columns read as false, empty and false, and ISNULL lets a null or an
				// empty Stations2Purge both pass.
				Assert.Equal(new object[] { false, "", false }, new[] { Column("PurgeTable"), Column("ISNULL(Stations2Purge, '')"), Column("EnableEmailNotifications") });
				// Freq is stored in milliseconds and the box shows minutes: 120000 / 60000 = 2.
				Assert.Equal("2", run.Text("txtInterval"));
				Assert.Equal("/old/in", run.Text("txtInbox"));
			}
		}

		[Fact]
		public void TheTabsShowTheLoadedOptions()
		{
			using (Run run = new Run())
			{
				Assert.Empty(run.Seen);
				Assert.Equal(new[] { "5", "/srv/in", "/srv/out", ",", "", "bins.csv", "A1,B2" },
					new[] { "txtInterval", "txtInbox", "txtOutbox", "txtDelimiter", "txtRows2Skip", "txtFileName", "txtPurgeStations" }.Select(run.Text));
				Assert.Equal(new[] { "errors@example.com", "127.0.0.1", "mailer", "secret", "panel@example.com" },
					new[] { "txtEmail", "txtSMTP", "txtAccount", "txtPassword", "txtFrom" }.Select(run.Text));
				Assert.True(run.Get<CheckBox>("checkBox1").Checked && run.Get<CheckBox>("chkEmailYes").Checked);
				Assert.False(run.Get<CheckBox>("chkSSL").Checked);
			}
		}

		[Fact]
		public void ABlankOptionAsksForAllTheInformation()
		{
			Run.Sql("UPDATE WebService SET Outbox = NULL");
			using (Run run = new Run())
			{
				// A single null option gives exactly one message, yet the other boxes are still
				// filled: the blank one shows empty and Rows to skip shows 999999.
				Assert.Equal(new[] { "System Error!: Please enter all the necessary information!" }, run.Seen);
				Assert.Equal("", run.Text("txtOutbox"));
				Assert.Equal("999999", run.Text("txtRows2Skip"));
			}
		}

		[Fact]
		public void TheHelixTabShowsTheHelixTable()
		{
			Run.Sql("INSERT INTO Helix (MyNo, Description, MyCount) VALUES (7, 'Bin seven', 70); INSERT INTO Helix (MyNo, Description, MyCount) VALUES (8, 'Bin eight', 80)");
			using (Run run = new Run())
			{
				// Rows come back in insert order, so row 1 is the second insert, and MyNo and
				// MyCount appear under the grid columns Helix and Count.
				DataGridView grid = run.Get<DataGridView>("dgvHelix");
				Assert.Equal(2, grid.Rows.Count);
				Assert.Equal(new object[] { 8, "Bin eight", 80 }, new object[] { grid["Helix", 1].Value, grid["Description", 1].Value, grid["Count", 1].Value });
			}
		}

		[Fact]
		public void SaveServiceOptionsChecksThenWritesTheRow()
		{
			using (Run run = new Run())
			{
				run.Get<TextBox>("txtInterval").Text = "abc";
				run.Click("tbProgramOptions", "btSaveService");
				// An interval that is not a number is flagged on its box and nothing is saved or
				// shown, so Freq keeps 300000, which is the 5 minutes that were loaded.
				Assert.NotEmpty(run.Get<ErrorProvider>("errorProvider1").GetError(run.Get<TextBox>("txtInterval")));
				Assert.Equal(300000, Column("Freq"));
				Assert.Empty(run.Seen);

				run.Get<TextBox>("txtInterval").Text = "15";
				run.Get<TextBox>("txtRows2Skip").Text = "2";
				run.Get<TextBox>("txtOutbox").Text = "/srv/done";
				run.Get<CheckBox>("checkBox1").Checked = false;
				run.Click("tbProgramOptions", "btSaveService");
				// The 15 minutes are stored as 15 × 60000 = 900000, and unchecking checkBox1
				// clears PurgeTable.
				Assert.Equal(new[] { "Service Options: Your changes have been saved." }, run.Seen);
				Assert.Equal(new object[] { 900000, 2, "/srv/done", false }, new[] { Column("Freq"), Column("RowsToSkip"), Column("Outbox"), Column("PurgeTable") });

				// A blank Rows to skip is saved as 999999 rather than refused.
				run.Get<TextBox>("txtRows2Skip").Text = "";
				run.Click("tbProgramOptions", "btSaveService");
				Assert.Equal(999999, Column("RowsToSkip"));
			}
		}

		[Fact]
		public void SaveEmailOptionsChecksTheAddressesThenWritesTheColumns()
		{
			using (Run run = new Run())
			{
				run.Get<TextBox>("txtEmail").Text = "not an address";
				run.Click("tbEmailInfo", "btSaveEmail");
				// A malformed error address stops the whole email save, so ErrorEmail keeps its
				// loaded value.
				Assert.NotEmpty(run.Get<ErrorProvider>("errorProvider1").GetError(run.Get<TextBox>("txtEmail")));
				Assert.Equal("errors@example.com", Column("ErrorEmail"));
				Assert.Empty(run.Seen);

				run.Get<TextBox>("txtEmail").Text = "ops@example.org";
				run.Get<TextBox>("txtSMTP").Text = "mail.example.org";
				run.Get<CheckBox>("chkSSL").Checked = true;
				run.Click("tbEmailInfo", "btSaveEmail");
				Assert.Equal(new[] { "Email Options: Your changes have been saved." }, run.Seen);
				Assert.Equal(new object[] { "ops@example.org", "mail.example.org", true }, new[] { Column("ErrorEmail"), Column("SMTPServer"), Column("EnableSSL") });
			}
		}

		[Fact]
		public void SaveEmailOptionsWithNotificationsOffAndNoAccountClearsThem()
		{
			// With notifications off and no sender account, the save succeeds and empties the
			// from, error and SMTP columns and turns SSL off, even though those boxes still held
			// loaded values.
			Run.Sql("UPDATE WebService SET EnableEmailNotifications = 0");
			using (Run run = new Run())
			{
				run.Get<TextBox>("txtAccount").Text = "";
				run.Click("tbEmailInfo", "btSaveEmail");
				Assert.Equal(new[] { "Email Options: Your changes have been saved." }, run.Seen);
				Assert.Equal(new object[] { "", "", "", false }, new[] { Column("FromAddress"), Column("ErrorEmail"), Column("SMTPServer"), Column("EnableSSL") });
			}
		}
	}
}
