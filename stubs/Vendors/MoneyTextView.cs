// Stand-in of MoneyTextView (Org.Fabiomsr.Moneytextview), a view that draws an amount with its
// currency symbol: it keeps what it is given and shows the formatted amount as its text.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Org.Fabiomsr.Moneytextview
{
	/// <summary>An amount shown with its symbol, in the given decimal format.</summary>
	public class MoneyTextView : TextView
	{
		public MoneyTextView(Context context) : base(context)
		{
		}

		public MoneyTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public MoneyTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public MoneyTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr)
		{
		}

		protected MoneyTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public float Amount { get; private set; }

		public string Symbol { get; private set; }

		public Java.Text.DecimalFormat DecimalFormat { get; private set; }

		public virtual void SetBaseTextSize(float size)
		{
		}

		public void SetSymbolTextSize(float size)
		{
		}

		public void SetDecimalsTextSize(float size)
		{
		}

		public void SetDecimalFormat(Java.Text.DecimalFormat format)
		{
			DecimalFormat = format;
			Show();
		}

		public void SetAmount(float amount)
		{
			Amount = amount;
			Show();
		}

		public void SetSymbol(string symbol)
		{
			Symbol = symbol;
			Show();
		}

		private void Show()
		{
			var format = DecimalFormat ?? new Java.Text.DecimalFormat("#,##0.00", new Java.Text.DecimalFormatSymbols());
			base.Text = Symbol + format.Format(Amount);
		}
	}
}

namespace MoneyView
{
	/// <summary>The binding's own namespace, which the app imports; it holds nothing the app uses.</summary>
	internal static class Namespace
	{
	}
}
