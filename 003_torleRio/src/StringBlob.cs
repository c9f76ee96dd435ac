using System.Collections.Generic;
using System.IO;
using System.Text;

namespace torleRio
{
    /// <summary>
    /// The program's string table, which every string-id helper (LookupString, GetString, ...) reads.
    /// An id is the byte offset of its string in the original table (a 4-byte length, then UTF-16 text).
    /// The texts are in strings.txt, one "id&lt;TAB&gt;text" line each, with \n, \r, \t and \\ escaped.
    /// </summary>
    public static class StringBlob
    {
        private static Dictionary<int, string> table;

        public static string Get(int id)
        {
            if (table == null)
            {
                table = Load();
            }

            string text;
            if (!table.TryGetValue(id, out text))
            {
                throw new KeyNotFoundException("String id " + id + " is not in the string table.");
            }
            return text;
        }

        private static Dictionary<int, string> Load()
        {
            var result = new Dictionary<int, string>();
            using (var stream = typeof(StringBlob).Assembly.GetManifestResourceStream("torleRio.strings.txt"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0)
                    {
                        result[int.Parse(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                }
            }
            return result;
        }

        private static string Unescape(string text)
        {
            var builder = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    c = text[++i];
                    c = c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c;
                }
                builder.Append(c);
            }
            return builder.ToString();
        }
    }
}
