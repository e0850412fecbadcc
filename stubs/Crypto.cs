// Stand-in for the GeneXus .NET runtime (GxClasses): GeneXus.Encryption.Crypto.
// Encrypt64/Decrypt64 round-trip with AES (key = SHA-256 of the key string, random IV before the cipher text,
// all in Base64); the site key is the setting SiteKey (environment variable GX_SITE_KEY first, then Web.config).
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Encryption
{
   public static partial class Crypto
   {
      public static string GetSiteKey( )
      {
         string key = Environment.GetEnvironmentVariable("GX_SITE_KEY");
         if ( String.IsNullOrEmpty(key) ) key = ConfigurationManager.AppSettings["SiteKey"];
         if ( String.IsNullOrEmpty(key) ) throw new ConfigurationErrorsException("Setting SiteKey is not set");
         return key;
      }

      static Aes Cipher( string key )
      {
         Aes aes = Aes.Create();
         using ( SHA256 sha = SHA256.Create() ) aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
         return aes;
      }

      public static string Encrypt64( string value, string key )
      {
         using ( Aes aes = Cipher(key) )
         using ( MemoryStream ms = new MemoryStream() )
         {
            aes.GenerateIV();
            ms.Write(aes.IV, 0, aes.IV.Length);
            using ( CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write) )
            {
               byte[] plain = Encoding.UTF8.GetBytes(value ?? "");
               cs.Write(plain, 0, plain.Length);
            }
            return Convert.ToBase64String(ms.ToArray());
         }
      }

      /* What Encrypt64 wrote with the same key; "" when the value is empty, not Base64 or does not decrypt. */
      public static string Decrypt64( string value, string key )
      {
         try
         {
            byte[] data = Convert.FromBase64String((value ?? "").Trim());
            using ( Aes aes = Cipher(key) )
            {
               if ( data.Length <= aes.IV.Length ) return "";
               byte[] iv = new byte[aes.IV.Length];
               Array.Copy(data, iv, iv.Length);
               aes.IV = iv;
               using ( ICryptoTransform dec = aes.CreateDecryptor() )
                  return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
            }
         }
         catch ( FormatException ) { return ""; }
         catch ( CryptographicException ) { return ""; }
      }
   }
}
