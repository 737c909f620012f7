using System;
using System.IO;
using System.Security.Cryptography;

namespace ByteScan
{
    /// <summary>
    /// Hashes a whole file, so that byte-identical files can be told apart from distinct ones.
    /// </summary>
    public class DTHasher
    {
        /// <summary>
        /// Returns the MD5 of the file's bytes as a hex string.
        /// </summary>
        public static string GetMD5Hash(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream fileStream = File.OpenRead(path))
            {
                return BitConverter.ToString(md5.ComputeHash(fileStream)).Replace("-", "");
            }
        }
    }
}
