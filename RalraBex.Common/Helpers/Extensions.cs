/*
 * Extension helpers that turn raw strings and enum values into display text: capitalising a word,
 * stripping markup tags, reading enum descriptions, removing accents, and taking the first or last
 * segment of a slash-separated category path with hyphens turned into spaces. Each method stands
 * alone and shares no state.
 */
using System;
using System.Text;
using System.Linq;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Globalization;

namespace RalraBex.Common.Helpers
{
    public static class Extensions
    {
        public static string FirstCharToUpper(this string s)
        {
            // Check for empty string.  
            if (String.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            // Uses current-culture rules and lower-cases everything after the first character, so
            // "hELLO wORLD" becomes "Hello world".
            return char.ToUpper(s[0]) + s.Substring(1).ToLower();
        }

        public static string StripHtml(this string text)
        {
            // The lazy match removes each tag separately, and (.|\n) lets a tag span lines, so
            // "<b>x</b>" yields "x".
            var regEx = "<(.|\\n)*?>";
            return Regex.Replace(text, regEx, string.Empty);
        }

        public static string GetEnumDescription(this Enum value)
        {
            // Reads the DescriptionAttribute on the enum member. GetField returns null for a value
            // that is not a named member, such as a combined flags value, which gets its name.
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString())?.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }

        public static string RemoveDiacritics(this string text)
        {
            var formD = text.Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder();

            foreach (var ch in formD)
            {
                var uc = CharUnicodeInfo.GetUnicodeCategory(ch);
                // FormD splits "é" into "e" plus a combining accent, which is a non-spacing mark
                // and gets dropped. FormC then recomposes what remains, so "canción" becomes
                // "cancion".
                if (uc != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(ch);
                }
            }

            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        public static string GetParsedLastCategoryName(this string category)
        {
            try
            {
                string finalReturn = category;
                // Without a slash the text comes back unchanged, hyphens included. A null category
                // throws inside the try, and the catch returns null.
                if (!category.Contains('/'))
                {
                    return finalReturn;
                }
                var index = category.LastIndexOf('/');
                // Takes the text after the last slash, so "deportes/futbol-local" gives "futbol
                // local". A trailing slash gives an empty string.
                finalReturn = category.Substring(index + 1);
                return finalReturn?.Replace("-", " ");
            }
            catch
            {
                return category;
            }
        }

        public static string GetParsedFirstCategoryName(this string category)
        {
            try
            {
                string finalReturn = category;
                if (!category.Contains('/'))
                {
                    return finalReturn;
                }
                var index = category.IndexOf('/');
                // Takes the text before the first slash, so "deportes/futbol-local" gives
                // "deportes".
                finalReturn = category.Substring(0, index);
                return finalReturn?.Replace("-", " ");
            }
            catch
            {
                return category;
            }
        }
    }
}
