using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Net.Mail;

namespace BinUpdater
{
	/// <summary>
	/// The BinUpdater service's settings, shared by every instance, and the work done on them
	/// </summary>
	public class BinUpdate
	{
		/// <summary>
		/// The connection to the Dralanix database
		/// </summary>
		public class ConString
		{
			private static string strServer, strDatabase, strUser, strPassword, strConnString;

			public string StrServer { get { return strServer; } set { strServer = value; } }
			public string StrDatabase { get { return strDatabase; } set { strDatabase = value; } }
			public string StrUser { get { return strUser; } set { strUser = value; } }
			public string StrPassword { get { return strPassword; } set { strPassword = value; } }
			public string ConnString { get { return strConnString; } set { strConnString = value; } }
		}

		/// <summary>
		/// The email options
		/// </summary>
		public class EmailInfo
		{
			private static string strErrorEmail, strFromAddress, strSenderAccount, strSenderPassword, strSMTPServer;
			private static bool blEnableSSL, blEnableEmails;

			public string ErrorEmail { get { return strErrorEmail; } set { strErrorEmail = value; } }
			public string FromAddress { get { return strFromAddress; } set { strFromAddress = value; } }
			public string SenderAccount { get { return strSenderAccount; } set { strSenderAccount = value; } }
			public string SenderPassword { get { return strSenderPassword; } set { strSenderPassword = value; } }
			public string SMTPServer { get { return strSMTPServer; } set { strSMTPServer = value; } }
			public bool EnableSSL { get { return blEnableSSL; } set { blEnableSSL = value; } }
			public bool EnableEmails { get { return blEnableEmails; } set { blEnableEmails = value; } }
		}

		/// <summary>
		/// The service options
		/// </summary>
		public class FrequencyData
		{
			private static int intFreq, intRowsToSkip;
			private static string strInbox, strOutbox, strFileName, strDelimiter, strStations2Purge;
			private static bool blPurgeTable;

			public int IntFreq { get { return intFreq; } set { intFreq = value; } }
			public string StrInbox { get { return strInbox; } set { strInbox = value; } }
			public string StrOutbox { get { return strOutbox; } set { strOutbox = value; } }
			public string StrFileName { get { return strFileName; } set { strFileName = value; } }
			public string StrDelimiter { get { return strDelimiter; } set { strDelimiter = value; } }
			public int IntRowsToSkip { get { return intRowsToSkip; } set { intRowsToSkip = value; } }
			public bool PurgeTable { get { return blPurgeTable; } set { blPurgeTable = value; } }
			public string Stations2Purge { get { return strStations2Purge; } set { strStations2Purge = value; } }
		}

		/// <summary>
		/// Adds to the WebService table the columns that older versions of it lack
		/// </summary>
		public static void UpdateDatabase()
		{
			//The newest columns and their definitions
			string[,] arrColumns = {
				{ "PurgeTable", "bit NOT NULL DEFAULT 0" },
				{ "Stations2Purge", "nvarchar(200)" },
				{ "EnableEmailNotifications", "bit NOT NULL DEFAULT 0" } };

			using (SqlConnection con = new SqlConnection(new ConString().ConnString))
			{
				con.Open();

				//Read the names of the columns the table has
				List<string> lstColumns = new List<string>();
				using (SqlDataReader sdrColumns = new SqlCommand("SELECT * FROM WebService WHERE 1 = 0", con).ExecuteReader())
				{
					for (int i = 0; i < sdrColumns.FieldCount; i++)
					{
						lstColumns.Add(sdrColumns.GetName(i).ToLowerInvariant());
					}
				}

				//Add each column that is missing
				for (int i = 0; i < arrColumns.GetLength(0); i++)
				{
					if (!lstColumns.Contains(arrColumns[i, 0].ToLowerInvariant()))
					{
						new SqlCommand("ALTER TABLE WebService ADD " + arrColumns[i, 0] + " " + arrColumns[i, 1], con).ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// Emails an error of the service to the error email address, when email notifications are enabled
		/// </summary>
		public static void SendMail(string strService, string strError)
		{
			EmailInfo objEmail = new EmailInfo();

			if (objEmail.EnableEmails)
			{
				//Build the message and send it through the SMTP server
				using (MailMessage objMessage = new MailMessage(objEmail.FromAddress, objEmail.ErrorEmail, strService + " Error", strError))
				{
					SmtpClient objClient = new SmtpClient(objEmail.SMTPServer);
					objClient.Credentials = new NetworkCredential(objEmail.SenderAccount, objEmail.SenderPassword);
					objClient.EnableSsl = objEmail.EnableSSL;
					objClient.Send(objMessage);
				}
			}
		}
	}
}
