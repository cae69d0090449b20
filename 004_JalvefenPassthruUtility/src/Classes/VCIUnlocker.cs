/*
 * Requests a device unlock code from the WSUpdateInstruments web service. It sends the serial
 * number, a local-time stamp in yyyyMMddHHmmss form, and a token. The token is the uppercase MD5
 * hex of serial number, stamp and password joined in that order. The reply is split on '§', and
 * its first field is mapped to a Results value. The second field is returned as the code only on
 * "AT+OK".
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Jalvefen.Passthru.Utility.WSUpdateInstruments;

namespace Jalvefen.Passthru.Utility.Classes
{
    public class VCIUnlocker
    {
        public enum Results
        {
            Unknown = 0,
            Success = 1,
            ToolNotFound = 2,
            ToolNotAssigned = 3,
            EmptyResponse = 4,
            UnexpectedError = 5,
            TokenError = 6,
            UnhandledError = 7,
            Failed = 8
        }
        
        private const string password = "YOUR_SERVICE_PASSWORD";

        /// <summary>
        /// Encodes with the ASCII encoder, one byte per character, so non-ASCII characters become
        /// '?'. It returns 32 lowercase hex digits of the MD5 digest.
        /// </summary>
        private static string Hash(string ToHash)
        {
            Encoder enc = System.Text.Encoding.ASCII.GetEncoder();
            byte[] encArray = new byte[ToHash.Length];
            enc.GetBytes(ToHash.ToCharArray(), 0, ToHash.Length, encArray, 0, true);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] sddArray = md5.ComputeHash(encArray);
            return BitConverter.ToString(sddArray).Replace("-", "").ToLower();
        }

        private static string GetToken(string xmlParams, string timeStamp, string Password)
        {
            string risultato;
            string valoreXA = xmlParams + timeStamp + Password;
            risultato = Hash(valoreXA).ToUpper();
            return risultato;
        }

        public static Results GetUnlockCode(string serialNumber, out string unlockCode)
        {
            // Unknown is only the starting value; the switch's default and the catch both replace
            // it.
            Results tryGetunlockCodeResult = Results.Unknown;
            unlockCode = string.Empty;
            try
            {
                WSUpdateInstruments.WSUpdateInstruments ws = new WSUpdateInstruments.WSUpdateInstruments();
                DateTime tempo = DateTime.Now;
                string xmlSerialNumber = tempo.ToString("yyyyMMdd") + tempo.ToString("HHmmss");
                string Token = GetToken(serialNumber, xmlSerialNumber, password);
                string stringaRitorno = ws.GetCodiceSblocco(serialNumber, Token, xmlSerialNumber);
                // A reply of "AT+OK" with no '§' has no second field, so reading it throws, and
                // the catch returns Failed with unlockCode still empty.
                string[] nuovaLista = stringaRitorno.Split(new char[] { '§' });

                switch (nuovaLista[0])
                {
                    case "AT+OK":
                        {
                            unlockCode = nuovaLista[1];
                            tryGetunlockCodeResult = Results.Success;
                        }
                        break;
                    case "AT+KO-TOOL NOT FOUND":
                        {
                            tryGetunlockCodeResult = Results.ToolNotFound;
                        }
                        break;
                    case "AT+KO-TOOL NOT ASSIGNED":
                        {
                            tryGetunlockCodeResult = Results.ToolNotAssigned;
                        }
                        break;
                    case "AT+KO-EMPTY RESPONSE":
                        {
                            tryGetunlockCodeResult = Results.EmptyResponse;
                        }
                        break;
                    case "AT+KO-CATCH ERROR":
                        {
                            tryGetunlockCodeResult = Results.UnexpectedError;
                        }
                        break;
                    case "AT+KO-TOKEN ERROR":
                        {
                            tryGetunlockCodeResult = Results.TokenError;
                        }
                        break;
                    // Any first field not listed above, including an empty reply, gives
                    // UnhandledError.
                    default:
                        {
                            tryGetunlockCodeResult = Results.UnhandledError;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                tryGetunlockCodeResult = Results.Failed;
            }

            return tryGetunlockCodeResult;
        }
    }//End Class VCIUnlocker...
}//End Namespace...
