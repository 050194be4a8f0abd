// Stand-in of Android.Widget's text widgets: TextView, EditText, Button, CompoundButton,
// ToggleButton; they keep their text and state and fire their events.
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
	/// <summary>A view that shows text.</summary>
	public class TextView : View
	{
		/// <summary>How set text is kept.</summary>
		public enum BufferType
		{
			Spannable = 1
		}

		/// <summary>An editor action (the action key of the keyboard).</summary>
		public class EditorActionEventArgs : EventArgs
		{
			/// <summary>
			/// The handled flag and key event are dropped here, unlike Xamarin.Android's
			/// EditorActionEventArgs, which exposes them as Handled and Event.
			/// </summary>
			public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e)
			{
				ActionId = actionId;
			}

			public ImeAction ActionId { get; private set; }
		}

		private string text = "";

		public TextView(Context context) : base(context)
		{
		}

		public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
		{
		}

		public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			if (attrs != null)
			{
				string v = attrs.GetAttributeValue(null, "text");
				if (v != null)
				{
					text = LayoutInflater.ResolveText(context, v);
				}
				v = attrs.GetAttributeValue(null, "hint");
				if (v != null)
				{
					Hint = LayoutInflater.ResolveText(context, v);
				}
			}
		}

		public TextView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>The text; a change fires BeforeTextChanged, TextChanged and AfterTextChanged.</summary>
		public virtual string Text
		{
			get { return text; }
			set
			{
				string old = text;
				string now = value ?? "";
				if (BeforeTextChanged != null)
				{
					BeforeTextChanged(this, new TextChangedEventArgs(old, 0, old.Length, now.Length));
				}
				text = now;
				if (TextChanged != null)
				{
					TextChanged(this, new TextChangedEventArgs(now, 0, old.Length, now.Length));
				}
				if (AfterTextChanged != null)
				{
					AfterTextChanged(this, new AfterTextChangedEventArgs(new Editable(now)));
				}
			}
		}

		/// <summary>
		/// The buffer type is ignored in this stub, and the text is kept only as a plain string.
		/// </summary>
		public void SetText(string value, BufferType type)
		{
			Text = value;
		}

		public string Hint { get; set; }

		public string Error { get; set; }

		public Typeface Typeface { get; set; }

		public float TextSize { get; set; } = 14 * 2.75f;

		public GravityFlags Gravity { get; set; }

		/// <summary>
		/// Empty body: this stub does not store the color, unlike Android, which sets the text
		/// color.
		/// </summary>
		public void SetTextColor(Color color)
		{
		}

		public void SetTextSize(ComplexUnitType unit, float size)
		{
			TextSize = TypedValue.ApplyDimension(unit, size, Context.Resources.DisplayMetrics);
		}

		/// <summary>Runs the editor action as the keyboard's action key does.</summary>
		public virtual void OnEditorAction(ImeAction actionCode)
		{
			// Only the EditorAction handlers run here. Android also takes its own default step for
			// an unhandled action, such as moving focus to the next field for Next, and this stub
			// does not.
			if (EditorAction != null)
			{
				var args = new EditorActionEventArgs(true, actionCode, null);
				EditorAction(this, args);
			}
		}
	}

	/// <summary>An editable text field.</summary>
	public class EditText : TextView
	{
		public EditText(Context context) : base(context)
		{
		}

		public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	/// <summary>A clickable text button.</summary>
	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
			Clickable = true;
		}

		public Button(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Clickable = true;
		}
	}

	/// <summary>A button with a checked state that a click toggles.</summary>
	public abstract class CompoundButton : Button
	{
		/// <summary>A change of the checked state.</summary>
		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked)
			{
				IsChecked = isChecked;
			}

			public bool IsChecked { get; private set; }
		}

		/// <summary>Called when the checked state changes.</summary>
		public interface IOnCheckedChangeListener : Android.Runtime.IJavaObject
		{
			void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
		}

		private bool isChecked;

		protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			string v = attrs == null ? null : attrs.GetAttributeValue(null, "checked");
			if (v != null)
			{
				isChecked = bool.Parse(v);
			}
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		/// <summary>The checked state; a change fires CheckedChange and the listener.</summary>
		public virtual bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
				{
					return;
				}
				isChecked = value;
				OnCheckedChanged();
				if (CheckedChange != null)
				{
					CheckedChange(this, new CheckedChangeEventArgs(value));
				}
			}
		}

		internal virtual void OnCheckedChanged()
		{
		}

		public virtual void Toggle()
		{
			Checked = !Checked;
		}

		public override bool PerformClick()
		{
			Toggle();
			base.PerformClick();
			return true;
		}
	}

	/// <summary>An on/off button whose text follows its state.</summary>
	public class ToggleButton : CompoundButton
	{
		private string textOn = "ON";
		private string textOff = "OFF";

		public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			string v = attrs == null ? null : attrs.GetAttributeValue(null, "textOn");
			if (v != null)
			{
				textOn = LayoutInflater.ResolveText(context, v);
			}
			v = attrs == null ? null : attrs.GetAttributeValue(null, "textOff");
			if (v != null)
			{
				textOff = LayoutInflater.ResolveText(context, v);
			}
			base.Text = Checked ? textOn : textOff;
		}

		internal override void OnCheckedChanged()
		{
			base.Text = Checked ? textOn : textOff;
		}
	}
}
