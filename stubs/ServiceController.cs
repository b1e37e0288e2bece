// Stand-in for the Windows service control manager's System.ServiceProcess.ServiceController,
// which Mono does not implement. Compiled into the program only off Windows (see src/BinUpdater.csproj).
// As on Windows, a service is installed when the registry key HKLM SYSTEM\CurrentControlSet\Services\<name>
// exists; the stand-in keeps the service's state in that key's "Status" value.
using System.ComponentModel;
using Microsoft.Win32;

namespace System.ServiceProcess
{
	public enum ServiceControllerStatus
	{
		Stopped = 1,
		StartPending = 2,
		StopPending = 3,
		Running = 4,
		ContinuePending = 5,
		PausePending = 6,
		Paused = 7
	}

	public class ServiceController
	{
		private readonly string strServiceName;

		public ServiceController(string name)
		{
			strServiceName = name;
		}

		public ServiceControllerStatus Status
		{
			get
			{
				using (RegistryKey objKey = OpenService(false))
				{
					return ReadStatus(objKey);
				}
			}
		}

		/// <summary>
		/// Starts a stopped service, as the SCM does
		/// </summary>
		public void Start()
		{
			SetStatus(ServiceControllerStatus.Stopped, ServiceControllerStatus.Running, "start", 1056, "An instance of the service is already running");
		}

		/// <summary>
		/// Stops a running service, as the SCM does
		/// </summary>
		public void Stop()
		{
			SetStatus(ServiceControllerStatus.Running, ServiceControllerStatus.Stopped, "stop", 1062, "The service has not been started");
		}

		private void SetStatus(ServiceControllerStatus objFrom, ServiceControllerStatus objTo, string strVerb, int intError, string strError)
		{
			using (RegistryKey objKey = OpenService(true))
			{
				if (ReadStatus(objKey) != objFrom)
				{
					throw new InvalidOperationException("Cannot " + strVerb + " service " + strServiceName + " on computer '.'.",
						new Win32Exception(intError, strError));
				}
				objKey.SetValue("Status", (int)objTo, RegistryValueKind.DWord);
			}
		}

		private static ServiceControllerStatus ReadStatus(RegistryKey objKey)
		{
			return (ServiceControllerStatus)Convert.ToInt32(objKey.GetValue("Status", (int)ServiceControllerStatus.Stopped));
		}

		/// <summary>
		/// Opens the service's registry key; a service without one is not installed
		/// </summary>
		private RegistryKey OpenService(bool blWritable)
		{
			RegistryKey objKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default)
				.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + strServiceName, blWritable);
			if (objKey == null)
			{
				throw new InvalidOperationException("Cannot open " + strServiceName + " service on computer '.'.",
					new Win32Exception(1060, "The specified service does not exist as an installed service"));
			}
			return objKey;
		}
	}
}
