/*
 * Holder for a loading row. It only passes the item view to RecyclerView.ViewHolder and looks up
 * no child views.
 */
using System;
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using RalraBex.Common;
using RalraBex.Droid.Adapters;
using RalraBex.Models.Enums;

namespace RalraBex.Droid.ViewHolders
{
    public class LoadingViewHolder : RecyclerView.ViewHolder
    {
        #region Constructors
        public LoadingViewHolder(View itemview, Action<int> listener, Context context) : base(itemview)
        {
            
        }
        #endregion 
    }
}
