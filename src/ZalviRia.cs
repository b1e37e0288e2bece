/*
 * Lets an operator watch and control the Windows service named "ZalviRia" and edit the settings it
 * reads from one WebService table row. The constructor checks the service status and reads the SQL
 * Server details from the registry. When a value is blank it prompts through ServerDlg and writes
 * the answer back. It then builds the connection string, calls BinUpdate.UpdateDatabase and reads
 * the settings row into BinUpdate objects. ZalviRia_Load copies those settings into the tabs and
 * binds the Helix table to the grid. A timer keeps the status label and Start/Stop buttons in line
 * with the service, minimizing swaps the window for a tray icon, and the two Save buttons validate
 * their tab before sending UPDATE statements to the same row.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;

namespace BinUpdater
{
	public partial class ZalviRia : Form
	{
		/// <summary>
		/// Runs before the Load event, so the BinUpdate objects and connection string it fills are
		/// already set when ZalviRia_Load and the save handlers read them from new instances of the
		/// same types. Any exception here is shown in a message box and the form still opens.
		/// </summary>
		public ZalviRia()
		{
			InitializeComponent();

			// Everything below shares one try block. A failure in the service check, such as the
			// service not being installed, therefore also skips the registry and database reads,
			// and the settings are never loaded.
			try
			{
				//Instantiate a ServiceController and refernce the BinUpdater service
				ServiceController ctrl = new ServiceController("ZalviRia");

				//If the ServiceController Status does not equal Running then disable start button
				//else disable stop button
				if (ctrl.Status != ServiceControllerStatus.Running)
				{
					// Any status other than Running counts as stopped here, including StartPending
					// and StopPending, so Start is offered in those states too.
					tslblStatus.Image = BinUpdater.Properties.Resources.dralanix_icon_red;
					tslblStatus.Text = "Service Stopped";

					btStop.Enabled = false;
					btStart.Enabled = true;
				}
				else
				{
					tslblStatus.Image = BinUpdater.Properties.Resources.dralanix_icon_green;
					tslblStatus.Text = "Service Started";

					btStart.Enabled = false;
					btStop.Enabled = true;
				}

				//Instantiate objects
				BinUpdate.ConString objCon = new BinUpdate.ConString();
				BinUpdate.EmailInfo objEmail = new BinUpdate.EmailInfo();
				BinUpdate.FrequencyData objFreq = new BinUpdate.FrequencyData();

				//Values read from the registry
				object Server, Login, Password, DatabaseName;
				// Holds the registry password after decryptAC; only this value goes into the
				// connection string, while the raw Password object is used for the blank check
				// further down.
				string DecryptPwd;

				//Create a new instance of a RegistryKey.  Use the appropriate subkey based on the OS/platform
				while(true)
				{
					//Instantiate a registry Key
					Microsoft.Win32.RegistryKey Viewkey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default);
			
					//Check if the OS is 64bit or 32bit
					int intPlatform = IntPtr.Size;

					//Create a string that will contain the subkey
					string strKey = "";

					//IF OS is !64bit THEN set strKey = with Key for 32bit
					//ELSE set strKey = Key for 64bit
					if (intPlatform == 4)
					{
						// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one. A 64-bit
						// process therefore looks under Wow6432Node for the same values a 32-bit
						// process reads directly.
						strKey = @"Software\Dralanix\Paths";
					}
					else
					{
						// The same two-way choice is repeated inside each dialog branch below, so
						// a change to the key path has to be made in all four places.
						strKey = @"Software\Wow6432Node\Dralanix\Paths";
					}

					//Instantiate a new RegistryKey object
					Microsoft.Win32.RegistryKey rkey;

					//Create a new instance of a RegistryKey using the AC subkey appropriate for the OS/Platform
					rkey = Viewkey.OpenSubKey(strKey);

					//Pull the value from the sub keys and package the values inside an object
					Server = rkey.GetValue("SERVER");
					Login = rkey.GetValue("LOGIN");
					Password = rkey.GetValue("PASSWORD");
					DatabaseName = rkey.GetValue("DATABASENAME");
					// RegistryKey.GetValue returns null for a missing value name. The (string)
					// casts below then compare null with "" as unequal, so only values that exist
					// and are empty open a dialog.
					rkey.Close();

					//Call the decryption function to decrypt the password string
					DecryptPwd = decryptAC(Password.ToString());

					// Each blank check shows ServerDlg in a numbered mode: 1 for the server, 2 for
					// login and password, 3 for the database name. On OK the answer is written to
					// the registry and the loop re-reads every value; on Cancel the loop ends and
					// the blank value is used as it stands.
					if ((string)Server == "")
					{
						MessageBox.Show("Server name is blank! Please enter server name.");

						//Instantiate the login dialog form
						ServerDlg objDlg = new ServerDlg(1);

						//If the ServerDlg is displayed & closed by clicking OK
						if (objDlg.ShowDialog() == DialogResult.OK)
						{
							//Instantiate a new RegistryKey
							Microsoft.Win32.RegistryKey MachineKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default);

							//Create a string that will contain the subkey
							string strSubKey = "";

							//IF OS is !64bit THEN set strKey = with Key for 32bit
							//ELSE set strKey = Key for 64bit
							if (intPlatform == 4)
							{
								strSubKey = @"Software\Dralanix\Paths";
							}
							else
							{
								strSubKey = @"Software\Wow6432Node\Dralanix\Paths";
							}

							//Set the value of the stations server the user entered
							string strSvr = objDlg.StrServerName;


							//Set the ConnectionString for the socket connection to the Dralanix DB
							BinUpdate.ConString objCS = new BinUpdate.ConString();

							//Instantiate a new RegistryKey & open the subkey containing the sensors server
							Microsoft.Win32.RegistryKey setKey = MachineKey.OpenSubKey(@strSubKey, true);

							//Update the sensors server in the registry
							setKey.SetValue("SERVER", strSvr);
							// The continue below makes the next pass read the new SERVER value and
							// recompute DecryptPwd, so the checks always run against what is
							// actually stored.
							setKey.Close();

							//Update the sensors server in the ConnectionString
							objCS.StrServer = strSvr;

							//Read the registry values again
							continue;
						}
						else
						{
							// Cancelling leaves Server as "", and that empty name goes into the
							// connection string built after the loop.
							break;
						}
					}

					//If user login or password are blank
					if ((string)Login == "" || (string)Password == "")
					{
						// The blank test uses the raw registry Password, before decryption, so any
						// stored text counts as filled in.
						MessageBox.Show("Login credentials are blank! Please enter database credentials.");

						//Instantiate the login dialog form
						ServerDlg objDlg = new ServerDlg(2);

						//If the ServerDlg is displayed & closed by clicking OK
						if (objDlg.ShowDialog() == DialogResult.OK)
						{
							//Instantiate a new RegistryKey
							Microsoft.Win32.RegistryKey MachineKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default);

							//Create a string that will contain the subkey
							string strSubKey = "";

							//IF OS is !64bit THEN set strKey = with Key for 32bit
							//ELSE set strKey = Key for 64bit
							if (intPlatform == 4)
							{
								strSubKey = @"Software\Dralanix\Paths";
							}
							else
							{
								strSubKey = @"Software\Wow6432Node\Dralanix\Paths";
							}
							
							//Set the values of the login name and password that the user entered
							string strLogin = objDlg.StrServerName;
							// In mode 2 the dialog's StrServerName property holds the login name,
							// and StrPassword holds the password that is written to the PASSWORD
							// value.
							string strPassword = objDlg.StrPassword;

							//Set the ConnectionString for the socket connection to the Dralanix DB
							BinUpdate.ConString objCS = new BinUpdate.ConString();

							//Instantiate a new RegistryKey & open the subkey containing the BinUpdater login
							Microsoft.Win32.RegistryKey setKey = MachineKey.OpenSubKey(@strSubKey, true);

							//Update the BinUpdaters login name and password in the registry
							setKey.SetValue("LOGIN", strLogin);
							setKey.SetValue("PASSWORD", strPassword);
							setKey.Close();

							objCS.StrUser = strLogin;
							objCS.StrPassword = strPassword;

							//Read the registry values again
							continue;
						}
						else
						{
							break;
						}
					}

					//If database name is blank
					if ((string)DatabaseName == "")
					{
						MessageBox.Show("Database name is blank! Please enter database name.");

						//Instantiate the login dialog form
						ServerDlg objDlg = new ServerDlg(3);

						//If the ServerDlg is displayed & closed by clicking OK
						if (objDlg.ShowDialog() == DialogResult.OK)
						{
							//Instantiate a new RegistryKey
							Microsoft.Win32.RegistryKey MachineKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default);

							//Create a string that will contain the subkey
							string strSubKey = "";

							//IF OS is !64bit THEN set strKey = with Key for 32bit
							//ELSE set strKey = Key for 64bit
							if (intPlatform == 4)
							{
								strSubKey = @"Software\Dralanix\Paths";
							}
							else
							{
								strSubKey = @"Software\Wow6432Node\Dralanix\Paths";
							}

							//Set the value of the database name that the user entered
							string strDatabase = objDlg.StrDatabase;
							
							//Set the ConnectionString for the socket connection to the Dralanix DB
							BinUpdate.ConString objCS = new BinUpdate.ConString();

							//Instantiate a new RegistryKey & open the subkey containing the BinUpdater login
							Microsoft.Win32.RegistryKey setKey = MachineKey.OpenSubKey(@strSubKey, true);

							//Update the BinUpdaters database name in the registry
							setKey.SetValue("DATABASENAME", strDatabase);
							setKey.Close();

							// This branch has no continue, but after it control reaches the end of
							// the while body, so the loop still repeats and re-reads the registry.
							objCS.StrDatabase = strDatabase;
						}
						else
						{
							// Cancelling leaves DatabaseName blank. The else below is the only
							// normal exit, and it is reached only when all three checks pass on
							// the same pass.
							break;
						}
					}
					else
					{
						//Break out of the while loop if all checks passed
						break;
					}
				}

				//Load the strings with data from the registry
				objCon.StrServer = (string)Server;
				// The casts rely on the registry values being strings; a value of another registry
				// type would throw here and be reported by the generic catch.
				objCon.StrDatabase = (string)DatabaseName;
				objCon.StrUser = (string)Login;
				objCon.StrPassword = DecryptPwd;

				//Build the connection string using the values above
				objCon.ConnString = "Data Source=tcp:" + objCon.StrServer + ";database=" + objCon.StrDatabase + ";User Id=" + objCon.StrUser + ";Password=" + objCon.StrPassword + ";";

				//Call UpdateDatabase() to see if any updates to the webservice table are needed
				BinUpdate.UpdateDatabase();

				//Create a SqlConnection object and open the connection
				using SqlConnection con = new SqlConnection(objCon.ConnString);

				//Create a SqlCommand object 
				SqlCommand cmd = new SqlCommand("SELECT ISNULL(Freq,0),ISNULL(ErrorEmail,''),ISNULL(FromAddress,''),ISNULL(SenderAccount,''),ISNULL(SenderPassword,''),ISNULL(SMTPServer,''),ISNULL(Inbox,''),ISNULL(Outbox,''),ISNULL(FileName,''),ISNULL(Delimiter,''),ISNULL(EnableSSL,''),ISNULL(RowsToSkip,-1), PurgeTable, ISNULL(Stations2Purge, ''), EnableEmailNotifications FROM WebService WHERE Webservice = 'BinUpdater'", con);

				//Open the connection
				con.Open();

				//Store the query results in a SqlDataReader object
				SqlDataReader sdrOptions = cmd.ExecuteReader();

				//If the SqlDataReader object HasRows THEN Get/Set the Email and Service Option values from the table
				if (sdrOptions.HasRows)
				{
					// If several rows match 'BinUpdater', each Read overwrites the objects and the
					// last row wins. With no row, the objects keep whatever values they had
					// before.
					while (sdrOptions.Read())
					{
						// Ordinals follow the SELECT list, so adding or reordering a column in the
						// query means renumbering these reads. ISNULL turns a NULL Freq into 0 and
						// NULL text columns into "".
						objFreq.IntFreq = sdrOptions.GetInt32(0);
						objEmail.ErrorEmail = sdrOptions.GetString(1);
						objEmail.FromAddress = sdrOptions.GetString(2);
						objEmail.SenderAccount = sdrOptions.GetString(3);
						objEmail.SenderPassword = sdrOptions.GetString(4);
						objEmail.SMTPServer = sdrOptions.GetString(5);
						objFreq.StrInbox = sdrOptions.GetString(6);
						objFreq.StrOutbox = sdrOptions.GetString(7);
						objFreq.StrFileName = sdrOptions.GetString(8);
						objFreq.StrDelimiter = sdrOptions.GetString(9);
						// A NULL EnableSSL falls back to '' through ISNULL, which takes the bit
						// column's type, so it reads as false.
						objEmail.EnableSSL = sdrOptions.GetBoolean(10);
						// A NULL RowsToSkip comes back as -1 through ISNULL. ZalviRia_Load shows
						// that value as a number rather than as a blank box.
						objFreq.IntRowsToSkip = sdrOptions.GetInt32(11);
						objFreq.PurgeTable = sdrOptions.GetBoolean(12);
						objFreq.Stations2Purge = sdrOptions.GetString(13);
						objEmail.EnableEmails = sdrOptions.GetBoolean(14);
					}
				}

				//Close the SqlDataReader object
				sdrOptions.Close();

				//Close the connection
				con.Close();
			}
			//Catch InvalidOperationException IF the service is not installed
			catch (InvalidOperationException e)
			{
				// Only this exact inner message text gets the friendly install message; any other
				// InvalidOperationException, including one without an inner exception, shows its
				// full text.
				if (e.InnerException != null && e.InnerException.Message == "The specified service does not exist as an installed service")
				{
					MessageBox.Show("The BinUpdater Service has not been installed! Please install and then try to run this application!", "Service Installation Error", MessageBoxButtons.OK);
				}
				else
				{
					MessageBox.Show(e.ToString(), "Unhandled Error");
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString(), "Unhandled Error");
			}
		}




		/// <summary>
		/// Decrypts the database password read from the registry.
		/// </summary>
		private string decryptAC(string strValue)
		{
			// Subtracts 114 from each UTF-16 code unit. For example, a character with code 163
			// becomes 49, which is '1'. An empty input returns an empty string, and codes below
			// 114 wrap around in the unchecked char cast, so code 10 gives 65432.
			string decryptValue = string.Empty;

			foreach (char c in strValue)
			{
				decryptValue = decryptValue + ((char)(c - 114)).ToString();
			}

			return decryptValue;
		}


		/// <summary>
		/// Starts the BinUpdater service
		/// </summary>
		private void btStart_Click(object sender, EventArgs e)
		{
			// The button is disabled before Start is called so it cannot be clicked twice.
			// tmrCheckService sets both buttons again on its next tick, which also re-enables
			// Start if the call threw.
			try
			{
				//Disable the Start button
				btStart.Enabled = false;

				//Reference the BinUpdater service
				ServiceController ctrl = new ServiceController("ZalviRia");

				//Start the BinUpdater service
				ctrl.Start();
			}
			catch (InvalidOperationException)
			{
				// ServiceController.Start throws InvalidOperationException when the service cannot
				// be found or started; only that type is caught here.
				MessageBox.Show("The service cannot be started. Please make sure the service is installed properly.", "Service Initialization Error");
			}
		}


		/// <summary>
		/// Stops the BinUpdater service
		/// </summary>
		private void btStop_Click(object sender, EventArgs e)
		{
			// Mirrors btStart_Click. Stop is re-enabled by the timer if the service is still
			// running on the next tick.
			try
			{
				//Disable the Stop button
				btStop.Enabled = false;

				//Reference the BinUpdater service
				ServiceController ctrl = new ServiceController("ZalviRia");

				//Stops the BinUpdater service
				ctrl.Stop();
			}
			catch (InvalidOperationException)
			{
				MessageBox.Show("The service cannot be stopped. Please make sure the service is installed properly.", "Service Initialization Error");
			}
		}


		/// <summary>
		/// Populates the controls on the form
		/// </summary>
		private void ZalviRia_Load(object sender, EventArgs e)
		{
			//Hides the taskbar icon
			DralanixServiceControl.Visible = false;

			// The designer makes the tray icon visible at startup; hiding it here means it only
			// appears while the form is minimized.
			try
			{

				//Instantiate the objects
				BinUpdate.EmailInfo objEmail = new BinUpdate.EmailInfo();
				BinUpdate.FrequencyData objFreq = new BinUpdate.FrequencyData();

				//IF any of the settings are empty THEN ask the user to enter them
				if (objEmail.ErrorEmail == "" || objEmail.FromAddress == ""
						   || objEmail.SenderAccount == "" || objEmail.SenderPassword == "" || objEmail.SMTPServer == "" ||
						   objFreq.IntFreq == 0 || objFreq.StrDelimiter == "" || objFreq.StrFileName == ""
						   || objFreq.StrInbox == "" || objFreq.StrOutbox == "")
				{
					//Display a message box error
					MessageBox.Show("Please enter all the necessary information!", "System Error!");

					//Load the controls with the stored settings
					txtInterval.Text = Convert.ToString(objFreq.IntFreq / 60000);
					// This branch loads the same fields as the else branch. The one difference is
					// that RowsToSkip is shown unchanged, so a stored 999999 or -1 appears as a
					// number.
					txtInbox.Text = objFreq.StrInbox;
					txtOutbox.Text = objFreq.StrOutbox;
					txtDelimiter.Text = objFreq.StrDelimiter;
					txtRows2Skip.Text = objFreq.IntRowsToSkip.ToString();
					txtFileName.Text = objFreq.StrFileName;
					txtEmail.Text = objEmail.ErrorEmail;
					txtSMTP.Text = objEmail.SMTPServer;
					txtAccount.Text = objEmail.SenderAccount;
					txtPassword.Text = objEmail.SenderPassword;
					txtFrom.Text = objEmail.FromAddress;
					chkSSL.Checked = objEmail.EnableSSL;
					checkBox1.Checked = objFreq.PurgeTable;
					txtPurgeStations.Text = objFreq.Stations2Purge;
					chkEmailYes.Checked = objEmail.EnableEmails;
				}
				else
				{
					//Load the controls with the stored settings
					txtInterval.Text = Convert.ToString(objFreq.IntFreq / 60000);
					// IntFreq is stored in milliseconds and is divided by 60000 with integer
					// division above, so 300000 shows as 5 and 90000 shows as 1.
					txtInbox.Text = objFreq.StrInbox;
					txtOutbox.Text = objFreq.StrOutbox;
					txtDelimiter.Text = objFreq.StrDelimiter;

					// 999999 is the value btSaveService_Click stores for a blank box, so it is
					// turned back into an empty box here and the round trip keeps the field blank.
					if (objFreq.IntRowsToSkip == 999999)
					{
						txtRows2Skip.Text = "";
					}
					else
					{
						txtRows2Skip.Text = objFreq.IntRowsToSkip.ToString();
					}
					txtFileName.Text = objFreq.StrFileName;
					txtEmail.Text = objEmail.ErrorEmail;
					txtSMTP.Text = objEmail.SMTPServer;
					txtAccount.Text = objEmail.SenderAccount;
					txtPassword.Text = objEmail.SenderPassword;
					txtFrom.Text = objEmail.FromAddress;
					chkSSL.Checked = objEmail.EnableSSL;
					checkBox1.Checked = objFreq.PurgeTable;
					txtPurgeStations.Text = objFreq.Stations2Purge;
					chkEmailYes.Checked = objEmail.EnableEmails;
				}

				//Instantiate a new database connection
				BinUpdate.ConString objCon = new BinUpdate.ConString();

				//Create a SQLDataAdapter object & load it with the select statement & connection string
				string selectSQL = "SELECT MyNo As Helix, Description, MyCount AS Count FROM Helix";
				// The aliases Helix and Count become the grid's column headers. The connection
				// string comes from a new ConString set up during construction.
				SqlDataAdapter da = new SqlDataAdapter(selectSQL, objCon.ConnString);

				//Create a SqlCommandBuilder object & load it with the SqlDataAdapter resulsts
				SqlCommandBuilder CB = new SqlCommandBuilder(da);

				//Create a table and fill it with the Helix data
				System.Data.DataTable objDT = new System.Data.DataTable();
				// DataAdapter.Fill opens and closes the connection by itself, so no explicit Open
				// is needed before this call.
				da.Fill(objDT);

				//Create a Binding Source object that is bound to the viewing agent
				BindingSource objBS = new BindingSource();

				//Set the DataSource property of the Binding Source to the table dataset
				objBS.DataSource = objDT;

				//Set the DataSource property of the Viewing Agent to the binding source object
				dgvHelix.DataSource = objBS;
			}
			catch (Exception e1)
			{
				//Instantiate a new objEmail object
				BinUpdate.EmailInfo objEmailInfo = new BinUpdate.EmailInfo();

				//If email info is NOT null THEN email error log
				if (objEmailInfo.FromAddress != null)
				{
					// The error goes out through BinUpdate.SendMail with the service name as the
					// first argument; a message box is used only when FromAddress is null.
					BinUpdate.SendMail("ZalviRia", e1.ToString());
				}
				else
				{
					//Display messagebox with error
					MessageBox.Show(e1.ToString());
				}
			}
		}





		/// <summary>
		/// When form is resized
		/// </summary>
		private void ZalviRia_Resize(object sender, EventArgs e)
		{
			//Mono raises Resize while Show() brings back the minimized window: the tray icon is still shown then
			if (FormWindowState.Minimized == this.WindowState && !DralanixServiceControl.Visible)
			{
				//Un-Hides the taskbar icon
				DralanixServiceControl.Visible = true;

				//Build the service controller
				ServiceController ctrl = new ServiceController("ZalviRia");

				//Depending on the status of the service set the taskbar icon
				if (ctrl.Status == ServiceControllerStatus.Running)
				{
					// The icon shows the service status only at the moment of minimizing. The
					// timer updates the status label and buttons, not this tray icon.
					DralanixServiceControl.Icon = BinUpdater.Properties.Resources.dralanix_svc_green;
				}
				else
				{
					DralanixServiceControl.Icon = BinUpdater.Properties.Resources.dralanix_svc_red;
				}

				//Hide the form
				this.Hide();
			}
		}


		/// <summary>
		/// Every custom amount of times the timer fires it governs the behavior of service control
		/// </summary>
		private void tmrCheckService_Tick(object sender, EventArgs e)
		{
			//Instantiate a ServiceController object and load it with the service name
			ServiceController ctrl = new ServiceController("ZalviRia");

			//If the service is Running THEN enable the stop button
			//ELSE enable the start button
			if (ctrl.Status == ServiceControllerStatus.Running)
			{
				// Runs every 5000 ms, an interval set in the designer, and keeps ticking while the
				// form is hidden in the tray.
				tslblStatus.Image = BinUpdater.Properties.Resources.dralanix_icon_green;
				tslblStatus.Text = "Service Started";

				btStart.Enabled = false;
				btStop.Enabled = true;
			}
			else
			{
				// Every status other than Running lands here. Right after Start is clicked, during
				// StartPending, the Start button is therefore enabled again until the service
				// reports Running.
				tslblStatus.Image = BinUpdater.Properties.Resources.dralanix_icon_red;
				tslblStatus.Text = "Service Stopped";

				btStop.Enabled = false;
				btStart.Enabled = true;
			}
		}
		
		/// <summary>
		/// Unlike the tray Exit item, this does not touch the tray icon; while the form is shown
		/// the icon is already hidden by Load or by a restore.
		/// </summary>
		private void btClose_Click(object sender, EventArgs e)
		{
			//Closes the form
			this.Close();
		}


		/// <summary>
		/// Open the folder browser dialog and allow the user to select a inbox location
		/// </summary>
		private void btFolderIn_Click(object sender, EventArgs e)
		{
			//Show the folder browser dialog
			DialogResult result = fbdOutbox.ShowDialog();

			//If the users clicks ok THEN Set txtInbox
			if (result == DialogResult.OK)
			{
				// Both folder buttons share fbdOutbox, so the dialog opens at whichever path was
				// last picked for either the inbox or the outbox.
				txtInbox.Text = fbdOutbox.SelectedPath;
			}
		}


		/// <summary>
		/// Open the folder browser dialog and allow the user to select a outbox location
		/// </summary>
		private void btFolder_Click(object sender, EventArgs e)
		{
			//Show the folder browser dialog
			DialogResult result = fbdOutbox.ShowDialog();

			//If the users clicks ok THEN Set txtOutbox
			if (result == DialogResult.OK)
			{
				txtOutbox.Text = fbdOutbox.SelectedPath;
			}
		}


		/// <summary>
		/// Writes the service options to the database
		/// </summary>
		private void btSaveService_Click(object sender, EventArgs e)
		{
			//Create a connection string object
			BinUpdate.ConString objCon = new BinUpdate.ConString();

			//Bool to validate textboxes
			bool ValidInt = txtInterval_Validated(this, e);
			// The interval result is passed in so the rows check clears the ErrorProvider only
			// when the interval also passed; otherwise its Clear would wipe the interval's error
			// icon. Both validators always run, so each box gets its own icon.
			bool ValidNo = txtRows2Skip_Validated(this, e, ValidInt);

			// If either check fails, nothing is written and only the error icons show what to
			// correct.
			if (ValidInt && ValidNo)
			{
				//Create a SqlConnection object and load it with the connection string
				using SqlConnection objCon1 = new SqlConnection(objCon.ConnString);

				//Convert the interval the user has entered to milliseconds
				int intTimeInterval = (Convert.ToInt32(txtInterval.Text) * 60000);

				//Open the connection
				objCon1.Open();

				//Create a SqlCommand object and fill it with the SQL statement and connection
				string sql = "UPDATE webservice SET Freq = " + intTimeInterval.ToString() + ", Outbox = @Outbox, Inbox = @Inbox, Delimiter = @Delimiter, Filename = @FileName, RowsToSkip = @RowsToSkip, PurgeTable = " + Convert.ToInt32(checkBox1.Checked) + ", Stations2Purge = @Stations2Purge WHERE webservice = 'BinUpdater'";
				// Freq and PurgeTable are inserted as numbers, while the text fields go in as
				// parameters. Five minutes becomes "Freq = 300000", and a checked Purge box
				// becomes "PurgeTable = 1".
				SqlCommand cmd = new SqlCommand(sql, objCon1);
				cmd.Parameters.AddWithValue("@Outbox", txtOutbox.Text);
				cmd.Parameters.AddWithValue("@Inbox", txtInbox.Text);
				cmd.Parameters.AddWithValue("@Delimiter", txtDelimiter.Text);
				cmd.Parameters.AddWithValue("@FileName", txtFileName.Text);
				// A blank box is stored as 999999, which ZalviRia_Load turns back into a blank
				// box. Any other text has already passed int.TryParse in txtRows2Skip_Validated,
				// so Convert.ToInt32 cannot fail here.
				cmd.Parameters.AddWithValue("@RowsToSkip", txtRows2Skip.Text == "" ? 999999 : Convert.ToInt32(txtRows2Skip.Text));
				cmd.Parameters.AddWithValue("@Stations2Purge", txtPurgeStations.Text);

				//Execute the SQL statemnet above
				cmd.ExecuteNonQuery();

				//Close the connection
				objCon1.Close();

				//Display this message box
				MessageBox.Show("Your changes have been saved.", "Service Options", MessageBoxButtons.OK);
			}
		}


		/// <summary>
		/// Writes the email data to the database
		/// </summary>
		private void btSaveEmail_Click(object sender, EventArgs e)
		{
			//Email object
			BinUpdate.EmailInfo objEmail = new BinUpdate.EmailInfo();

			// The branch runs if the box is checked now or the stored setting is on. Unchecking
			// the box therefore still validates and saves the addresses when notifications were
			// enabled before.
			if (chkEmailYes.Checked || objEmail.EnableEmails)
			{
				//Create a connection string object
				BinUpdate.ConString objCon = new BinUpdate.ConString();

				//Call textbox validation for the email addresses
				bool ValidEmail = txtEmail_Validated(this, e);

				//If email address is valid THEN Save the changes to the database
				if (ValidEmail)
				{
					//Create a SqlConnection object and fill it with the SQL statement and connection
					using SqlConnection objCon2 = new SqlConnection(objCon.ConnString);
					// ErrorEmail is saved on its own connection as soon as it validates, even if
					// the From address then fails, so a single Save can store only part of the
					// changes.
					objCon2.Open();

					//Create SqlCommand object for updating the ErrorEmail column
					string sql2 = "UPDATE webservice SET ErrorEmail = @ErrorEmail WHERE webservice = 'BinUpdater'";
					SqlCommand cmd2 = new SqlCommand(sql2, objCon2);
					cmd2.Parameters.AddWithValue("@ErrorEmail", txtEmail.Text);

					//Execute the SQL statemnet above
					cmd2.ExecuteNonQuery();


					//Close the connection
					objCon2.Close();
				}

				//Call textbox validation for the email addresses
				bool ValidEmailFrom = txtFrom_Validated(this, e, ValidEmail);

				//If from email address is valid THEN Save the changes to the database
				if (ValidEmailFrom)
				{
					//Create a SqlConnection object and fill it with the SQL statement and connection
					using SqlConnection objCon2 = new SqlConnection(objCon.ConnString);
					// FromAddress is saved in the same independent way. ValidEmail is passed to
					// txtFrom_Validated so a valid From address does not clear the error icon
					// still shown on txtEmail.
					objCon2.Open();

					//Create SqlCommand object for updating the FromAddress column
					string sql2 = "UPDATE webservice SET FromAddress = @FromAddress WHERE webservice = 'BinUpdater'";
					SqlCommand cmd2 = new SqlCommand(sql2, objCon2);
					cmd2.Parameters.AddWithValue("@FromAddress", txtFrom.Text);

					//Execute the SQL statemnet above
					cmd2.ExecuteNonQuery();


					//Close the connection
					objCon2.Close();
				}

				//If To and From email addresses are valid THEN Save the changes to the database
				if (ValidEmail == true && ValidEmailFrom == true)
				{
					//Create a SqlConnection object and fill it with the SQL statement and connection
					using SqlConnection objCon3 = new SqlConnection(objCon.ConnString);
					objCon3.Open();
					// SSL and the notification flag are written as quoted '1' or '0', which SQL
					// Server converts to the bit value that the constructor later reads with
					// GetBoolean.
					int CheckSSL;

					if (chkSSL.Checked)
					{
						CheckSSL = 1;
					}
					else
					{
						CheckSSL = 0;
					}


					//Create SqlCommand object for updating all email columns
					string sql3 = "UPDATE webservice SET SMTPServer = @SMTPServer, SenderAccount = @SenderAccount, SenderPassword = @SenderPassword, EnableSSL = '" + CheckSSL + "', EnableEmailNotifications = '" + Convert.ToInt32(chkEmailYes.Checked) + "'  WHERE webservice = 'BinUpdater'";
					// The remaining email columns and the confirmation message come only after
					// both addresses pass; a single valid address is saved with no message.
					SqlCommand cmd3 = new SqlCommand(sql3, objCon3);
					cmd3.Parameters.AddWithValue("@SMTPServer", txtSMTP.Text);
					cmd3.Parameters.AddWithValue("@SenderAccount", txtAccount.Text);
					cmd3.Parameters.AddWithValue("@SenderPassword", txtPassword.Text);

					//Execute the SQL statemnet above
					cmd3.ExecuteNonQuery();

					//Close the connection
					objCon3.Close();

					//Display this message box
					MessageBox.Show("Your changes have been saved.", "Email Options", MessageBoxButtons.OK);
				}
			}
			else if (txtAccount.Text == "" && !chkEmailYes.Checked)
			{
				//Create a connection string object
				BinUpdate.ConString objCon = new BinUpdate.ConString();
				//Create a SqlConnection object and fill it with the SQL statement and connection
				using SqlConnection objCon3 = new SqlConnection(objCon.ConnString);
				// Reached only when notifications are off both on screen and in storage and the
				// account box is empty; every email column is then blanked. With notifications off
				// but an account entered, the final else saves nothing and only clears the error
				// icons.
				objCon3.Open();
				
				//Create SqlCommand object for updating all email columns
				string sql3 = "UPDATE webservice SET FromAddress = '', ErrorEmail = '', SMTPServer = '', SenderAccount = '', SenderPassword = '', EnableSSL = '', EnableEmailNotifications = ''  WHERE webservice = 'BinUpdater'";
				SqlCommand cmd3 = new SqlCommand(sql3, objCon3);

				//Execute the SQL statemnet above
				cmd3.ExecuteNonQuery();

				//Close the connection
				objCon3.Close();

				//Display this message box
				MessageBox.Show("Your changes have been saved.", "Email Options", MessageBoxButtons.OK);
			}
			else
				errorProvider1.Clear();
		}

		/// <summary>
		/// Validates the ErrorEmail textbox
		/// </summary>
		private bool txtEmail_Validated(object sender, EventArgs e)
		{
			//IF the txtEmail contains data THEN validate the entry
			bool valid = txtEmailValid(txtEmail.Text);

			if (!valid)
			{
				// SetError marks just this box, while the Clear in the else branch removes the
				// icons from every control, including the From box.
				this.errorProvider1.SetError(txtEmail, "Email address must be in this format: xxxx@xxxx.com");
				return false;
			}
			else
			{
				//Clear error message
				this.errorProvider1.Clear();

				//Return true
				return true;
			}
		}


		/// <summary>
		/// Validates the FromAddress textbox
		/// </summary>
		private bool txtFrom_Validated(object sender, EventArgs e, bool ValidEmail)
		{
			//IF the txtEmail contains data THEN validete the entry
			bool valid = txtEmailValid(txtFrom.Text);

			if (!valid)
			{
				// On failure only the From box is marked; an icon already set on txtEmail stays in
				// place.
				this.errorProvider1.SetError(txtFrom, "Email address must be in this format: xxxx@xxxx.com");
				return false;
			}
			else
			{
				//Clear error message
				if (valid && ValidEmail)
				{
					this.errorProvider1.Clear();

					//Return true
					return true;
				}
				else
				{
					// Returns true without clearing when the error address failed, so txtEmail's
					// icon stays visible.
					return true;
				}
			}
		}


		/// <summary>
		/// Validates the interval textbox
		/// </summary>
		private bool txtInterval_Validated(object sender, EventArgs e)
		{
			//IF the txtInterval contains data THEN validate the entry; in milliseconds it must fit an int
			bool valid = IsNaturalNumber(txtInterval.Text) && int.TryParse(txtInterval.Text, out int intMinutes) && intMinutes <= int.MaxValue / 60000;

			if (!valid)
			{
				// 35791 is int.MaxValue / 60000 rounded down. 35791 minutes is 2147460000 ms and
				// still fits in an int, while 35792 would give 2147520000, which is above
				// 2147483647.
				this.errorProvider1.SetError(txtInterval, "Interval must be a positive, integer value greater than 0 and no more than 35791.");
				return false;
			}
			else
			{
				//Clear error message
				this.errorProvider1.Clear();

				//Return true
				return true;
			}
		}

		/// <summary>
		/// Validates the rows to skip interval
		/// </summary>
		private bool txtRows2Skip_Validated(object sender, EventArgs e, bool blValInt)
		{
			//IF the IntRowsToSkip contains data THEN Validate the entry
			bool valid = IsWholeNumber(txtRows2Skip.Text) && (txtRows2Skip.Text == "" || int.TryParse(txtRows2Skip.Text, out _));

			if (!valid)
			{
				// An empty box passes, because IsWholeNumber("") is true and the "" case skips the
				// parse. "-3" and "4.5" fail on a non-digit, and "99999999999" fails int.TryParse.
				this.errorProvider1.SetError(txtRows2Skip, "Rows to skip must be a positive, integer value.");
				return false;
			}
			else
			{
				//Clear error message
				if (valid && blValInt)
				{
					this.errorProvider1.Clear();

					//Return true
					return true;
				}
				else
				{
					// Returns true without clearing when the interval failed, so the interval's
					// icon stays visible.
					return true; 
				}
			}
		}


		/// <summary>
		/// Validates Email Address
		/// </summary>
		private bool txtEmailValid(string ValidateEmail)
		{
			//Construct a regular expression (regex) object with a pattern
			string strRegex = @"^[^@]+@([-\w]+\.)+[A-Za-z]{2,4}$";

			//Instatntiate a regex object with the string pattern
			System.Text.RegularExpressions.Regex MyRegex = new System.Text.RegularExpressions.Regex(strRegex);

			//If the regex object is matched with the textbox text THEN return TRUE
			if (MyRegex.IsMatch(ValidateEmail))
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// Determines if numeric values contain positive Integers.
		/// IntegerValidationString parameter must contain a string.  Example: 8 or 8.5.
		/// Returns True on Success and False on Failure.
		/// </summary>
		public bool IsNaturalNumber(String strNumber)
		{
			//Construct a regular expression (regex) object with a pattern
			System.Text.RegularExpressions.Regex NonNumberRegex = new System.Text.RegularExpressions.Regex("[^0-9]");
			// This pattern is unanchored, so it only needs one non-zero digit somewhere. Together
			// with the non-digit check, "007" passes, while "0", "000" and "" fail.
			System.Text.RegularExpressions.Regex NaturalNumberRegex = new System.Text.RegularExpressions.Regex("0*[1-9][0-9]*");

			//return true if the string read matches the natural number pattern
			return !NonNumberRegex.IsMatch(strNumber) &&
			NaturalNumberRegex.IsMatch(strNumber);
		}

		/// <summary>
		/// Determines if numeric values contain positive Integers.
		/// IntegerValidationString parameter must contain a string.  Example: 8 or 8.5.
		/// Returns True on Success and False on Failure.
		/// </summary>
		public bool IsWholeNumber(String strNumber)
		{
			//Construct a regular expression (regex) object with a pattern
			System.Text.RegularExpressions.Regex WholeNumberRegex = new System.Text.RegularExpressions.Regex("[^0-9]");

			//return true if the string read matches the natural number pattern
			return !WholeNumberRegex.IsMatch(strNumber);
		}

		private void DralanixServiceControl_DoubleClick(object sender, EventArgs e)
		{
			// Setting WindowState to Normal raises Resize, but the Minimized check there fails, so
			// the form stays shown and the tray icon stays hidden.
			this.Show();
			DralanixServiceControl.Visible = false;
			WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// Repeats the double-click steps in the same order; changing one handler means changing
		/// the other as well.
		/// </summary>
		private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Show();
			DralanixServiceControl.Visible = false;
			WindowState = FormWindowState.Normal;
		}

		private void closeApplicationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Hide the tray icon first, else Mono keeps the program alive until its finalizer runs
			DralanixServiceControl.Visible = false;
			Close();
		}
	}
}
