using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;

/// <summary>
/// Encrypts and decrypts strings with AES using the provider's default mode and padding; the same
/// key and IV must be used on both sides.
/// </summary>
internal class AESCrypter
{
   /// <summary>
   /// AES Key must have a length of 16, 24 or 32 characters.
   /// </summary>
   private const int KEY_LENGTH = 32;

   /// <summary>
   /// AES IV must have a length of 16 character.
   /// </summary>
   private const int IV_LENGTH = 16;


   #region Properties

   /// <summary>
   /// Get or Set AES Key (fixed inside a private member).
   /// </summary>
   /// <remarks>AES Key must have a length of 16, 24 or 32 characters.</remarks>
   public byte[] Key { get; set; }

   /// <summary>
   /// Get or Set AES IV (fixed inside a private member).
   /// </summary>
   /// <remarks>AES IV must have a length of 16 character.</remarks>
   public byte[] Iv { get; set; }

   #endregion


   #region Construction

   public AESCrypter()
   {
      Key = new byte[KEY_LENGTH];
      Iv = new byte[IV_LENGTH];
   }

   public AESCrypter(byte[] key, byte[] iv)
   {
      Key = key;
      Iv = iv;
   }

   #endregion


   #region Private Methods

   /// <summary>
   /// In debug mode, prints the specified message on the output console.
   /// </summary>
   /// <param name="message">String to print.</param>
   [Conditional("DEBUG")]
   private void DebugMessage(string message)
   {
      Console.WriteLine(message);
   }

   #endregion


   #region Public Methods

