/*
 * Feeds a list view with one row per item error: the error's description, and a picture loaded by
 * Glide from the images endpoint. The adapter keeps the caller's list itself, so AddItems grows
 * that same list and refreshes the rows. A row's position is both its index and its id.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The rows of the item errors dialog: each item's picture and description.
    /// </summary>
    public class ItemErrorListAdapter : BaseAdapter<ItemErrorDto>
    {
        private readonly Context context;
        /// <summary>
        /// This is the list passed in, not a copy, so the caller's later changes show on the next
        /// refresh.
        /// </summary>
        private readonly List<ItemErrorDto> errors;

        public ItemErrorListAdapter(Context context, List<ItemErrorDto> errors)
        {
            this.context = context;
            this.errors = errors;
        }

        /// <summary>
        /// Errors that come while the dialog is open join its list.
        /// </summary>
        public void AddItems(List<ItemErrorDto> more)
        {
            errors.AddRange(more);
            // Without this call the list view keeps its old count, and the added errors would not
            // appear.
            NotifyDataSetChanged();
        }

        public override ItemErrorDto this[int position]
        {
            get { return errors[position]; }
        }

        public override int Count
        {
            get { return errors.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused as it is. A new row is inflated without being attached to
            // parent, because the list view adds it itself.
            View row = convertView ?? LayoutInflater.From(context).Inflate(Resource.Layout.basketCalculationErrorRow, parent, false);
            row.FindViewById<TextView>(Resource.Id.errorItemDtoDescription).Text = errors[position].description;
            // The same placeholder shows while the picture loads and when loading fails. Into
            // targets the row's own ImageView, so a reused row gets the new item's picture.
            Glide.With(Application.Context).Load(Configuration.getImagesEndPoint(errors[position].imageFullName)).Placeholder(Resource.Drawable.image_missing2).Error(Resource.Drawable.image_missing2).Into(row.FindViewById<ImageView>(Resource.Id.errorItemDtoImage));
            return row;
        }
    }
}
