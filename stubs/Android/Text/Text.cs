// Stand-in of Android.Text: text-change event args and editable text.
using System;
using System.Collections.Generic;

namespace Android.Text
{
	/// <summary>Editable text (the text of an EditText).</summary>
	public interface IEditable : Android.Runtime.IJavaObject, IEnumerable<char>
	{
	}

	/// <summary>A string as editable text.</summary>
	internal class Editable : Java.Lang.Object, IEditable
	{
		private readonly string text;

		public Editable(string text)
		{
			this.text = text ?? "";
		}

		public IEnumerator<char> GetEnumerator()
		{
			return text.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return text.GetEnumerator();
		}

		public override string ToString()
		{
			return text;
		}
	}

	/// <summary>A change of a text view's text: the new text and which characters changed.</summary>
	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
		{
			Text = text;
		}

		public IEnumerable<char> Text { get; private set; }
	}

	/// <summary>The text after a change.</summary>
	public class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs(IEditable editable)
		{
		}
	}
}
