/*
 * Null-tolerant string helpers for length, display, scanning, joining, case-insensitive comparison
 * and character counting.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BELLERO
{
    public class StrUtil
    {
        public static int Length(string text)
        {
            return text == null ? 0: text.Length;
        }

        public static string ToStr(object o)
        {
            return o == null ? "(null)" : o.ToString();
        }

        public static int IndexOfNotAny(string text, char[] anyOf)
        {
            if (text == null) return -1;
            return IndexOfNotAny(text, anyOf, 0, text.Length);
        }

        /// <summary>
        /// There are no bounds checks: startIndex plus count beyond the text throws
        /// IndexOutOfRangeException. E.g. "  ab" with anyOf {' '}, from 0 with count 4, returns 2.
        /// </summary>
        public static int IndexOfNotAny(string text, char[] anyOf, int startIndex, int count)
        {
            if (text == null) return -1;
            for (int i = 0; i < count; ++i)
                if (Array.IndexOf(anyOf, text[startIndex + i]) < 0)
                    return startIndex + i;
            return -1;
        }

        /// <summary>
        /// E.g. {"a","b"} with "/" gives "a/b", or "a/b/" when last is true. An empty collection
        /// gives "", or just "/" when last is true.
        /// </summary>
        public static string Cat(IEnumerable<string> coll, string separator, bool last)
        {
            bool first = true;
            StringBuilder sb = new StringBuilder();
            foreach (string text in coll)
            {
                if (!first) sb.Append(separator);
                first = false;
                sb.Append(text);
            }
            if (last) sb.Append(separator);
            return sb.ToString();
        }

        public static bool EqualsNoCase(string a, string b)
        {
            return String.Equals(a, b, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Unlike EqualsNoCase, a null text throws here, as it does in EndsWithNoCase.
        /// </summary>
        public static bool StartsWithNoCase(string text, string prefix)
        {
            return text.StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase);
        }

        public static bool EndsWithNoCase(string text, string postfix)
        {
            return text.EndsWith(postfix, StringComparison.CurrentCultureIgnoreCase);
        }

        public static void CopyIf(ref string dst, string src)
        {
            // dst keeps its value when src is null or empty.
            if (!String.IsNullOrEmpty(src))
                dst = src;
        }

        public static int CountOf(string text, char value)
        {
            if (text == null) return 0;

            int count = 0;
            // Each IndexOf hit bumps count and restarts one past the hit. E.g. "a,b,,c" with ','
            // finds 1, 3 and 4, then -1, giving 3.
            for (int i = 0;
                (i = text.IndexOf(value, i)) >= 0;
                ++i, ++count) ;
            return count;
        }
    }

}
