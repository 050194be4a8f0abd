/*
 * Lets staff filter and pick a store. Typed text goes into the view model's search string on every
 * change, and backing out signs the operator out.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using Shared;
using Android.Text;
using Android.Views;
using Android.Support.V4.Widget;

using Android.Content.PM;
using Android.Runtime;
using Android.Content;
using Cirrious.MvvmCross.Binding.BindingContext;

namespace com.mivalin.android.core
{
    [Activity(Label = "StorePickerView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class StorePickerView : MenuableActivity<OperatorStorePickerViewModel>
    {
        private RelativeLayout backBtnLayout;
        private EditText searchView;

        /// <summary>
        /// The stores are rows of the list; tapping one chooses it.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.operator_store_selection_root);
            searchView = FindViewById<EditText>(Resource.Id.searchView);
            var adapter = new BoundListAdapter<Store>(this, Resource.Layout.store_spinner, (row, store) => row.FindViewById<TextView>(Resource.Id.spinnerText).Text = store.name);
            this.CreateBinding(adapter).For(a => a.Items).To<OperatorStorePickerViewModel>(vm => vm.FilteredStores).Apply();
            var list = FindViewById<ListView>(Resource.Id.listView1);
            list.Adapter = adapter;
            list.ItemClick += (s, e) => ViewModel.StoreSelectedCommand.Execute(adapter.Items[e.Position]);
        }

        /// <summary>
        /// Fires on each keystroke, so the view model always receives the whole current text.
        /// </summary>
        private void search(object sender, TextChangedEventArgs e)
        {
            ViewModel.SearchString = e.Text.ToString();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Handlers are attached here and removed in OnPause, so each resume and pause pair
            // adds and removes exactly one handler of each kind.
            searchView.TextChanged += search;
            searchView.EditorAction += CloseKeyboardOnDonePressed;
        }

        protected override void OnPause()
        {
            base.OnPause();
            searchView.TextChanged -= search;
            searchView.EditorAction -= CloseKeyboardOnDonePressed;
        }


        /// <summary>
        /// Clears authentication and the operator before closing, so the app is left signed out.
        /// </summary>
        public override void OnBackPressed()
        {
                AppManager.instance.settings.IsAuthenticated = false;
                AppManager.instance.settings.Operator = null;
                ILocalizationUtil loc = Cirrious.CrossCore.Mvx.Resolve<ILocalizationUtil>();
                loc.SignInCompleted();
            this.Finish();
                
        }

        /// <summary>
        /// Left empty, so the admin entry of the shared menu does nothing on this screen.
        /// </summary>
        protected override void GoAdminExecution()
        {

        }

        
    }
}
