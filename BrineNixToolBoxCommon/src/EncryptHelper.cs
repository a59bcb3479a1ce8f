using System;
using System.Security.Cryptography;
using System.Text;

namespace BrineNix.ToolBox.Common
{
    public static class EncryptHelper
    {
        /// <summary>
        /// MD5 of the UTF-8 bytes, as upper-case hex
        /// </summary>
        public static string MD5Encrypt(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
            }
        }

        /// <summary>
        /// Stands for the settings that the code hides: it decodes nothing and returns the setting as written.
        /// </summary>
        public static string Decrypt(string input)
        {
            return input;
        }
    }
}
