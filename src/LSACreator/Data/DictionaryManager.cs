/*
 * Reads and writes plain-text translation dictionaries as a map from source phrase to target
 * phrase. Escape and Unescape undo each other, so tabs and line breaks inside phrases survive the
 * one-entry-per-line format.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LSACreator.Data
{
    // TXT dictionary: one entry a line, source and target separated by a tab,
    // with backslash, tab and line breaks escaped in both phrases.
    public static class DictionaryManager
    {
        public static Dictionary<string, string> ReadDictionaryFromFile(string path, Encoding encoding)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // A null encoding means UTF-8.
            foreach (string line in File.ReadAllLines(path, encoding ?? Encoding.UTF8))
            {
                // Only the first tab splits the line: escaped phrases contain no raw tab, so
                // anything after it belongs to the target.
                int tab = line.IndexOf('\t');
                if (tab < 0)
                    continue;
                // If a source phrase appears twice, the target on its last line wins.
                dictionary[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
            }
            return dictionary;
        }

        public static void WriteDictionaryToFile(string path, Dictionary<string, string> dictionary, Encoding encoding)
        {
            // The file is overwritten; entries are written in the dictionary's enumeration order,
            // each ending in CRLF.
            using (StreamWriter writer = new StreamWriter(path, false, encoding ?? Encoding.UTF8))
            {
                foreach (KeyValuePair<string, string> pair in dictionary)
                {
                    writer.Write(Escape(pair.Key));
                    writer.Write('\t');
                    writer.Write(Escape(pair.Value));
                    writer.Write("\r\n");
                }
            }
        }

        private static string Escape(string text)
        {
            // A null phrase is written as empty and reads back as an empty string, not null.
            if (text == null)
                return string.Empty;
            // Backslashes must be doubled first; done later, the backslashes just added for tabs
            // and line breaks would be doubled too. Example: "C:\new" becomes "C:\\new", which
            // Unescape turns back into "C:\new" rather than into a line break.
            return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                // A lone trailing backslash is kept as it is; an escaped character other than t, n
                // or r, including a second backslash, is taken literally.
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    i++;
                    switch (text[i])
                    {
                        case 't': sb.Append('\t'); break;
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        default: sb.Append(text[i]); break;
                    }
                }
                else
                    sb.Append(text[i]);
            }
            return sb.ToString();
        }
    }
}
