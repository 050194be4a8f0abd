/*
 * Shows the guessed items of the EwpsAndGuessView screen, each with its image, name,
 * already-scanned quantity and an add button. The constructor binds ItemsSource to the view
 * model's GuessedItems, and every assignment redraws all rows. Tapping a row's add button runs the
 * view model's AddItemCommand with that row's item.
 */
using System;
using System.Collections.ObjectModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Com.Bumptech.Glide;
using Shared;
using static Android.Views.View;

namespace com.mivalin.android.core
{
    public class GuessedItemsRecyclerAdapter : RecyclerView.Adapter
    {
        WeakReference<Context> _weakContext;

        /// <summary>
        /// Sets the items source for the adapter
        /// </summary>
        /// <value>Items source.</value>
        public ObservableCollection<GuessedItem> ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                NotifyDataSetChanged();
            }
        }


        private IClickListener clickListener;
        private ObservableCollection<GuessedItem> _itemsSource;

        public GuessedItemsRecyclerAdapter(Context context)
        {
            _weakContext = new WeakReference<Context>(context);
            // Rows receive this listener, and it ignores clicks; the add button has its own
            // handler, set in OnBindViewHolder.
            clickListener = new ClickListener(new Action<Android.Views.View, int>((view, position) =>
            {
                return;
            }));

            (context as EwpsAndGuessView).CreateBinding(this).For(source => source.ItemsSource).To((EwpsAndGuessViewModel vm) => vm.GuessedItems).Apply();
        }

        /// <summary>
        /// The count is read straight from ItemsSource, so it must be set before the list asks for
        /// the count.
        /// </summary>
        public override int ItemCount => ItemsSource.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = ItemsSource[position];
            var itemHolder = holder as GuessedItemViewHolder;

            Glide.With(Application.Context)
            .Load(item.scannedItem.item.imageUrl)
            .Placeholder(Resource.Drawable.image_missing2)
            .Error(Resource.Drawable.image_missing2)
            .Into(itemHolder.ivItemImage2);


            // Only a qty above zero changes the image to Add_Product; for zero or less, the image
            // is left as it is.
            if (item.qty > 0)
            {
                itemHolder.ibAddButton.SetImageResource(Resource.Drawable.Add_Product);
            }

            // Each bind sets a new listener that captures this item, so a recycled row runs the
            // command for the item it currently shows.
            itemHolder.ibAddButton.SetOnClickListener(new ButtonOnClickListener(() =>
            {
                // The context is read from the weak reference at tap time and must be an
                // EwpsAndGuessView.
                Context context; _weakContext.TryGetTarget(out context); var guessView = context as EwpsAndGuessView;

                guessView.ViewModel.AddItemCommand.Execute(item);
            }));

            // For example, a scanned quantity of 3 shows the localized label followed by a space
            // and 3.
            itemHolder.tvItemQuantity.Text = LanguageUtils.LocalizedString("guessedItemAlreadyScanned") + " " + item.scannedItem.quantity;
            itemHolder.tvItemName.Text = item.scannedItem.item.shortName;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemLayout = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.guessedItemsList_view, parent, false);
            return new GuessedItemViewHolder(itemLayout, clickListener);
        }
    }
}
