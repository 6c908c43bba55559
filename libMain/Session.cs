using System;
using System.Collections.Generic;
using System.IO;

namespace libMain
{
    /// <summary>
    /// The program's settings, kept as "Key=Value" lines in session.ini beside the program.
    /// </summary>
    public static class Session
    {
        static readonly Dictionary<String, String> values = new Dictionary<String, String>();

        static String FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "session.ini"); }
        }

        public static void Load()
        {
            ReadPairs(FilePath, values);
        }

        /// <summary>Fills pairs with the "key=value" lines of a file; a missing file leaves it empty.</summary>
        internal static void ReadPairs(String path, Dictionary<String, String> pairs)
        {
            // Clearing first means a reload drops keys that left the file; a missing file leaves
            // no settings at all.
            pairs.Clear();
            if (!File.Exists(path)) return;
            foreach (String line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                // eq > 0 skips lines without '=' and lines starting with it. Only the key is
                // trimmed, so "A = 5" gives key "A" and value " 5". A repeated key keeps its last
                // value.
                if (eq > 0) pairs[line.Substring(0, eq).Trim()] = line.Substring(eq + 1);
            }
        }

        public static void Save()
        {
            List<String> lines = new List<String>();
            foreach (KeyValuePair<String, String> pair in values) lines.Add(pair.Key + "=" + pair.Value);
            // The whole file is rewritten from memory, so every setting held now is saved, not
            // only the changed ones.
            File.WriteAllLines(FilePath, lines);
        }

        public static String GetStr(String key, String defaultValue)
        {
            String value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static Int32 GetInt(String key, Int32 defaultValue)
        {
            Int32 value;
            // A missing key reads as empty and gives the default. Trimming lets " 5" read as 5.
            return Int32.TryParse(GetStr(key, String.Empty).Trim(), out value) ? value : defaultValue;
        }

        public static void UpdateStr(String key, String value)
        {
            values[key] = value;
        }
    }
}
