/*
 * Run.Setup places a service status in the registry before the form opens. 4 and 1 match the
 * Running and Stopped values of ServiceControllerStatus, and null stands for a service that is not
 * installed. The tests check the status label, and that only one of Start and Stop is enabled at a
 * time.
 */
using System.Windows.Forms;
using Xunit;

namespace BinUpdater.Tests
{
	/// <summary>
	/// The service's state in the status bar and the Start/Stop buttons
	/// </summary>
	public class ServiceTests
	{
		public ServiceTests()
		{
			Run.Reset();
		}

		[Theory]
		[InlineData(4, "Service Started", false)]
		[InlineData(1, "Service Stopped", true)]
		public void OpensWithTheServiceStateAndTheButtonsToMatch(int status, string text, bool canStart)
		{
			Run.Setup(Run.Server, Run.Login, Run.Password, status);
			using (Run run = new Run())
			{
				Assert.Equal(text, run.Get<ToolStripStatusLabel>("tslblStatus").Text);
				Assert.Equal(canStart, run.Get<Button>("btStart").Enabled);
				Assert.Equal(!canStart, run.Get<Button>("btStop").Enabled);
				Assert.Empty(run.Seen);
			}
		}

		[Fact]
		public void SaysWhenTheServiceIsNotInstalled()
		{
			Run.Setup(Run.Server, Run.Login, Run.Password, null);
			using (Run run = new Run())
			{
				// A missing service is reported first, and the failed load follows it.
				Assert.StartsWith("Service Installation Error: The BinUpdater Service has not been installed!", run.Seen[0]);

				//Nothing was loaded, so Load's error is shown rather than mailed
				Assert.Contains(run.Seen, s => s.Contains("ConnectionString"));

				// Start still reacts while the service is missing, and its own message comes last.
				run.Get<Button>("btStart").PerformClick();
				Assert.Equal("Service Initialization Error: The service cannot be started. Please make sure the service is installed properly.", run.Seen[run.Seen.Count - 1]);
			}
		}

		[Fact]
		public void StartAndStopDriveTheServiceAndTheTimerShowsIt()
		{
			using (Run run = new Run())
			{
				// Start writes status 4 at once, but the label changes only later, so the check
				// polls for it.
				run.Get<Button>("btStart").PerformClick();
				Assert.Equal(4, Run.Registry("service", "Status"));
				Assert.True(run.WaitFor(() => run.Get<ToolStripStatusLabel>("tslblStatus").Text == "Service Started", 7));
				Assert.True(run.Get<Button>("btStop").Enabled);

				run.Get<Button>("btStop").PerformClick();
				Assert.Equal(1, Run.Registry("service", "Status"));
				Assert.True(run.WaitFor(() => run.Get<ToolStripStatusLabel>("tslblStatus").Text == "Service Stopped", 7));
				Assert.True(run.Get<Button>("btStart").Enabled);
				Assert.Empty(run.Seen);
			}
		}
	}
}
