/*
 * Finds and reads a license text file, and reads or writes a license flag in the registry.
 * ReadLicense and ReadLicenseAsync share one path: GetLicenseFilePath picks a file in a license
 * folder, trying the requested language, then the default language, then any .txt file.
 * ValidateFilePath then rejects an empty or missing result, so either reader returns an empty
 * string when no file is found. GetStatus and SetStatus work on the License value under the Setup
 * subkey of the given key name, and neither lets a registry exception escape.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Reflection;
using Microsoft.Win32;

namespace Jalvefen.Passthru.Utility.Classes
{
	public class License
	{
		/// <summary>
		/// Validates the license file path.
		/// </summary>
		private static bool ValidateFilePath(string filePath)
		{
			Log.Write(string.Format("(I) {0}, ValidateFilePath(\"{1}\")", TAG, filePath));

			// GetLicenseFilePath returns an empty string when nothing is found, and this rejects
			// it before File.Exists is tried.
			if (string.IsNullOrEmpty(filePath))
			{
				Log.Write(string.Format("(E) {0}, invalid file name!", TAG));
				return false;
			}

			if (!File.Exists(filePath))
			{
				Log.Write(string.Format("(E) {0}, \"{1}\" not exist!", TAG, filePath));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Gets the license file path.
		/// </summary>
		private static string GetLicenseFilePath(string functionLibraryPath, string language, string defaultLanguage)
		{
			string fileName = string.Empty;
			string licenseDir = string.Empty;

			Log.Write(string.Format("(I) {0}, GetLicenseFilePath(\"{1}\")", TAG, functionLibraryPath));

			try
			{
				// Goes up two levels: for a library at C:\App\bin\lib.dll the directory is
				// C:\App\bin and its parent is C:\App, so the folder searched is C:\App\license.
				licenseDir = (Directory.GetParent(Path.GetDirectoryName(functionLibraryPath))).FullName;
				licenseDir = Path.Combine(licenseDir, "license");

				fileName = string.Format("{0}\\{1}.txt", licenseDir, language);
				if (!File.Exists(fileName))
				{
					Log.Write(string.Format("(W) {0}, License not found \"{1}\"", TAG, fileName));
					fileName = string.Format("{0}\\{1}.txt", licenseDir, defaultLanguage);
				}

				if (!File.Exists(fileName))
				{
					Log.Write(string.Format("(W) {0}, License not found \"{1}\"", TAG, fileName));

					// Select any license file
					string[] files = Directory.GetFiles(licenseDir, "*.txt");
					// Directory.GetFiles does not fix the file order, so which file is taken when
					// several exist is not defined; if the folder is missing, the catch below
					// keeps the default-language path.
					if (files.Length > 0)
					{
						Log.Write(string.Format("(W) {0}, No license found!", TAG));
						fileName = string.Format("{0}\\{1}.txt", licenseDir, Path.GetFileNameWithoutExtension(files[0]));
					}
				}

				if (!File.Exists(fileName))
				{
					fileName = string.Empty;
				}
			}

			catch (Exception e)
			{
				Log.Write(string.Format("(E) {0}, {1}", TAG, e.Message));
			}

			return fileName;
		}

		/// <summary>
		/// Gets the license status.
		/// </summary>
		public static bool GetStatus(string registryKeyName)
		{
			int license = 0;       // Default = 0

			try
			{
				// A missing key or a value that is not an integer makes the cast throw; the catch
				// keeps the default, and only a stored 1 reads as true.
				license = (int)Registry.GetValue(registryKeyName + "\\Setup", "License", 0);
			}
			catch (Exception)
			{
				// Registry Setup Key Missing
			}
			return (license == 1) ? true : false;
		}

		/// <summary>
		/// Sets the license status.
		/// </summary>
		public static bool SetStatus(string registryKeyName, bool status)
		{
			try
			{
				// Convert.ToInt32 stores true as 1 and false as 0, the values GetStatus tests for.
				Registry.SetValue(registryKeyName + "\\Setup", "License", Convert.ToInt32(status));
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads the license text file asynchronously.
		/// </summary>
		public static async Task<string> ReadLicenseAsync(string functionLibraryPath, string language, string defautlLanguage = "en-GB")
		{
			string s = string.Empty;
			string licenseFile = string.Empty;

			licenseFile = GetLicenseFilePath(functionLibraryPath, language, defautlLanguage);

			if (ValidateFilePath(licenseFile))
			{
				using (StreamReader sr = new StreamReader(licenseFile))
				{
					string tmp = await sr.ReadToEndAsync();
					s = tmp;
				}
			}

			return s;
		}

		/// <summary>
		/// Reads the license text file.
		/// </summary>
		public static string ReadLicense(string functionLibraryPath, string language, string defautlLanguage = "en-GB")
		{
			string s = string.Empty;
			string licenseFile = string.Empty;

			licenseFile = GetLicenseFilePath(functionLibraryPath, language, defautlLanguage);

			if (ValidateFilePath(licenseFile))
			{
				using (StreamReader sr = new StreamReader(licenseFile))
				{
					s = sr.ReadToEnd();
				}
			}

			return s;
		}

		/// <summary>
		/// Tag for trace.
		/// </summary>
		private static string TAG = string.Format("{0, -60}", MethodBase.GetCurrentMethod().DeclaringType);
	}
}
