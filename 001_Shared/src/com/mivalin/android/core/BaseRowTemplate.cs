/*
 * Holds the views of one list row so a RecyclerView adapter can fill them without looking them up
 * again. It also turns a tap on the row into a listener call that carries the row's adapter
 * position. The constructor finds each child view once, hides the swipe-to-delete area and picks
 * how the trash icon is loaded. A tap on rootLayout goes to OnClick, then to the overridable
 * ClickedOnRow.
 */
using Android.App;
using Android.Widget;
using Android.Views;
using Android.Content.Res;
using Android.Support.V7.Widget;
using Android.Graphics.Drawables;

namespace com.mivalin.android.core {
    public class BaseRowTemplate : RecyclerView.ViewHolder, View.IOnClickListener {

        public TextView tvItemName { get; private set; }
        public ImageView ivItemImage2 { get; private set; }
        public TextView vscTv { get; private set; }
        public View rootLayout { get; private set; }
        public View subRootLayout { get; private set; }
        public View deleteSwipeRelative { get; private set; }
        public ImageView deleteImageView { get; private set; }
        protected IClickListener clickListener;

        public BaseRowTemplate(View itemView, IClickListener clickListener) : base(itemView) {
            tvItemName = itemView.FindViewById<TextView>(Resource.Id.tvItemName);
            ivItemImage2 = itemView.FindViewById<ImageView>(Resource.Id.ivItemImage2);
            vscTv = itemView.FindViewById<TextView>(Resource.Id.vscTv);
            rootLayout = itemView.FindViewById<View>(Resource.Id.rootLayout);
            subRootLayout = itemView.FindViewById<View>(Resource.Id.subRootLayout);
            deleteSwipeRelative = itemView.FindViewById<View>(Resource.Id.deleteSwipeRelative);
            // Every new holder starts with the delete area hidden. The layout must contain
            // deleteSwipeRelative and rootLayout, because neither lookup is checked for null.
            deleteSwipeRelative.Visibility = ViewStates.Gone;
            deleteImageView = itemView.FindViewById<ImageView>(Resource.Id.deleteImageView);
            setDeleteImageResource();
            this.clickListener = clickListener;
            rootLayout.SetOnClickListener(this);
        }

        public void OnClick(View v) {
            ClickedOnRow(v);
        }

        /// <summary>
        /// AdapterPosition is read when the tap happens, so it reflects moves since binding;
        /// RecyclerView reports NO_POSITION (-1) while the item is being removed. With no listener
        /// a tap does nothing.
        /// </summary>
        protected virtual void ClickedOnRow(View v) {
            if (clickListener != null) {
                clickListener.OnClick(v, AdapterPosition);
            }
        }

        private void setDeleteImageResource() {
            // The newer branch loads the drawable straight from resources. The older branch
            // inflates the same vector resource through VectorDrawableCompat, using the
            // application's resources and theme.
            if (VersionCheck.IsVersionSdkAbove(Android.OS.BuildVersionCodes.Lollipop)) {
                deleteImageView.SetImageResource(Resource.Drawable.TrashCanSmall);
            } else {
                Drawable DeleteIconDrawable = Android.Support.Graphics.Drawable.VectorDrawableCompat.Create(Application.Context.Resources, Resource.Drawable.TrashCanSmall, Application.Context.Theme);
                deleteImageView.SetImageDrawable(DeleteIconDrawable);
            }
        }
    }
}
