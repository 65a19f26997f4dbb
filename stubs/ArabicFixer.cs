// Stand-in for the Arabic text package (ArabicSupport.ArabicFixer), written for this project: shapes
// Arabic letters into their joined presentation forms and orders the text for a left-to-right TextMesh.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        // How many forms each letter has in Presentation Forms-B, in letter order (U+0621..U+063A, then
        // U+0641..U+064A): 1 for hamza, 2 for letters that join only to the right, 4 for both ways.
        const string FormCounts = "12222424244444222244444444" + "4444444224";
        const string Alefs = "\u0622\u0623\u0625\u0627";

        static int Index(char c)
        {
            if (c >= '\u0621' && c <= '\u063A') return c - '\u0621';
            if (c >= '\u0641' && c <= '\u064A') return c - '\u0641' + 26;
            return -1;
        }

        static bool IsLetter(char c) { return Index(c) >= 0; }

        static int Forms(char c) { return FormCounts[Index(c)] - '0'; }

        /// <summary>The isolated form; final, initial and medial follow it.</summary>
        static int Isolated(char c) { return 0xFE80 + FormCounts.Take(Index(c)).Sum(n => n - '0'); }

        public static string Fix(string text)
        {
            if (!text.Any(IsLetter)) return text;
            var shaped = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (!IsLetter(c)) { shaped.Append(c); continue; }
                bool joinsPrevious = i > 0 && IsLetter(text[i - 1]) && Forms(text[i - 1]) == 4 && Forms(c) > 1;
                bool hasNext = i + 1 < text.Length && IsLetter(text[i + 1]);
                if (c == '\u0644' && hasNext && Alefs.IndexOf(text[i + 1]) >= 0)
                {
                    shaped.Append((char)(0xFEF5 + 2 * Alefs.IndexOf(text[i + 1]) + (joinsPrevious ? 1 : 0)));
                    i++;
                    continue;
                }
                bool joinsNext = Forms(c) == 4 && hasNext && Forms(text[i + 1]) > 1;
                int form = joinsNext ? (joinsPrevious ? 3 : 2) : (joinsPrevious ? 1 : 0);
                shaped.Append((char)(Isolated(c) + form));
            }
            return Order(shaped.ToString());
        }

        /// <summary>
        /// Orders a right-to-left line for display: a Latin run (from a Latin letter to the last Latin letter
        /// or digit before the next Arabic letter) and a number (digits with a single '.' or ',' between
        /// them) keep their reading order; everything else reads right to left.
        /// </summary>
        static string Order(string text)
        {
            var units = new List<string>();
            for (int i = 0; i < text.Length; i++)
            {
                int end = i;
                if (char.IsLetter(text[i]) && !IsArabic(text[i]))
                {
                    for (int j = i; j < text.Length && !(char.IsLetter(text[j]) && IsArabic(text[j])); j++)
                        if (char.IsLetterOrDigit(text[j])) end = j;
                }
                else if (char.IsDigit(text[i]))
                {
                    while (end + 1 < text.Length && (char.IsDigit(text[end + 1])
                        || ".,".IndexOf(text[end + 1]) >= 0 && char.IsDigit(text[end]) && end + 2 < text.Length && char.IsDigit(text[end + 2])))
                        end++;
                }
                units.Insert(0, text.Substring(i, end - i + 1));
                i = end;
            }
            return string.Concat(units);
        }

        static bool IsArabic(char c) { return c >= '\u0600' && c <= '\u06FF' || c >= '\uFB50' && c <= '\uFEFF'; }
    }
}
