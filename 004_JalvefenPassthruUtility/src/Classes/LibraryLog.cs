using System;
using System.Reflection;
using Microsoft.Win32;

namespace Jalvefen.Passthru.Utility.Classes
{
	/// <summary>
	/// Reads and writes the LogWrite flag in the current user's key.
	/// </summary>
	public class LibraryLog
	{
		/// <summary>
		/// Gets the library log enabled flag.
		/// </summary>
		public static bool GetStatus()
		{
			int logWrite = 0;       // Default disabled = 0

			try
			{
				// The value is a string, and only "1" turns logging on. A missing key, non-numeric
				// text or a non-string value throws, and logging stays off.
				logWrite = int.Parse((string)Registry.GetValue(PublicMembers.HKEY_CURRENT_USER_PASSTHRU_FULLPATH, "LogWrite", 0));
			}
			catch (Exception)
			{
				// Registry Setup Key Missing
            }

			return (logWrite == 1) ? true : false;
		}

		/// <summary>
		/// Sets the library log enabled flag.
		/// </summary>
		public static bool SetStatus(bool enabled)
		{
			try
			{
				// Written as the string "1" or "0" so that GetStatus and CreateKey agree on the
				// type.
				Registry.SetValue(PublicMembers.HKEY_CURRENT_USER_PASSTHRU_FULLPATH, "LogWrite", enabled ? "1" : "0");
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Sets the library log path.
		/// </summary>
		public static bool SetLogPath(string path)
		{
			try
			{
				Registry.SetValue(PublicMembers.HKEY_CURRENT_USER_PASSTHRU_FULLPATH, "LogWritePath", path);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Tag for trace.
		/// </summary>
		private static string TAG = string.Format("{0, -60}", MethodBase.GetCurrentMethod().DeclaringType);
	}
}
