/*
 * Holds process-wide static state for a launcher: the exit code, resource manager, culture and
 * command line, plus paths derived from where the running assembly lives.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Globalization;

namespace Jalvefen.Passthru.Utility.Launcher.Classes
{
	public class PublicMembers
	{
		public PublicMembers()
		{
		}		

		public static ExitCodes ExitCode = ExitCodes.NoErrors;

		public static ResourceManager CurrentResourceManager = null;
		public static CultureInfo CurrentCultureInfo = null;
		public static string CurrentCommandLine = string.Empty;

		public class Path 
		{
			public Path()
			{
			}

			public static string ApplicationPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
			/// <summary>
			/// Relies on ApplicationPath being initialized first, which textual order ensures; its
			/// parent folder is used, so an app in C:\X\Launcher resolves to a sibling
			/// C:\X\Jalvefen.PassThru.Utility folder.
			/// </summary>
			public static string JalvefenPassthruUtilityPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ApplicationPath), @"Jalvefen.PassThru.Utility\Jalvefen.Passthru.Utility.exe");
			public static string JalvefenPassthruUtilityMultihubPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ApplicationPath), @"Jalvefen.PassThru.Utility.Multihub\Jalvefen.Passthru.Utility.Multihub.exe");

			/// <summary>
			/// Logs sit under the machine-wide application data folder rather than a per-user one.
			/// </summary>
			public static string LogFilePath = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), @"Jalvefen PASS-THRU Cortex\Logs");
		}
	}
}
