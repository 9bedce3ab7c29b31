using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Util
{
    public static class StringExtensions
    {
        /// <summary>The same number of c as s has characters.</summary>
        public static string MaskString(this string s, char c)
        {
            return new string(c, (s ?? string.Empty).Length);
        }

        /// <summary>Masks s with c, leaving keep characters visible at its end (keepEnd) or start.</summary>
        public static string MaskString(this string s, bool keepEnd, int keep, char c)
        {
            s = s ?? string.Empty;
            if (s.Length <= keep) return s;
            return keepEnd
                ? new string(c, s.Length - keep) + s.Substring(s.Length - keep)
                : s.Substring(0, keep) + new string(c, s.Length - keep);
        }

        public static void AddIfUniqueRange(List<string> target, List<string> source)
        {
            foreach (var item in source)
            {
                if (!target.Contains(item)) target.Add(item);
            }
        }

        /// <summary>True when any element contains the text.</summary>
        public static bool ContainsNekiDio(this string[] array, string text)
        {
            return array.Any(a => a != null && a.Contains(text));
        }

        /// <summary>True when any element is the text.</summary>
        public static bool ContainsByContent(this string[] array, string text)
        {
            return array.Any(a => a == text);
        }

        /// <summary>The text between the first start and the next end: "pid/123/" gives "123".</summary>
        public static string ExtractString(this string s, string start, string end)
        {
            var from = s.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return string.Empty;
            from += start.Length;
            var to = s.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? string.Empty : s.Substring(from, to - from);
        }

        /// <summary>Drops the scheme, so that the host comes first.</summary>
        public static string TrimUrl(this string url)
        {
            var scheme = url.IndexOf("://", StringComparison.Ordinal);
            return scheme < 0 ? url : url.Substring(scheme + 3);
        }

        public static bool ContainsCaseInsensitive(this string s, string value)
        {
            return s != null && s.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static bool Contains(this string s, string value, StringComparison comparison)
        {
            return s.IndexOf(value, comparison) >= 0;
        }

        public static bool Contains(this string s, char c)
        {
            return s.IndexOf(c) >= 0;
        }

        public static string EnsureEndsWithTwoDots(this string s)
        {
            return s.EndsWith(":") ? s : s + ":";
        }

        public static string EnsureEndsWithDot(this string s)
        {
            return s.EndsWith(".") ? s : s + ".";
        }

        public static string StripTagsRegex(this string s)
        {
            return Regex.Replace(s ?? string.Empty, "<.*?>", string.Empty);
        }

        public static DateTime UnixTimeStampToDateTime(this long unixTimeStamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTimeStamp).ToLocalTime();
        }

        public static string ConvertToFormat(this DateTime date)
        {
            return date.ToShortDateString();
        }
    }
}
