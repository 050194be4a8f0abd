/*
 * Bare RecyclerView holder for a footer row; it keeps the view and adds no lookups or click
 * handling.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Support.V7.Widget;

using Java.Lang;

namespace com.mivalin.android.core {

    public class FooterViewTemplate : RecyclerView.ViewHolder {

        public FooterViewTemplate(View itemView) : base(itemView) {
        }
    }
}
