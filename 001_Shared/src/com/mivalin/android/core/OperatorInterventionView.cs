/*
 * Lists interventions, each with its order number, its message and an approve button that runs the
 * item's Approve command. The adapter's Items are bound to FilteredInterventions and the search
 * box to SearchString, so typing changes the shown list through the view model.
 */
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The store's unapproved interventions, filtered by the typed order id; each row approves its
    /// intervention.
    /// </summary>
    [Activity(Label = "OperatorInterventionView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OperatorInterventionView : MenuableActivity<OperatorInterventionViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.operator_interventions_list_root);
            var adapter = new BoundListAdapter<InterventionItemWrapper>(this, Resource.Layout.operator_intervention_item, (row, item) =>
            {
                row.FindViewById<TextView>(Resource.Id.orderNumberTv).Text = item.orderId.ToString();
                row.FindViewById<TextView>(Resource.Id.interventionMessage).Text = item.message;
                // SetOnClickListener replaces any listener the row had before, so a reused row
                // approves only the item it now shows.
                row.FindViewById(Resource.Id.approveIntervention).SetOnClickListener(new ButtonOnClickListener(() => item.Approve.Execute()));
            });
            var set = this.CreateBindingSet<OperatorInterventionView, OperatorInterventionViewModel>();
            set.Bind(adapter).For(a => a.Items).To(vm => vm.FilteredInterventions);
            set.Bind(FindViewById<EditText>(Resource.Id.searchView)).For(v => v.Text).To(vm => vm.SearchString);
            set.Apply();
            // The list gets the adapter after the bindings are applied.
            FindViewById<ListView>(Resource.Id.interventionList).Adapter = adapter;
        }

        /// <summary>
        /// Left empty: the admin gesture does nothing here.
        /// </summary>
        protected override void GoAdminExecution()
        {
        }
    }
}
