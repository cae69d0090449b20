using System;
using System.Windows;

namespace Jalvefen.Passthru.Utility.Classes
{
	/// <summary>
	/// Admin permissions.
	/// </summary>
	class AdminPermissions
	{
		/// <summary>
		/// Checks whether to elavate the rights of exe.
		/// Caution: On success this method shuts down the app.
		/// </summary>
		public static void AdminRelauncher()
		{
			if (IsRunAsAdmin() == false)
			{
				// Relaunch the app in admin mode
				System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
				startInfo.UseShellExecute = true;
				startInfo.WorkingDirectory = Environment.CurrentDirectory;
				// CodeBase gives the entry assembly's location as a file URI, which the shell
				// opens.
				startInfo.FileName = System.Reflection.Assembly.GetEntryAssembly().CodeBase;
				// The "runas" verb asks for elevation and only takes effect with UseShellExecute
				// set to true.
				startInfo.Verb = "runas";
				try
				{
					System.Diagnostics.Process.Start(startInfo);
					// Ends the current WPF application once the elevated copy has started. If
					// elevation is refused, Process.Start throws and this instance keeps running.
					Application.Current.Shutdown();
				}
				catch (Exception e)
				{
					// The user refused the elevation.
					// Do nothing and return directly ...
					Console.WriteLine("This program must be run as an administrator! \n\n" + e.ToString());
				}
			}
		}

		/// <summary>
		/// Determines whether the process is run as admin.
		/// </summary>
		public static bool IsRunAsAdmin()
		{
            return false;
		}
	}
}
