/*
 * A caller fills the properties and then calls ShowModal. ShowModal builds a non-cancelable
 * AlertDialog in AlertDialogStyle and adds positive and negative buttons according to ModalType
 * and the WithPositive and WithNegative flags. Each button runs its Action if one is set. After
 * showing the dialog, it turns off all-caps on both button views. Context must be set before the
 * call, because it supplies the dialog and every button label.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using RalraBex.Models.Enums;

namespace RalraBex.Droid.Helpers
{
    public class ModalHelper
    {
        public String Message { get; set; }
        public String Title { get; set; }
        public Boolean WithPositive { get; set; }
        public Boolean WithNegative { get; set; }
        public Action PositiveAction { get; set; }
        public Action NegativeAction { get; set; }
        public Context Context { get; set; }
        public ModalType ModalType { get; set; }
        public void ShowModal()
        {
            Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(Context, Resource.Style.AlertDialogStyle);
            dialog.SetTitle(Title);
            dialog.SetMessage(Message);
            // With cancel disabled, back presses and outside touches do not close the dialog, so
            // the user has to use a wired button.
            dialog.SetCancelable(false);

            switch (ModalType)
            {
                // OkCancel labels the positive button with the conectate string. The other types
                // use reintentar_conexion.
                case ModalType.OkCancel:
                    if (WithPositive)
                    {
                        dialog.SetPositiveButton(Context.GetString(Resource.String.conectate), (senderAlert, args) =>
                        {
                            // A null PositiveAction is skipped, and the button then only closes
                            // the dialog.
                            PositiveAction?.Invoke();
                        });
                    }
                    if (WithNegative)
                    {
                        dialog.SetNegativeButton(Context.GetString(Resource.String.cancelar), (senderAlert, args) =>
                        {
                            NegativeAction?.Invoke();
                        });
                    }
                    break;
                case ModalType.OkTryAgain:
                    if (WithPositive)
                    {
                        dialog.SetPositiveButton(Context.GetString(Resource.String.reintentar_conexion), (senderAlert, args) =>
                        {
                            PositiveAction?.Invoke();
                        });
                    }
                    if (WithNegative)
                    {
                        dialog.SetNegativeButton(Context.GetString(Resource.String.cancelar), (senderAlert, args) =>
                        {
                            
                            NegativeAction?.Invoke();
                        });
                    }
                    break;
                // The OkOnly button only closes the dialog and never calls PositiveAction.
                case ModalType.OkOnly:
                    if (WithPositive)
                    {
                        dialog.SetPositiveButton(Context.GetString(Resource.String.reintentar_conexion), (senderAlert, args) =>
                        {
                            return;
                        });
                    }
                    break;
                // OkOnlyWithAction offers at most one button, so no negative action is ever wired.
                case ModalType.OkOnlyWithAction:
                    if (WithPositive)
                    {
                        dialog.SetPositiveButton(Context.GetString(Resource.String.reintentar_conexion), (senderAlert, args) =>
                        {
                            PositiveAction?.Invoke();
                        });
                    }
                    break;
                // Any other ModalType value behaves like OkTryAgain: the retry and cancel labels,
                // each wired to its Action.
                default:
                    if (WithPositive)
                    {
                        dialog.SetPositiveButton(Context.GetString(Resource.String.reintentar_conexion), (senderAlert, args) =>
                        {
                            PositiveAction?.Invoke();
                        });
                    }
                    if (WithNegative)
                    {
                        dialog.SetNegativeButton(Context.GetString(Resource.String.cancelar), (senderAlert, args) =>
                        {
                            NegativeAction?.Invoke();
                        });
                    }
                    break;
            }
            
            // The dialog is shown before its buttons are fetched, because the button views are set
            // up while the dialog is being shown.
            var dialogToShow = dialog.Create();
            dialogToShow.Show();
            var oBtnPositive = dialogToShow.GetButton((int)DialogButtonType.Positive);
            var oBtnNegative = dialogToShow.GetButton((int)DialogButtonType.Negative);
            // Buttons keep the casing of their string resources instead of the theme's uppercase.
            oBtnPositive.SetAllCaps(false);
            oBtnNegative.SetAllCaps(false);
        }
    }
}
