/*
 * Shows one box's id, its live weight and its camera image, all bound from the view model. The
 * four buttons only call the view model, and new values come back through the bindings. The image
 * arrives as bytes through Image, and its setter decodes them into a bitmap for the camera view
 * each time the binding sets it.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// One checkout box: its scale's weight and its camera's image, read again on update, and the
    /// restart and reset of its scale and of the box.
    /// </summary>
    [Activity(Label = "OperatorBoxView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OperatorBoxView : MenuableActivity<OperatorBoxViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.operator_view_box_root);
            var set = this.CreateBindingSet<OperatorBoxView, OperatorBoxViewModel>();
            set.Bind(FindViewById<TextView>(Resource.Id.titleText)).For(v => v.Text).To(vm => vm.BoxId);
            set.Bind(FindViewById<TextView>(Resource.Id.avgWeightTv)).For(v => v.Text).To(vm => vm.LiveWeight);
            // The activity itself is the target here, so LiveImage reaches the camera view only
            // through the Image setter below.
            set.Bind(this).For(v => v.Image).To(vm => vm.LiveImage);
            set.Apply();
            FindViewById(Resource.Id.getWeightBtn).Click += (s, e) => ViewModel.GetLiveWeight();
            FindViewById(Resource.Id.rebootWeightBtn).Click += (s, e) => ViewModel.RebootScale();
            FindViewById(Resource.Id.resetScaleBtn).Click += (s, e) => ViewModel.ResetScale();
            FindViewById(Resource.Id.resetWaverButton).Click += (s, e) => ViewModel.RebootWaver();
        }

        /// <summary>
        /// Holds the last bytes set, which the getter returns.
        /// </summary>
        private byte[] image;

        public byte[] Image
        {
            get { return image; }
            set
            {
                image = value;
                // Null clears the view; otherwise the whole array is decoded. Bytes that do not
                // decode make DecodeByteArray return null, which also clears the view.
                FindViewById<ImageView>(Resource.Id.boxcamera).SetImageBitmap(value == null ? null : BitmapFactory.DecodeByteArray(value, 0, value.Length));
            }
        }

        /// <summary>
        /// Left empty: the admin gesture does nothing here.
        /// </summary>
        protected override void GoAdminExecution()
        {
        }
    }
}
