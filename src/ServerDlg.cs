using System;
using System.Windows.Forms;

namespace BinUpdater
{
	/// <summary>
	/// Asks for a blank database setting: 1 the server name, 2 the login and password, 3 the database name
	/// </summary>
	public partial class ServerDlg : Form
	{
		public ServerDlg(int intMode)
		{
			InitializeComponent();

			//Only the login dialog asks for a password
			lblPassword.Visible = txtPassword.Visible = (intMode == 2);

			if (intMode == 1)
			{
				Text = "Database Server";
				lblName.Text = "Server Name:";
			}
			else if (intMode == 2)
			{
				Text = "Database Login";
				lblName.Text = "Login:";
			}
			else
			{
				Text = "Database Name";
				lblName.Text = "Database:";
			}
		}

		/// <summary>
		/// The server name entered (the login in the login dialog)
		/// </summary>
		public string StrServerName
		{
			get { return txtName.Text; }
		}

		/// <summary>
		/// The database name entered
		/// </summary>
		public string StrDatabase
		{
			get { return txtName.Text; }
		}

		/// <summary>
		/// The password entered, in the encrypted form kept in the registry
		/// </summary>
		public string StrPassword
		{
			get
			{
				string encryptValue = string.Empty;

				foreach (char c in txtPassword.Text)
				{
					encryptValue = encryptValue + ((char)(c + 114)).ToString();
				}

				return encryptValue;
			}
		}
	}
}
