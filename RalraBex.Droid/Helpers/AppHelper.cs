/*
 * Static helpers. They look up a category colour in RalraBexApplication.CategoriesColor, convert
 * between dp and pixels using display metrics, read total device memory, and turn text into a
 * sharing slug by stripping diacritics and non-slug characters.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using RalraBex.Common;

namespace RalraBex.Droid.Helpers
{
    public static class AppHelper
    {
        static String DefaultColor = "#52D6B8";

        /// <summary>
        /// Matching ignores case through ToLower. A null list or no match returns the default
        /// colour. A null category throws once the list has entries.
        /// </summary>
        public static String GetCategoryColor(String category)
        {
            var categoryColor = DefaultColor;
            if (RalraBexApplication.CategoriesColor != null && RalraBexApplication.CategoriesColor.Any(x => x.Name.ToLower() == category.ToLower()))
            {
                categoryColor = RalraBexApplication.CategoriesColor.FirstOrDefault(x => x.Name.ToLower() == category.ToLower()).Color;
            }
            return categoryColor;
        }

        public static int ConvertDip2Pixels(Context context, int dip)
        {
            // The pixel result is truncated toward zero by the int cast.
            return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dip, context.Resources.DisplayMetrics);
        }

        public static float ConvertPixel2Dp(Context context, int pix)
        {
            // Example: 300 px at density 2.0 gives 150 dp.
            return pix / context.Resources.DisplayMetrics.Density;
        }

        public static float GetDeviceMemory(Context context)
        {
            long totMem = 0;
            try
            {               
                var actManager = (ActivityManager)context.GetSystemService(Context.ActivityService);
                ActivityManager.MemoryInfo memInfo = new ActivityManager.MemoryInfo();
                actManager.GetMemoryInfo(memInfo);
                totMem = memInfo.TotalMem;
            }
            catch
            {
                totMem = 0;
            }
            // Returns the total memory in bytes as a float, or 0 if the lookup fails.
            return totMem;
        }

        public static String RemoveDiacritics(String text)
        {
            // FormD splits accented letters into a base letter plus combining marks, and the loop
            // drops those marks, so "é" becomes "e".
            var outputText = text.Normalize(NormalizationForm.FormD);
            StringBuilder textString = new StringBuilder();
        
            foreach (char character in outputText)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(character) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    textString.Append(character);
            }
            return textString.ToString().Normalize(NormalizationForm.FormC);
        }

        public static String BuildUrlForSharing(String url)
        {
            // Example: "Árbol Café 2!" loses its accent, spaces and "!" and becomes "arbolcafe2".
            // Only digits, ASCII letters, '-' and '_' survive.
            return Regex.Replace(RemoveDiacritics(url), "[^0-9a-zA-Z-_]+", "").ToLower();
        }
    }
}
