/*
 * Handles a pick from a quantity list in a popup: it closes the popup and sets the selected
 * scanned item's quantity to the picked row's value through the view model.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hardware;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Text.Format;
using Android.Graphics;
using Java.IO;
using Java.Util.Concurrent;

using Shared;
using System.Dynamic;

using Android.Support.V7.Widget;
using Android.Views;
using Java.Util;
using Android.Text;
using Android.Support.V4.Content.Res;
using Cirrious.CrossCore;
using Scandit.Events;

using Scandit.Interfaces;
using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.ViewModels;

using Scandit;
using ScanditBarcodePicker.Android;
using Acr.UserDialogs;
using Com.Mivalin.Api;

namespace com.mivalin.android.core
{
    public class ItemClickListener : Java.Lang.Object, AdapterView.IOnItemClickListener
    {
        private PopupWindow popup;
        private MainViewModel viewModel;
        private ScannedItem selectedItem;

        public ItemClickListener(PopupWindow popup, MainViewModel viewModel, ScannedItem selectedItem)
        {
            this.popup = popup;
            this.viewModel = viewModel;
            this.selectedItem = selectedItem;
        }

        /// <summary>
        /// Row position is zero-based, so the new quantity is position + 1 and only the difference
        /// is applied. Example: with quantity 3, position 0 gives a change of -2, so DeleteItem
        /// removes 2; position 4 gives +2 through AddItem; position 2 changes nothing. The popup
        /// closes even when no item is selected or its quantity is 0.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            popup.Dismiss();
            if (selectedItem != null && selectedItem.quantity > 0)
            {

                int change = ((position + 1) - selectedItem.quantity);
                if (change > 0) viewModel.AddItem(selectedItem.scannedBarcode, change);
                else if (change < 0) viewModel.DeleteItem(selectedItem.scannedBarcode, Math.Abs(change));

            }
        }
    }
}
