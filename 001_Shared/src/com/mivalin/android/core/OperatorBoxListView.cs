/*
 * Lists a store's boxes, each with its description and an online or offline word read from the
 * string resources. The adapter's Items are bound to the view model's Boxes, and a tap runs the
 * tapped box's BoxClicked command.
 */
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The store's checkout boxes, online or not; tapping an online one opens it.
    /// </summary>
    [Activity(Label = "OperatorBoxListView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OperatorBoxListView : MenuableActivity<OperatorBoxListViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.operator_boxes_list_root);
            var adapter = new BoundListAdapter<SmartBox>(this, Resource.Layout.operator_smartbox_item, (row, box) =>
            {
                row.FindViewById<TextView>(Resource.Id.titleText).Text = box.description;
                // "online" and "offline" are resource keys, and LocalizedString returns a key
                // unchanged when it has no string resource.
                row.FindViewById<TextView>(Resource.Id.textViewStatus).Text = LanguageUtils.LocalizedString(box.online ? "online" : "offline");
            });
            this.CreateBinding(adapter).For(a => a.Items).To<OperatorBoxListViewModel>(vm => vm.Boxes).Apply();
            var list = FindViewById<ListView>(Resource.Id.listView1);
            list.Adapter = adapter;
            // e.Position indexes Items directly, so the click reads whichever list the binding
            // last set.
            list.ItemClick += (s, e) => adapter.Items[e.Position].BoxClicked.Execute();
        }

        /// <summary>
        /// Left empty, so the admin gesture does nothing on this screen.
        /// </summary>
        protected override void GoAdminExecution()
        {
        }
    }
}
