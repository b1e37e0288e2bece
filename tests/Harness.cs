using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BinUpdater.Tests
{
	/// <summary>
	/// The form as Program runs it, against the registry, the SQL Server stand-in and the SMTP server that test.sh sets up;
	/// each modal window that opens is recorded and answered (closed, unless Answer handles it)
	/// </summary>
	public sealed class Run : IDisposable
	{
		public static readonly string Server = Environment.GetEnvironmentVariable("TEST_SQL_SERVER");
		public static readonly string Login = Environment.GetEnvironmentVariable("TEST_SQL_LOGIN");
		public static readonly string Password = Environment.GetEnvironmentVariable("TEST_SQL_PASSWORD");
		public static readonly string MailDir = Environment.GetEnvironmentVariable("TEST_MAILDIR");
		const string PathsKey = @"Software\Wow6432Node\Dralanix\Paths", ServiceKey = @"SYSTEM\CurrentControlSet\Services\ZalviRia";

		public readonly List<string> Seen = new List<string>();
		public readonly ZalviRia Form;
		readonly Func<Form, bool> answer;
		readonly HashSet<Form> answered = new HashSet<Form>();
		readonly Timer timer = new Timer { Interval = 50 };

		public Run(Func<Form, bool> answer = null)
		{
			//A new process starts with no settings loaded
			foreach (FieldInfo field in typeof(BinUpdate).GetNestedTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.NonPublic)))
			{
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
			this.answer = answer;
			timer.Tick += Answer;
			timer.Start();
			Form = new ZalviRia();
			Form.Show();
			Application.DoEvents();
		}

		void Answer(object sender, EventArgs e)
		{
			foreach (Form window in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && answered.Add(f)).ToList())
			{
				//A dialog shown again is answered again
				window.VisibleChanged += (s, a) => answered.Remove(window);
				FieldInfo text = window.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				Seen.Add(text == null ? window.GetType().Name : window.Text + ": " + text.GetValue(window));
				if (answer == null || !answer(window))
				{
					window.Close();
				}
			}
		}

		public T Get<T>(string name)
		{
			return (T)typeof(ZalviRia).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
		}

		public string Text(string name)
		{
			return Get<Control>(name).Text;
		}

		/// <summary>
		/// Clicks a button on a tab page, as a user does after choosing the tab
		/// </summary>
		public void Click(string tab, string button)
		{
			Get<TabControl>("tbSettings").SelectedTab = Get<TabPage>(tab);
			Application.DoEvents();
			Get<Button>(button).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Pumps the form's messages until the condition holds or the seconds pass
		/// </summary>
		public bool WaitFor(Func<bool> condition, int seconds)
		{
			for (DateTime end = DateTime.Now.AddSeconds(seconds); !condition() && DateTime.Now < end; System.Threading.Thread.Sleep(20))
			{
				Application.DoEvents();
			}
			return condition();
		}

		public void Dispose()
		{
			timer.Dispose();
			Form.Dispose();
		}

		/// <summary>
		/// Sets the registry's connection values, the password in its stored form, and the service: installed in a state, or not
		/// </summary>
		public static void Setup(string server, string login, string password, int? service = 1, string database = "BinUpdater")
		{
			RegistryKey machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
			using (RegistryKey paths = machine.CreateSubKey(PathsKey))
			{
				paths.SetValue("SERVER", server);
				paths.SetValue("LOGIN", login);
				paths.SetValue("PASSWORD", new string(password.Select(c => (char)(c + 114)).ToArray()));
				paths.SetValue("DATABASENAME", database);
			}
			machine.DeleteSubKeyTree(ServiceKey, false);
			if (service != null)
			{
				machine.CreateSubKey(ServiceKey).SetValue("Status", service.Value);
			}
		}

		public static object Registry(string key, string name)
		{
			using (RegistryKey opened = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default).OpenSubKey(key == "service" ? ServiceKey : PathsKey))
			{
				return opened.GetValue(name);
			}
		}

		/// <summary>
		/// Runs SQL in the test database; the first column of each row
		/// </summary>
		public static List<object> Sql(string sql)
		{
			using (SqlConnection con = new SqlConnection("Data Source=tcp:" + Server + ";database=BinUpdater;User Id=" + Login + ";Password=" + Password + ";"))
			using (SqlCommand cmd = new SqlCommand(sql, con))
			{
				con.Open();
				List<object> values = new List<object>();
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						values.Add(reader.GetValue(0));
					}
				}
				return values;
			}
		}

		/// <summary>
		/// A fresh database from the schema, with a complete BinUpdater row, and a registry and service to match
		/// </summary>
		public static void Reset()
		{
			Sql("DROP TABLE IF EXISTS WebService; DROP TABLE IF EXISTS Helix; "
				+ File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql"))
				+ "; UPDATE WebService SET Freq = 300000, ErrorEmail = 'errors@example.com', FromAddress = 'panel@example.com', SenderAccount = 'mailer',"
				+ " SenderPassword = 'secret', SMTPServer = '127.0.0.1', Inbox = '/srv/in', Outbox = '/srv/out', FileName = 'bins.csv', Delimiter = ',',"
				+ " EnableSSL = 0, RowsToSkip = 999999, PurgeTable = 1, Stations2Purge = 'A1,B2', EnableEmailNotifications = 1");
			Setup(Server, Login, Password);
		}
	}
}
