/*
 * Writes a log file in which each line is timestamped and AES-encrypted to Base64. Open prunes
 * older .log files in the target folder, builds the encrypter, and creates the file, truncating
 * any existing one. Write does nothing until Open has run, and none of the methods act while
 * Enabled is false.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Jalvefen.Passthru.Utility
{
    public class Log
    {
        #region Properties
        private static bool enabled = true;
        private static FileStream myFileStream = null;
        private static StreamWriter myStreamWriter = null;
        private static AESCrypter myAESCrypter = null;

        public static bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        #endregion

        public Log()
        {
            // empty
        }

        public static void Open(string fileName)
        {
            if (!enabled)
            {
                return;
            }

            // Runs before the new file exists, so the pruning counts only files already there. Its
            // false result on failure is ignored.
            DeleteOldestLog(fileName);

            myAESCrypter = new AESCrypter(UTF8Encoding.ASCII.GetBytes("YOUR-32-BYTE-AES-KEY-PLACEHOLDER"), 
                                        UTF8Encoding.ASCII.GetBytes("IV_PLACEHOLDER16"));
            myFileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            myStreamWriter = new StreamWriter(myFileStream);
        }

        public static void Close()
        {
            if (!enabled)
            {
                return;
            }

            // Closing the StreamWriter also closes the FileStream it wraps.
            myStreamWriter?.Close();
        }

        public static void Write(string message)
        {
            if(!enabled || myStreamWriter == null)
            { 
				return; 
			}

            try
            {
                DateTime now = DateTime.Now;
                // The timestamp uses DateTime's current-culture format. Each line is encrypted on
                // its own and flushed at once, so the file holds whole lines even if the program
                // stops.
                message = string.Format("{0} {1}", now, message);
                message = myAESCrypter.EncryptStringToBase64String(message);
                myStreamWriter.WriteLine(message);
                myStreamWriter.Flush();
            }
            catch
            {
                //  Block of empty code
            }
        }

        /// <summary>
        /// Deletes the oldest log keeping 4 files
        /// </summary>
        public static bool DeleteOldestLog(string fileName)
        {
            try
            {
                // Keeps the last four names in sort order and deletes the rest; with six files,
                // indices 0 and 1 are deleted. This matches age only if the file names sort
                // chronologically. Any error, such as a missing folder, returns false.
                string[] fileArray = Directory.GetFiles(Path.GetDirectoryName(fileName), "*.log");
                Array.Sort(fileArray);

                for (int i = 0; i < fileArray.Length - 4; i++)
                {
                    File.Delete(fileArray[i]);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
