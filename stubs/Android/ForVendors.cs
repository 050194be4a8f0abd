// Stand-in of java.text's DecimalFormat and DecimalFormatSymbols, which the MoneyTextView stand-in
// takes: a number pattern with its separators, formatted with .NET's number formatting.
using System.Globalization;

namespace Java.Text
{
	/// <summary>The separators a decimal format uses.</summary>
	public class DecimalFormatSymbols : Java.Lang.Object
	{
		public char GroupingSeparator { get; set; } = ',';

		public char DecimalSeparator { get; set; } = '.';
	}

	/// <summary>Formats numbers by a pattern such as "#,##0.00".</summary>
	public class DecimalFormat : Java.Lang.Object
	{
		private readonly string pattern;
		private readonly NumberFormatInfo info;

		public DecimalFormat(string pattern, DecimalFormatSymbols symbols)
		{
			this.pattern = pattern;
			info = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
			info.NumberGroupSeparator = symbols.GroupingSeparator.ToString();
			info.NumberDecimalSeparator = symbols.DecimalSeparator.ToString();
		}

		public string Format(double number)
		{
			return number.ToString(pattern, info);
		}
	}
}
