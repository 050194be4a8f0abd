/*
 * Admin dashboard screen: it binds the staff id and the order total from the view model and feeds
 * the search box's text into ViewModel.SearchString on each change. The text and editor handlers
 * are attached in OnResume and removed in OnPause, so a paused screen pushes no search text. Back
 * goes to the operator menu and finishes this activity.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Shared;
using Cirrious.MvvmCross.Views;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Android.Text;
using Cirrious.MvvmCross.Binding.BindingContext;

namespace com.mivalin.android.core.admin
{
	[Activity(Label="Dashboard", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]			
	public class AdminDashboardView : MenuableActivity<AdminDashboardViewModel>
	{
		private RelativeLayout backBtnLayout;
		private EditText searchView;

		/// <summary>
		/// The orders' list binds itself to the filtered orders; the staff member and the count are
		/// bound here.
		/// </summary>
		protected override void OnViewModelSet()
		{
			base.OnViewModelSet();
			SetContentView(Resource.Layout.AdminDashboard_root);
			searchView = FindViewById<EditText>(Resource.Id.searchView);
			var set = this.CreateBindingSet<AdminDashboardView, AdminDashboardViewModel>();
			set.Bind(FindViewById<TextView>(Resource.Id.adminNameTv)).For(v => v.Text).To(vm => vm.AdminId);
			set.Bind(FindViewById<TextView>(Resource.Id.activeOrders)).For(v => v.Text).To(vm => vm.TotalOrders);
			set.Apply();
		}

		private void search(object sender, Android.Text.TextChangedEventArgs e)
		{
			ViewModel.SearchString = e.Text.ToString();
		}

		protected override void OnResume()
        {
			
			base.OnResume ();
			searchView.TextChanged += new EventHandler<TextChangedEventArgs> (search);
			searchView.EditorAction += CloseKeyboardOnDonePressed;
		}

        protected override void OnPause()
        {
        	base.OnPause();
			// A new delegate over the same method and target compares equal to the one added in
			// OnResume, so this removes it.
			searchView.TextChanged -= new System.EventHandler<Android.Text.TextChangedEventArgs> (search);
			searchView.EditorAction -= CloseKeyboardOnDonePressed;
        }

        /// <summary>
        /// The admin action does nothing on this screen.
        /// </summary>
        protected override void GoAdminExecution()
        {

        }

        public override void OnBackPressed()
        {
            IMvxViewDispatcher viewLauncher = Cirrious.CrossCore.Mvx.Resolve<IMvxViewDispatcher>();
            viewLauncher.ShowViewModel(MvxViewModelRequest<OperatorMenuViewModel>.GetDefaultRequest());	
            this.Finish ();
        }
	}
}
