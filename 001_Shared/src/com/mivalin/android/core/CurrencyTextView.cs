/*
 * Money display that formats the amount with grouping and decimal separators read from string
 * resources, and shrinks the text as the amount gets longer. Setting Text or money runs the same
 * path: resize first, then rebuild the decimal format, then parse and show the amount. The sizing
 * attributes are read only by the two-argument constructor, so views built with the other
 * constructors keep the field defaults.
 */
using System;
using Shared;
using Org.Fabiomsr.Moneytextview;
using Android.Content;
using Android.Util;
using Logger = Android.Util.Log;
using Logger2 = System.Diagnostics.Debug;
using Android.Views;
using System.Timers;
using Android.Runtime;
using Android.Widget;
using Android.Graphics;
using Cirrious.CrossCore;

namespace com.mivalin.android.core
{
    public class CurrencyTextView : MoneyTextView
    {
        private Context context;
        public float size;
        private bool shouldResize = false;
        private bool resizeAllNumber = false;
        private int resizeByStringLength = 0;
        private float ratio;

        public new string Text
        {
            get
            {
                return "4";
            }
            set
            {
                SetCurrencyText(value);
            }
        }

        public double money
        {
            get
            {
                return 4;
            }
            set
            {
                SetCurrencyText((value).ToString());
            }
        }


        public override void SetBaseTextSize(float textSize)
        {
            // The symbol always takes the base size. Decimals match it when resizeAllNumber is
            // set; otherwise they are drawn at 70 percent, so 20 becomes 14.
            SetSymbolTextSize(textSize);
            if (resizeAllNumber)
            {
                SetDecimalsTextSize(textSize);
            }
            else
            {
                SetDecimalsTextSize(textSize * 0.7f);
            }
            base.SetBaseTextSize(textSize);
        }


        private void SetCurrencyText(string value)
        {
            resizeText(value);
            Java.Text.DecimalFormatSymbols decimalFormatSymbols = new Java.Text.DecimalFormatSymbols();

            // The resource must hold the text true or false, because bool.Parse throws on anything
            // else.
            bool includeGroupingSeparator = bool.Parse(context.Resources.GetString(Resource.String.includeGroupingSeparator));

            // With grouping turned off, a space is used as the separator.
            decimalFormatSymbols.GroupingSeparator = includeGroupingSeparator ? ',' : ' ';
            decimalFormatSymbols.DecimalSeparator = context.Resources.GetString(Resource.String.decimalSeparator)[0];
            var decimalFormat = this.Resources.GetString(Resource.String.decimalFormat);
            var df = new Java.Text.DecimalFormat(decimalFormat, decimalFormatSymbols);
            SetDecimalFormat(df);

            float amount;
            try
            {
                // If parsing fails, the amount shown is 0.
                amount = float.Parse(value);
            }
            catch (Exception e)
            {
                amount = 0.0f;
            }

            SetAmount(amount);
        }

        private void resizeText(string value)
        {
            string paddedValue = paddingString(value);

            if (shouldResize)
            {
                var textSize = size;
                // Each character from resizeByStringLength up to the padded length cuts the size
                // by 10 percent. With the default start of 7, the value 1234.50 (7 chars) shrinks
                // once, from 21 to 18.9, and 12345.50 shrinks twice, to about 17.0.
                for (int i = resizeByStringLength; i <= paddedValue.Length; i++)
                    textSize *= 0.9f;

                SetBaseTextSize(textSize);
            }
        }

        /* Take the input value, whose length shouldn't neccessicerily be 2 after the '.' and adds zeros accordingly to the given string */
        private string paddingString(string value)
        {
            var padded = value;
            var decimals = value.Contains(".");
            // Values that already have exactly two decimals pass through unchanged; others are
            // reformatted, so 5 becomes 5.00 and 3.456 becomes 3.46; what does not parse counts as 0.
            if (!decimals || value.Substring(value.IndexOf(".") + 1).Length != 2)
            {
                float parsed;
                float.TryParse(value, out parsed);
                padded = string.Format("{0:0.00}", parsed);
            }

            return padded;
        }

        public CurrencyTextView(Context context) : base(context)
        {
            this.context = context;
        }

        public CurrencyTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            // The indexes read below follow the order of this array, so reordering the array
            // changes which attribute each read picks up.
            var attributes = context.ObtainStyledAttributes(attrs, new int[] { Resource.Attribute.should_resize, Resource.Attribute.resize_all_number, Resource.Attribute.my_text_size, Resource.Attribute.resize_from_string_length, Resource.Attribute.size_ratio });
            shouldResize = attributes.GetBoolean(0, false);
            resizeAllNumber = attributes.GetBoolean(1, true);
            size = attributes.GetDimension(2, 21);
            resizeByStringLength = attributes.GetInteger(3, 7);
            ratio = attributes.GetFloat(4, 6.3f);
            attributes.Recycle();
        }

        public CurrencyTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            this.context = context;
        }

        public CurrencyTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            this.context = context;
        }

        protected CurrencyTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
