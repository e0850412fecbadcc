// Stand-in for the GeneXus .NET runtime (GxClasses): GeneXus.Encryption.Crypto (links, cookies, hidden values).
// Encrypt64/Decrypt64 round-trip with AES (key = SHA-256 of the key string, random IV before the cipher text,
// all in Base64); the site key is the setting SiteKey (environment variable GX_SITE_KEY first, then Web.config).
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Encryption
{
   public static class Crypto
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

      /* The application's own key (it encrypts the GX_SESSION_ID cookie): the site key. */
      public static string GetServerKey( )
      {
         return GetSiteKey();
      }

      /* A new random key (a session's key), 32 hex digits. */
      public static string GetEncryptionKey( )
      {
         byte[] key = new byte[16];
         using ( RandomNumberGenerator rng = RandomNumberGenerator.Create() ) rng.GetBytes(key);
         return Hex(key);
      }

      /* A checksum of the text in length hex digits. */
      public static string CheckSum( string text, int length )
      {
         using ( SHA256 sha = SHA256.Create() )
            return Hex(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Substring(0, length);
      }

      /* Encrypt64 in a form that travels in a URL (base64url, no padding). */
      public static string UriEncrypt64( string value, string key )
      {
         return Encrypt64(value, key).TrimEnd('=').Replace('+', '-').Replace('/', '_');
      }

      public static string UriDecrypt64( string value, string key )
      {
         string s = (value ?? "").Replace('-', '+').Replace('_', '/');
         return Decrypt64(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='), key);
      }

      /* A keyed hash (HMAC-SHA256) of the value, in base64. */
      public static string Sign( string value, string key )
      {
         using ( HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key ?? "")) )
            return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(value ?? "")));
      }

      static string Hex( byte[] bytes )
      {
         StringBuilder sb = new StringBuilder();
         foreach ( byte b in bytes ) sb.Append(b.ToString("X2"));
         return sb.ToString();
      }
   }
}

namespace GeneXus.Utils
{
   using GeneXus.Encryption;

   public static partial class GXUtil
   {
      /* The hash send_integrity_footer_hashes writes for the protected hidden values. */
      public static string GetEncryptedHash( string value, string key )
      {
         return Crypto.Sign(value, key);
      }

      public static bool CheckEncryptedHash( string value, string hash, string key )
      {
         return !String.IsNullOrEmpty(key) && String.Equals(Crypto.Sign(value, key), hash, StringComparison.Ordinal);
      }
   }
}
