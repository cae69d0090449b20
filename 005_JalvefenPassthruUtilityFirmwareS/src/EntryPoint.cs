/*
 * Copies one source file to every destination path named on the command line, given as SOURCE=path
 * and DESTINATIONS=path1,path2 arguments. Main first fills the two static fields from the
 * arguments, then copies to each destination in list order, overwriting existing files. Each
 * exception is printed and the loop moves on to the next destination.
 */
using System;
using System.Collections.Generic;

/***********************************************************************
 * Manual for copying build firmwares
 * 
 * =====================================================================
 * source=f:\build\JalvefenXDev\JalvefenLibraryW32.dll
 * the source file where the dll is locatcted on the system
 * =====================================================================
 * destinations="d:\test\JalvefenLibraryW32.dll,d:\test1\JalvefenLibraryW32.dll"
 * path's where the dll will be copied to
 * =====================================================================
 */

namespace Jalvefen.Passthru.Utility.FirmwareSpreader {
    public class EntryPoint {
        private static String source = String.Empty;
        private static List<String> destinations = 
            new List<string>();

        [STAThread]
        static void Main(string[] args) {
            ParseArgs(args);
            // With no DESTINATIONS argument the list is empty and nothing is copied.
            destinations.ForEach(item => CopyFile(source, item));
        }

        private static void CopyFile(String source, 
            String destination, Boolean overwrite = true) {
            try {

                // When the source or the destination's folder is missing, that destination is
                // skipped with no message.
                if (System.IO.File.Exists(source) 
                    && System.IO.Directory.Exists(
                        System.IO.Path.GetDirectoryName(destination))) {
                    Console.Write(String.Format("Copy from \"{0}\" to \"{1}\" ...", source, destination));
                    System.IO.File.Copy(source, destination, overwrite);
                    Console.WriteLine("DONE");
                }
            } catch (Exception e) {
                Console.WriteLine(String.Format("Error {0}", e.Message));
            }
        }

        private static void ParseArgs(String[] args) {
            try {
                foreach (String item in args) {
                    // Keys match in any case; a later SOURCE replaces an earlier one.
                    if (item.ToUpper().StartsWith("SOURCE=")) {
                        String value = item.Substring(item.LastIndexOf('=') + 1);
                        if (value.Length > 0)
                            source = value;
                    } else if (item.ToUpper().StartsWith("DESTINATIONS=")) {
                        // Repeated DESTINATIONS arguments accumulate; the value is the text after
                        // the last '=', so "destinations=a=b" yields "b".
                        String value = item.Substring(item.LastIndexOf('=') + 1);
                        if (value.Length > 0)
                            destinations.AddRange(value.Split(','));
                    }
                }
            } catch { }
        }
    }
}
