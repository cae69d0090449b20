using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Jalvefen.Passthru.Utility.Classes;
using Jalvefen.Passthru.Utility.Forms;

namespace Jalvefen.Passthru.Utility
{
   internal static class EntryPoint
   {
      #region Private Members

      #region Variables

      /// <summary>
      /// Used to avoid multiple instance of the process.
      /// </summary>
      /// <remarks>Change the Guid (with another Guid key) if you want have multiple instances of the application.</remarks>
      private static Mutex mutex = new Mutex(true, "{AF444463-5074-4BF5-A6AE-A7AFEF23A41A-JALVEFEN-PASSTHRU-UTILITY}");

      #endregion

      #region Methods

      #region Void

      /// <summary>
      /// Start the log file.
      /// </summary>
      private static void StartLog()
      {
         string basefilename;
         string logpath;

         DateTime now = DateTime.Now;
         // Zero-padded fields make the log names sort in time order.
         basefilename = String.Format("{0:D4}.{1:D2}.{2:D2}-{3:D2}.{4:D2}.{5:D2}.log", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);

         logpath = Path.Combine(PublicMembers.Path.LogFilePath, Application.ProductName);

         if (!Directory.Exists(logpath))
            Directory.CreateDirectory(logpath);

         Log.Open(Path.Combine(logpath, basefilename));
      }

      /// <summary>
      /// Parse arguments.
      /// </summary>
      /// <param name="args">Arguments array.</param>
      private static void ParseArgs(string[] args)
      {
         string culture;
         string argsString = "";

         try
         {
            // An unknown culture throws out of the loop, so the remaining arguments are neither
            // parsed nor logged.
            foreach (string arg in args)
            {
               argsString += arg + " ";
               // Case-insensitive match; the culture is the text after the last '=', e.g.
               // -lang=it-IT gives it-IT. A later match overrides an earlier one.
               if (arg.ToUpper().LastIndexOf("-LANG=") > -1)
               {
                  culture = arg.Substring(arg.LastIndexOf('=') + 1);
                  PublicMembers.CurrentCultureInfo = new CultureInfo(culture);
               }
            }
         }
         catch (Exception ex)
         {
            Log.Write("(E) " + ex.Message);
         }

         Log.Write("(I) Command line: " + argsString);
      }

      /// <summary>
      /// Validate arguments.
      /// </summary>
      private static bool ValidateArgs()
      {
         return true;
      }

      #endregion

      #endregion

      #endregion

      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      private static int Main(string[] args)
      {
         // Avoid multiple instance
         if (mutex.WaitOne(TimeSpan.Zero, true))
         {
            // Log Start
            StartLog();
            // StartLog must come first: every later Log.Write, including those in ParseArgs,
            // writes to the file opened there.
            Log.Write("(I) Run...");

            // Parse args
            ParseArgs(args);

            // Validate args
            if (ValidateArgs())
            {
               // Avvio il processo principale
               Application.EnableVisualStyles();
               // Must run before any window is created, otherwise it throws.
               Application.SetCompatibleTextRenderingDefault(false);
               Application.Run(new FrmMain());
            }

            Log.Write(String.Format("(I) ExitCode: {0}", PublicMembers.ExitCode));
            Log.Write("(I) End");

            Log.Close();

            mutex.ReleaseMutex();
         }

         // A second instance skips logging and the form and returns here directly.
         return (int)PublicMembers.ExitCode;
      }
   }
}
