using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The rows of the payment options: each option by its localized name.
    /// </summary>
    public class PaymentOptionsAdapter : BaseAdapter<PaymentOption>
    {
        private readonly Activity context;
        private readonly IList<PaymentOption> options;

        public PaymentOptionsAdapter(Activity context, IList<PaymentOption> options)
        {
            this.context = context;
            this.options = options;
        }

        public override PaymentOption this[int position]
        {
            get { return options[position]; }
        }

        public override int Count
        {
            get { return options.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var row = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.payment_options_row, parent, false);
            row.FindViewById<TextView>(Resource.Id.paymentOptionTitle).Text = LanguageUtils.LocalizedString("paymentOption" + options[position].name);
            return row;
        }
    }
}
