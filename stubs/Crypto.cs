// Stand-in for the GeneXus .NET runtime (GxClasses): encryption of links, cookies and hidden values.
// AES (System.Security.Cryptography) with 128-bit keys written as 32 hex digits; what Encrypt64 writes, Decrypt64 reads back.
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Encryption
{
   public static partial class Crypto
   {
      const string DefaultServerKey = "7E2E22D26FF8411B9F3A6AA0D4C0E5B1";

      /* The application's own key: the setting ServerKey, else a fixed one. */
      public static string GetServerKey( )
      {
         string key = ConfigurationManager.AppSettings["ServerKey"];
         return String.IsNullOrEmpty(key) ? DefaultServerKey : key;
      }

      /* A new random key (a session's key). */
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

      public static string Encrypt64( string value, string key )
      {
         using ( Aes aes = NewAes(key) )
         {
            aes.GenerateIV();
            byte[] plain = Encoding.UTF8.GetBytes(value ?? "");
            byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            byte[] all = new byte[aes.IV.Length + cipher.Length];
            aes.IV.CopyTo(all, 0);
            cipher.CopyTo(all, aes.IV.Length);
            return Convert.ToBase64String(all);
         }
      }

      /* The plain text, or "" when the value was not encrypted with this key. */
      public static string Decrypt64( string value, string key )
      {
         try
         {
            byte[] all = Convert.FromBase64String(value ?? "");
            using ( Aes aes = NewAes(key) )
            {
               byte[] iv = new byte[16];
               Array.Copy(all, iv, 16);
               aes.IV = iv;
               return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16));
            }
         }
         catch ( Exception e ) when ( e is FormatException || e is CryptographicException || e is ArgumentException )
         {
            return "";
         }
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
         using ( HMACSHA256 hmac = new HMACSHA256(KeyBytes(key)) )
            return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(value ?? "")));
      }

      static Aes NewAes( string key )
      {
         Aes aes = Aes.Create();
         aes.Key = KeyBytes(key);
         aes.Mode = CipherMode.CBC;
         aes.Padding = PaddingMode.PKCS7;
         return aes;
      }

      /* 32 hex digits are the key's bytes; any other text is hashed into 16 bytes. */
      static byte[] KeyBytes( string key )
      {
         key = (key ?? "").Trim();
         if ( key.Length == 32 )
         {
            try { byte[] b = new byte[16]; for ( int i = 0; i < 16; i++ ) b[i] = Convert.ToByte(key.Substring(2 * i, 2), 16); return b; }
            catch ( FormatException ) { }
         }
         using ( MD5 md5 = MD5.Create() ) return md5.ComputeHash(Encoding.UTF8.GetBytes(key));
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
