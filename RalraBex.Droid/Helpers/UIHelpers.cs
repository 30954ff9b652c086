/*
 * Reads the theme's actionBarSize attribute through the given context and returns it in pixels. If
 * the attribute cannot be resolved, it returns 0.
 */
using System;
using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;
using Android.Runtime;
using Android.OS;
using Uri = Android.Net.Uri;
using RalraBex.Common;
using RalraBex.Models.Models;
using System.Net.Http;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Text;
using Android.Graphics;
using static Android.Widget.TextView;
using RalraBex.Services;
using Android.Graphics.Drawables;
using Android.Net;
using RalraBex.Models.Enums;
using RalraBex.Droid.Adapters;
using Android.Content;
using Firebase.Analytics;
using Newtonsoft.Json;
using Android.Util;

namespace RalraBex.Droid.Helpers
{
    public class UIHelpers
    {
        public static int GetActionbarHeight(Context context)
        {
            int[] attrs = new int[] { Resource.Attribute.actionBarSize };
            var ta = context.ObtainStyledAttributes(attrs);
            // Index 0 is the only requested attribute, and 0 is the fallback.
            int ret = ta.GetDimensionPixelSize(0, 0);
            // Recycle hands the typed array back to the system, so it must come after the value is
            // read.
            ta.Recycle();

            return ret;
        }

    }
}
