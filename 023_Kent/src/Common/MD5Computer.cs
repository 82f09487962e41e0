/*
 * Computes the MD5 hash of a file or stream and returns it as an uppercase hex string with no
 * separators.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace Kent.Common
{
    public class MD5Computer
    {
        private MD5CryptoServiceProvider md5;
        public MD5Computer()
        {
            md5 = new MD5CryptoServiceProvider();
        }

        public string Compute(string FileName)
        {
            return Compute(new FileStream(FileName, FileMode.Open));
        }

        public string Compute(Stream stream)
        {
            byte[] btHash = md5.ComputeHash(stream);
            // Closes the caller's stream once it is hashed, so it cannot be reused.
            stream.Close();
            return ConvertToString(btHash);
        }
        
        private string ConvertToString(byte[] bytes)
        {
            // 16 hash bytes become 32 hex characters once the dashes are removed.
            return BitConverter.ToString(bytes).Replace("-", "");
        }
    }
}
