using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace libMain
{
    /// <summary>
    /// The texts of the user interface, read from a "key=text" language file beside the program.
    /// </summary>
    public static class cLanguage
    {
        static readonly Dictionary<String, String> texts = new Dictionary<String, String>();

        public static void Load(String fileName)
        {
            Session.ReadPairs(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName), texts);
        }

        /// <summary>The text of key, or the key itself when the language file lacks it.</summary>
        public static String Get(String key)
        {
            String text;
            return texts.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>Replaces every "@(key)" token in text with Get(key).</summary>
        public static String GetString(String text)
        {
            return Regex.Replace(text, @"@\(([^()]*)\)", m => Get(m.Groups[1].Value));
        }
    }
}
