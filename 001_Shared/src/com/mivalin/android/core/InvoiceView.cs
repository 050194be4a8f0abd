/*
 * Shows an order's invoice as an image and lets the user share it as a PDF. A toggle picks which
 * of two invoice image URLs to load. Each load runs on its own thread, decodes the stream into a
 * bitmap and posts it to the ScaleImageView while a HUD is shown. When a load fails with a missing
 * file or an out-of-memory error, a popup reports it; if the toggle is present, the screen
 * switches to the other invoice, and once both have failed it leaves. Sharing asks the view model
 * for the invoice bytes, writes them to the external cache and opens a send chooser.
 */
using System;
using System.IO;
using System.Json;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.IO;


using Shared;
using com.mivalin.android.core.Views.Image;
using Cirrious.MvvmCross.Views;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

namespace com.mivalin.android.core
{
	[Activity(Label="Invoice", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
	public class InvoiceView : BaseView<InvoiceViewModel>
	{
		/// <summary>
		/// invoiceNotFound is set when the checked-toggle invoice fails and metroInvoiceNotFound
		/// when the unchecked one fails; together they decide when to leave the screen.
		/// </summary>
		private bool invoiceNotFound;
		private bool metroInvoiceNotFound;

		/// <summary>
		/// The toggle picks the invoice shown (checked: the first, unchecked: the second); the
		/// first shows at once.
		/// </summary>
		protected override void OnViewModelSet()
		{
			base.OnViewModelSet();
			SetContentView(Resource.Layout.invoice_root);
			var switchInvoice = FindViewById<ToggleButton>(Resource.Id.switchInvoice);
			switchInvoice.CheckedChange += (sender, e) => switchInvoiceChanged(e.IsChecked);
			FindViewById(Resource.Id.shareLayout).SetOnClickListener(new ButtonOnClickListener(downloadInvoice));
			switchInvoiceChanged(switchInvoice.Checked);
		}
		
		/// <summary>
		/// loadInvoice blocks on network I/O, so it runs on a new thread, and its UI work is posted
		/// back with RunOnUiThread.
		/// </summary>
		private void loadInvoiceThread(string url)
		{
			var thread = new Thread(() =>
            {
                Thread.Sleep(50);
                this.loadInvoice(url);
            });
            thread.Start();
		}

		/// <summary>
		/// Waits for the view model to finish loading by polling IsLoading every 250 ms, then stops
		/// without sharing if there are no invoice bytes or if either offline flag is set.
		/// </summary>
		private async void downloadInvoice(){
			
			bool isIsrael;
			var switchInvoice = FindViewById<ToggleButton>(Resource.Id.switchInvoice);
			// isIsrael is true when the toggle is missing or checked, which matches the invoice
			// the checked state shows.
			isIsrael = switchInvoice == null || switchInvoice.Checked;  
			await ViewModel.ShowInvoice (isIsrael);
			await Task.Run (() => {
				while (ViewModel.IsLoading){
					Thread.Sleep (250);
				}
				if (ViewModel.Invoice == null || ViewModel.isOffline || BaseViewModel.isOffline)
					return;
				StrictMode.VmPolicy.Builder builder = new StrictMode.VmPolicy.Builder ();
				StrictMode.SetVmPolicy (builder.Build ());
				string invoicePath = this.ExternalCacheDir.AbsolutePath 
						+ "/invoice.pdf";
				System.IO.File.WriteAllBytes (
						invoicePath, 
						ViewModel.Invoice);
				var intent = new Intent (Intent.ActionSend);
				// GrantReadUriPermission lets the app picked in the chooser read the shared file.
				intent.AddFlags (ActivityFlags.GrantReadUriPermission);
				intent.SetType ("application/pdf");
				intent.PutExtra (Intent.ExtraStream, Android.Net.Uri.Parse ("file://" + 
						invoicePath));
				intent.PutExtra (Intent.ExtraSubject, "Invoice " + ViewModel.OrderId);
				intent.PutExtra (Intent.ExtraText, "Powered by Mivalin");
				this.StartActivity (Intent.CreateChooser (intent, "Invoice"));
			});
		}
		   
        /// <summary>
        /// Returns to the historical transactions screen and empties the cache directory before
        /// finishing.
        /// </summary>
        public override void OnBackPressed ()
        {
            IMvxViewDispatcher viewLauncher = Cirrious.CrossCore.Mvx.Resolve<IMvxViewDispatcher>();
            viewLauncher.ShowViewModel(MvxViewModelRequest<HistoricalTransactionsViewModel>.GetDefaultRequest());
			clearCache ();
            this.Finish ();
        }

		private void loadInvoice(String url){
			Shared.IHud hud = Cirrious.CrossCore.Mvx.Resolve<Shared.IHud>();
			RunOnUiThread(() => hud.Show(""));
			try{
				var tokenSource=new CancellationTokenSource();
				ScaleImageView imageView = FindViewById<ScaleImageView>(Resource.Id.invoicepdfview);

				using var stream = new Java.Net.URL (url).OpenStream ();

				var bitmap = BitmapFactory.DecodeStream (stream);
				RunOnUiThread (() => {
					hud.Hide ();
					imageView.SetImageBitmap (bitmap);
				});
				

			}
			catch(System.Exception e){
				RunOnUiThread(() => hud.Hide());
				// Only a missing file or an out-of-memory decode shows a popup; any other failure
				// just hides the HUD.
				if (e is Java.IO.FileNotFoundException || e is Java.Lang.OutOfMemoryError){
					var switchInvoice = FindViewById<ToggleButton>(Resource.Id.switchInvoice);
					// The toggle's presence alone selects the two-invoice handling.
					bool isMetro = switchInvoice != null;
					if (isMetro){
						throwMetroInvoiceNotFoundException(switchInvoice);
					}else{
						throwInvoiceNotFoundException();
					}
				}
				
			}
			
			
		}

        /// <summary>
        /// Records which invoice failed and shows the matching popup. Closing the popup disables
        /// the toggle and flips it, which fires CheckedChange and loads the other invoice. Example:
        /// the checked invoice fails, invoiceNotFound becomes true, the toggle goes to unchecked
        /// and the second URL loads; if that also fails, both flags are true and the screen leaves
        /// through OnBackPressed.
        /// </summary>
        private void throwMetroInvoiceNotFoundException(ToggleButton switchInvoice)
        {
            SmartException exception;
            if (switchInvoice.Checked)
            {
                invoiceNotFound = true;
                exception = new InvoiceDownloadFailedSmartException();
            }
            else
            {
                metroInvoiceNotFound = true;
                exception = new MetroInvoiceNotFoundSmartException();
            }

            var popup = Cirrious.CrossCore.Mvx.Resolve<ISmartPopup>();
            popup.PopupDisplayer(exception, ViewModel, obj =>
            {
                ViewModel.isOffline = false; 
                switchInvoice.Enabled = false;
                switchInvoice.Checked = !switchInvoice.Checked;
                if (metroInvoiceNotFound && invoiceNotFound){
                    OnBackPressed();	
                }
                
            });
        }

        /// <summary>
        /// With no toggle there is no other invoice to try, so closing the popup leaves the screen.
        /// </summary>
        private void throwInvoiceNotFoundException()
        {
            var popup = Cirrious.CrossCore.Mvx.Resolve<ISmartPopup>();
            popup.PopupDisplayer(new InvoiceDownloadFailedSmartException(), ViewModel, obj =>
            {
                ViewModel.isOffline = false; 
                OnBackPressed();	
            });
        }

		/// <summary>
		/// Deletes each entry directly under the internal cache directory. Returns false if any
		/// Delete fails or anything throws, including a null listing.
		/// </summary>
		private bool clearCache(){
			try{
				bool result = true;
				Java.IO.File[] files = BaseContext.CacheDir.ListFiles();
				foreach(Java.IO.File f in files){
					if (!f.Delete ()){
						result = false;
					}
				}
				return result;
			}catch{
				return false;
			}
		}

		/// <summary>
		/// Checked loads the full invoice image URL and unchecked loads the second URL for the same
		/// OrderId; both go through loadInvoiceThread.
		/// </summary>
		private void switchInvoiceChanged(bool isChecked){
			string url;
			if (isChecked){
				url = Shared.Configuration.getInvoiceImageFullURL(ViewModel.OrderId);
			}else{
				url = Shared.Configuration.getMetroInvoiceImageForOrder(ViewModel.OrderId);
			}
			loadInvoiceThread(url);
		}
	}
}
