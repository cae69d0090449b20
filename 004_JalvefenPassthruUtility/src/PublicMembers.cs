/*
 * Holds application-wide static state that any class may read or reassign: the exit code, the
 * current device and firmware information, and fixed registry and file paths. It also holds the
 * resource manager and culture that Helper.GetStringEx uses; while those are null, GetStringEx
 * falls back to its default text.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Globalization;
using Jalvefen.Passthru.Utility.Classes.Passthru;
using Jalvefen.Passthru.VciDetector;

namespace Jalvefen.Passthru.Utility
{
    public class PublicMembers
    {
        /// <summary>
        /// Same text as the default returned by Helper.StandardizeVersion.
        /// </summary>
        public const string NO_VALUE = "--";
        
        #region Public Delegates
        public delegate void DelegateSafeUpdate(object extra);
        #endregion Public Delegates

        public static ExitCodes ExitCode = ExitCodes.NoErrors;
        public static ResourceManager CurrentResourceManager = null;
        public static CultureInfo CurrentCultureInfo = null;
        public static ApplicationStates ApplicationState = ApplicationStates.Unknown;
        public static VciInfo CurrentVCIInfo = new VciInfo();
        public static PassthruDevice CurrentPassthruDevice = null;
        
        public static FirmwareVersion PassthruFirmwareAvailable = new FirmwareVersion();
        public static FirmwareVersion DiagnosisFirmwareAvailable = new FirmwareVersion();
        
        public static string LONG_TEXT = @"Gioele era un grosso orso, molto goloso e altrettanto pigro.Abitava nella pineta Lungomare e trascorreva i suoi pomeriggi sparapanzato al sole, il grande cappello di paglia calato sul naso.La sua vera passione, pero', era il miele: come e dove riuscisse sempre a trovarne, nessuno sapeva dire, benche' le sue scorpacciate fossero proverbiali.";
        
        public static string HKEY_CURRENT_USER_PASSTHRU = @"SOFTWARE\JALVEFEN S.p.A.\PassThruSupport.04.04\Diag Jalvefen - 2.0";
        /// <summary>
        /// The root hive name in front gives the full key-name form that Registry.GetValue needs,
        /// as used by PTUpdater.GetFilePath.
        /// </summary>
        public static string HKEY_CURRENT_USER_PASSTHRU_FULLPATH = @"HKEY_CURRENT_USER\" + HKEY_CURRENT_USER_PASSTHRU;


        /// <summary>
        /// This nested class hides System.IO.Path inside PublicMembers, hence the fully qualified
        /// calls. Static initializers run in declaration order, so ApplicationPath must stay above
        /// the fields built from it.
        /// </summary>
        public class Path
        {
        //  Application specific paths...
        public static string ApplicationPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
        public static string LocalFirmwarePath = System.IO.Path.Combine(ApplicationPath, "firmware");//  Directory for to put a firmware to scan for the application
        /// <summary>
        /// Under the machine-wide application data folder rather than the install folder.
        /// </summary>
        public static string LogFilePath = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), @"Jalvefen PASS-THRU Cortex\Logs");
        //  External bin path... used for relative execution of external proccess.
        public static string FirmwareSpreader = System.IO.Path.Combine(ApplicationPath, "Jalvefen.Passthru.Utility.FirmwareSpreader.exe");

        }//End Class Path...

    }//End Class PublicMembers...

}//End Namespace...