   /// <summary>
   /// Encrypt a Plain Text string in a byte[] using a specified Key and IV.
   /// </summary>
   /// <param name="plainText">Plain Text string to encrypt.</param>
   /// <param name="key">Encryption Key.</param>
   /// <param name="iv">Encryption IV.</param>
   /// <returns>Returns encrypted byte[]</returns>
   public byte[] EncryptStringToBytes(string plainText, byte[] key, byte[] iv)
   {
      // Stays empty when the input is empty, the key or IV is too short, or encryption throws, so
      // an empty result can mean any of these.
      byte[] encrypted = new byte[0];

      if (string.IsNullOrEmpty(plainText))
      {
         return encrypted;
      }

      // Keys shorter than 32 bytes are rejected, so 16 and 24 byte keys give an empty result.
      // Longer keys are accepted and cut to their first 32 bytes.
      if (key == null || key.Length < KEY_LENGTH)
      {
         return encrypted;
      }

      if (iv == null || iv.Length < IV_LENGTH)
      {
         return encrypted;
      }

      byte[] tmpKey;
      byte[] tmpIv;

      // Check Encryption Key            
      tmpKey = new byte[KEY_LENGTH];
      // Only the first 32 bytes are used, e.g. a 40 byte key loses its last 8.
      Array.Copy(key, tmpKey, tmpKey.Length);

      // Check Encryption IV            
      tmpIv = new byte[IV_LENGTH];
      // Only the first 16 bytes of a longer IV are used.
      Array.Copy(iv, tmpIv, tmpIv.Length);

      try
      {
         // With the default padding, output is the UTF-8 length rounded up to the next multiple of
         // 16: 5 bytes give 16, 16 bytes give 32.
         using (Aes aesAlg = Aes.Create())
         {
            aesAlg.Key = tmpKey;
            aesAlg.IV = tmpIv;
            ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

            // Create the streams used for encryption.
            using (MemoryStream ms = new MemoryStream())
            {
               using (CryptoStream cryptoStream = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
               {
                  using (StreamWriter sw = new StreamWriter(cryptoStream))
                  {
                     //Write all data to the stream.
                     sw.Write(plainText);
                  }
                  // Read the buffer only after the writer's using block. Disposing the writer
                  // closes the CryptoStream, which writes the final padded block; read earlier,
                  // the last block would be missing.
                  encrypted = ms.ToArray();
               }
            }
         }
      }
      catch (Exception)
      {
      }

      return encrypted;
   }

   /// <summary>
   /// Encrypt a Plain Text string in a byte[] using the Key and IV specified in the class properties.
   /// </summary>
   /// <param name="plainText">Plain Text string to encrypt.</param>
   /// <returns>Returns encrypted byte[]</returns>
   public byte[] EncryptStringToBytes(string plainText)
   {
      return EncryptStringToBytes(plainText, Key, Iv);
   }

   /// <summary>
   /// Encrypt a Plain Text string in a Base64 String using a specified Key and IV.
   /// </summary>
   /// <param name="plainText">Plain Text string to encrypt.</param>
   /// <param name="key">Encryption Key.</param>
   /// <param name="iv">Encryption IV.</param>
   /// <returns>Returns a Base64 encrypted String.</returns>
   public string EncryptStringToBase64String(string plainText, byte[] key, byte[] iv)
   {
      byte[] arrByte = EncryptStringToBytes(plainText, key, iv);
      // An empty byte array converts to an empty string, so rejected input gives an empty Base64
      // result.
      string base64str = System.Convert.ToBase64String(arrByte);
      return base64str;
   }

   /// <summary>
   /// Encrypt a Plain Text string in a Base64 String using the Key and IV specified in the class properties.
   /// </summary>
   /// <param name="plainText">Plain Text string to encrypt.</param>
   /// <returns>Returns a Base64 encrypted String.</returns>
   public string EncryptStringToBase64String(string plainText)
   {
      return EncryptStringToBase64String(plainText, Key, Iv);
   }

   /// <summary>
   /// Decrypt cipherText from a byte[] using a specified Key and IV
   /// </summary>
   /// <param name="cipherText">byte[] to decrypt.</param>
   /// <param name="key">Decryption Key.</param>
   /// <param name="iv">Decryption IV.</param>
   /// <returns>Returns decrypted String.</returns>
   public string DecryptStringFromBytes(byte[] cipherText, byte[] key, byte[] iv)
   {
      string plaintext = string.Empty;

      if (cipherText == null || cipherText.Length == 0)
      {
         return plaintext;
      }

      if (key == null || key.Length < KEY_LENGTH)
      {
         return plaintext;
      }

      if (iv == null || iv.Length < IV_LENGTH)
      {
         return plaintext;
      }

      byte[] tmpKey;
      byte[] tmpIv;

      // Check Decryption Key            
      tmpKey = new byte[KEY_LENGTH];
      Array.Copy(key, tmpKey, tmpKey.Length);

      // Check Decryption IV            
      tmpIv = new byte[IV_LENGTH];
      Array.Copy(iv, tmpIv, tmpIv.Length);

      // A wrong key or damaged data usually fails on padding; the exception is swallowed and the
      // empty string is returned.
      try
      {
         using (Aes aesAlg = Aes.Create())
         {
            aesAlg.Key = tmpKey;
            aesAlg.IV = tmpIv;
            ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

            // Create the streams used for decryption.
            using (MemoryStream ms = new MemoryStream(cipherText))
            {
               using (CryptoStream cryptoStream = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
               {
                  using (StreamReader sr = new StreamReader(cryptoStream))
                  {
                     // Read the data out of the crypto stream.
                     plaintext = sr.ReadToEnd();
                  }
               }
            }
         }
      }
      catch (Exception)
      {
      }

      return plaintext;
   }

   /// <summary>
   /// Decrypt cipherText from a byte[] using the Key and IV specified in the class properties.
   /// </summary>
   /// <param name="cipherText">byte[] to decrypt.</param>
   /// <returns>Returns decrypted String.</returns>
   public string DecryptStringFromBytes(byte[] cipherText)
   {
      return DecryptStringFromBytes(cipherText, Key, Iv);
   }

   /// <summary>
   /// Decrypt cipherText from a Base64 String using a specified Key and IV
   /// </summary>
   /// <param name="cipherText">Base64 String to decrypt.</param>
   /// <param name="key">Decryption Key.</param>
   /// <param name="iv">Decryption IV.</param>
   /// <returns>Returns decrypted String.</returns>
   public string DecryptBase64String(string cipherText, byte[] key, byte[] iv)
   {
      // Invalid Base64 or a null string throws here, outside the decrypt try block, so it reaches
      // the caller instead of yielding an empty string.
      byte[] base64byte = Convert.FromBase64String(cipherText);
      return DecryptStringFromBytes(base64byte, key, iv);
   }

   /// <summary>
   /// Decrypt cipherText from a Base64 String using the Key and IV specified in the class properties.
   /// </summary>
   /// <param name="cipherText">Base64 String to decrypt.</param>
   /// <returns>Returns decrypted String.</returns>
   public string DecryptBase64String(string cipherText)
   {
      return DecryptBase64String(cipherText, Key, Iv);
   }

   #endregion
}
