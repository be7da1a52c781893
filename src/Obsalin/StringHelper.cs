using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left( string s, int length )
        {
            return s.Length <= length ? s : s.Substring( 0, length );
        }

        public static string Right( string s, int length )
        {
            return s.Length <= length ? s : s.Substring( s.Length - length );
        }

        /// <summary>
        /// The text between the first start and the next end, "" when either is missing.
        /// </summary>
        public static string GetBetween( this string s, string start, string end )
        {
            int i = s.IndexOf( start, StringComparison.Ordinal );
            if (i < 0) return "";
            i += start.Length;
            int j = s.IndexOf( end, i, StringComparison.Ordinal );
            return j < 0 ? "" : s.Substring( i, j - i );
        }

        /// <summary>
        /// RSA with the key pair kept in the key container named key; the cipher text is base64.
        /// </summary>
        public static string EncryptRSA( this string s, string key )
        {
            using (var rsa = KeyPair( key ))
                return Convert.ToBase64String( rsa.Encrypt( Encoding.UTF8.GetBytes( s ), true ) );
        }

        public static string DecryptRSA( this string s, string key )
        {
            using (var rsa = KeyPair( key ))
                return Encoding.UTF8.GetString( rsa.Decrypt( Convert.FromBase64String( s ), true ) );
        }

        static RSACryptoServiceProvider KeyPair( string key )
        {
            return new RSACryptoServiceProvider( new CspParameters { KeyContainerName = key } );
        }
    }
}
