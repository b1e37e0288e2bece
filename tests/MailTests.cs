/*
 * Each test breaks loading by dropping the Helix table, then watches the new folder of the mail
 * directory for a file that was not there before the form opened. With notifications on, the error
 * is mailed and not shown. With them off, nothing arrives.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace BinUpdater.Tests
{
	/// <summary>
	/// When loading the form fails, the error is mailed to the error address
	/// </summary>
	public class MailTests
	{
		public MailTests()
		{
			Run.Reset();
			Run.Sql("DROP TABLE Helix");
		}

		static string[] Mails()
		{
			return Directory.GetFiles(Path.Combine(Run.MailDir, "new"));
		}

		[Fact]
		public void TheLoadErrorIsMailedToTheErrorAddress()
		{
			string[] before = Mails();
			using (Run run = new Run())
			{
				// Comparing against before keeps mails left by earlier tests from matching.
				Assert.True(run.WaitFor(() => Mails().Length > before.Length, 5));
				string mail = File.ReadAllText(Mails().Except(before).Single());
				Assert.Contains("From: panel@example.com", mail);
				Assert.Contains("To: errors@example.com", mail);
				Assert.Contains("Subject: ZalviRia Error", mail);
				Assert.Contains("no such table: Helix", mail);
				Assert.Empty(run.Seen);
			}
		}

		[Fact]
		public void NothingIsSentWithNotificationsOff()
		{
			Run.Sql("UPDATE WebService SET EnableEmailNotifications = 0");
			string[] before = Mails();
			using (Run run = new Run())
			{
				Assert.False(run.WaitFor(() => Mails().Length > before.Length, 2));
				Assert.Empty(run.Seen);
			}
		}
	}
}
