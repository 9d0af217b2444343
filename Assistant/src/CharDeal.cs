using System;
using System.IO;
using System.Security.Cryptography;

namespace Assistant
{
    public class CharDeal
    {
        private const string CHECK_CODE_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// A random code of letters and digits, used as the key of a group or a meter database.
        /// </summary>
        public static string GenerateCheckCode(int length)
        {
            byte[] random = new byte[length];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }
            char[] code = new char[length];
            for (int i = 0; i < length; i++)
            {
                code[i] = CHECK_CODE_CHARS[random[i] % CHECK_CODE_CHARS.Length];
            }
            return new string(code);
        }

        /// <summary>
        /// True when the path is usable as a file or folder name: not empty, no invalid path
        /// characters, and not longer than the system allows.
        /// </summary>
        public static bool IsFileNameInvalid(string path)
        {
            if (string.IsNullOrEmpty(path) || path.Length >= 248)
            {
                return false;
            }
            return path.IndexOfAny(Path.GetInvalidPathChars()) < 0;
        }

        /// <summary>
        /// LanguageId of the lookup tables for the App.config language: 0 Chinese, 1 English.
        /// </summary>
        public static int GetLanguageTypeByValue(string language)
        {
            if (language != null && language.StartsWith("en", StringComparison.OrdinalIgnoreCase))
            {
                return 1;
            }
            return 0;
        }
    }
}
