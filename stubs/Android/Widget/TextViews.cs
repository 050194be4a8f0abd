// Stand-in of Android.Widget's text widgets: TextView, EditText, Button, CompoundButton,
// ToggleButton, CheckBox; they keep their text and state and fire their events.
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
			Normal = 0,
			Spannable = 1,
			Editable = 2
		}

		/// <summary>An editor action (the action key of the keyboard).</summary>
		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e)
			{
				Handled = handled;
				ActionId = actionId;
				Event = e;
			}

			public bool Handled { get; set; }
			public ImeAction ActionId { get; private set; }
			public KeyEvent Event { get; private set; }
		}

		/// <summary>Called on an editor action; true consumes it.</summary>
		public interface IOnEditorActionListener : Android.Runtime.IJavaObject
		{
			bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e);
		}

		private string text = "";
		private IOnEditorActionListener editorActionListener;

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

		public void SetText(string value, BufferType type)
		{
			Text = value;
		}

		public void SetText(int resid)
		{
			Text = Context.Resources.GetString(resid);
		}

		public void Append(string value)
		{
			Text = text + value;
		}

		public int Length()
		{
			return text.Length;
		}

		public string Hint { get; set; }

		public string Error { get; set; }

		public Typeface Typeface { get; set; }

		public float TextSize { get; set; } = 14 * 2.75f;

		public Color CurrentTextColor { get; private set; } = Color.Black;

		public GravityFlags Gravity { get; set; }

		public InputTypes InputType { get; set; }

		public void SetTextColor(Color color)
		{
			CurrentTextColor = color;
		}

		public void SetTextSize(ComplexUnitType unit, float size)
		{
			TextSize = TypedValue.ApplyDimension(unit, size, Context.Resources.DisplayMetrics);
		}

		/// <summary>Runs the editor action as the keyboard's action key does.</summary>
		public virtual void OnEditorAction(ImeAction actionCode)
		{
			if (EditorAction != null)
			{
				var args = new EditorActionEventArgs(true, actionCode, null);
				EditorAction(this, args);
				if (args.Handled)
				{
					return;
				}
			}
			if (editorActionListener != null)
			{
				editorActionListener.OnEditorAction(this, actionCode, null);
			}
		}
	}

	/// <summary>An editable text field.</summary>
	public class EditText : TextView
	{
		public EditText(Context context) : base(context)
		{
			Focusable = true;
		}

		public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Focusable = true;
		}

		public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Focusable = true;
		}

		public IEditable EditableText
		{
			get { return new Editable(Text); }
		}

		public void SetSelection(int index)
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

		public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Clickable = true;
		}

		public Button(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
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
		private IOnCheckedChangeListener checkedListener;

		protected CompoundButton(Context context) : base(context)
		{
		}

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
				if (checkedListener != null)
				{
					checkedListener.OnCheckedChanged(this, value);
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

		public ToggleButton(Context context) : base(context)
		{
			base.Text = textOff;
		}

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

		public string TextOn
		{
			get { return textOn; }
			set { textOn = value; if (Checked) { base.Text = value; } }
		}

		public string TextOff
		{
			get { return textOff; }
			set { textOff = value; if (!Checked) { base.Text = value; } }
		}

		internal override void OnCheckedChanged()
		{
			base.Text = Checked ? textOn : textOff;
		}
	}

	/// <summary>A check box.</summary>
	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context)
		{
		}

		public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	/// <summary>An on/off switch.</summary>
	public class Switch : CompoundButton
	{
		public Switch(Context context) : base(context)
		{
		}

		public Switch(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}
