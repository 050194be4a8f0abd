// Stand-in of Android.App.Dialog and AlertDialog (with its Builder) and the DialogInterface
// listeners: open dialogs are kept for the device, which prints them and lets them be answered.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Content
{
	/// <summary>A dialog as its listeners see it.</summary>
	public interface IDialogInterface : Android.Runtime.IJavaObject
	{
	}

	/// <summary>Called when a dialog is dismissed.</summary>
	public interface IDialogInterfaceOnDismissListener : Android.Runtime.IJavaObject
	{
		void OnDismiss(IDialogInterface dialog);
	}

	/// <summary>Called when a dialog is shown.</summary>
	public interface IDialogInterfaceOnShowListener : Android.Runtime.IJavaObject
	{
		void OnShow(IDialogInterface dialog);
	}

	/// <summary>A click on a dialog's button.</summary>
	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which)
		{
		}
	}

	/// <summary>Which button of a dialog.</summary>
	public static class DialogButtons
	{
		public const int Positive = -1;
		public const int Negative = -2;
	}
}

namespace Android.App
{
	/// <summary>A window over the activity with its own content view.</summary>
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		/// <summary>The dialogs showing, oldest first.</summary>
		public static readonly List<Dialog> Showing = new List<Dialog>();

		private IDialogInterfaceOnDismissListener dismissListener;
		private IDialogInterfaceOnShowListener showListener;

		public Dialog(Context context) : this(context, 0)
		{
		}

		public Dialog(Context context, int themeResId)
		{
			Window = new Window(context);
			Cancelable = true;
		}

		public Window Window { get; private set; }

		public string Title { get; private set; }

		public bool Cancelable { get; private set; }

		public event EventHandler DismissEvent;

		public event EventHandler ShowEvent;

		public event EventHandler CancelEvent;

		public virtual void SetContentView(View view)
		{
			Window.ContentFrame.RemoveAllViews();
			Window.ContentFrame.AddView(view);
		}

		public virtual void SetTitle(string title)
		{
			Title = title;
		}

		public void SetCanceledOnTouchOutside(bool cancel)
		{
		}

		public void SetOnDismissListener(IDialogInterfaceOnDismissListener l)
		{
			dismissListener = l;
		}

		public void SetOnShowListener(IDialogInterfaceOnShowListener l)
		{
			showListener = l;
		}

		protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
		{
		}

		private bool created;

		/// <summary>Shows the dialog (created on first show) and tells the show listeners.</summary>
		public virtual void Show()
		{
			if (!created)
			{
				created = true;
				OnCreate(null);
			}
			lock (Showing)
			{
				if (Showing.Contains(this))
				{
					return;
				}
				Showing.Add(this);
			}
			if (ShowEvent != null)
			{
				ShowEvent(this, EventArgs.Empty);
			}
			if (showListener != null)
			{
				showListener.OnShow(this);
			}
		}

		/// <summary>Closes the dialog and tells the dismiss listeners.</summary>
		public virtual void Dismiss()
		{
			lock (Showing)
			{
				if (!Showing.Remove(this))
				{
					return;
				}
			}
			if (DismissEvent != null)
			{
				DismissEvent(this, EventArgs.Empty);
			}
			if (dismissListener != null)
			{
				dismissListener.OnDismiss(this);
			}
		}

		/// <summary>Cancels the dialog (as the back key does): the cancel event, then dismiss.</summary>
		public virtual void Cancel()
		{
			if (CancelEvent != null)
			{
				CancelEvent(this, EventArgs.Empty);
			}
			Dismiss();
		}
	}

	/// <summary>A dialog with a title, a message, an optional view and up to three buttons.</summary>
	public class AlertDialog : Dialog
	{
		private readonly LinearLayout root;
		private readonly TextView titleView;
		private readonly TextView messageView;
		private readonly FrameLayout custom;
		private readonly Button[] buttons = new Button[3];

		protected internal AlertDialog(Context context) : base(context)
		{
			root = new LinearLayout(context);
			titleView = new TextView(context) { Id = Android.Resource.Id.Title, Visibility = ViewStates.Gone };
			messageView = new TextView(context) { Id = Android.Resource.Id.Message, Visibility = ViewStates.Gone };
			custom = new FrameLayout(context) { Id = Android.Resource.Id.Custom };
			root.AddView(titleView);
			root.AddView(messageView);
			root.AddView(custom);
			int[] ids = { Android.Resource.Id.Button1, Android.Resource.Id.Button2, Android.Resource.Id.Button3 };
			for (int i = 0; i < 3; i++)
			{
				buttons[i] = new Button(context) { Id = ids[i], Visibility = ViewStates.Gone };
				root.AddView(buttons[i]);
			}
			base.SetContentView(root);
		}

		public override void SetTitle(string title)
		{
			base.SetTitle(title);
			titleView.Text = title;
			titleView.Visibility = ViewStates.Visible;
		}

		public void SetMessage(string message)
		{
			messageView.Text = message;
			messageView.Visibility = message == null ? ViewStates.Gone : ViewStates.Visible;
		}

		public void SetView(View view)
		{
			custom.RemoveAllViews();
			if (view != null)
			{
				custom.AddView(view);
			}
		}

		/// <summary>The positive (-1), negative (-2) or neutral (-3) button.</summary>
		public Button GetButton(int whichButton)
		{
			return buttons[-whichButton - 1];
		}

		public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var b = GetButton(whichButton);
			b.Text = text;
			b.Visibility = ViewStates.Visible;
			b.SetOnClickListener(null);
			b.Click += (s, e) =>
			{
				if (handler != null)
				{
					handler(this, new DialogClickEventArgs(whichButton));
				}
				Dismiss();
			};
		}

		/// <summary>Builds an alert dialog.</summary>
		public class Builder : Java.Lang.Object
		{
			private readonly Context context;
			private readonly List<Action<AlertDialog>> steps = new List<Action<AlertDialog>>();

			public Builder(Context context)
			{
				this.context = context;
			}

			private Builder Step(Action<AlertDialog> step)
			{
				steps.Add(step);
				return this;
			}

			public Builder SetTitle(string title) { return Step(d => d.SetTitle(title)); }
			public Builder SetMessage(string message) { return Step(d => d.SetMessage(message)); }
			public Builder SetView(View view) { return Step(d => d.SetView(view)); }

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { return Step(d => d.SetButton(DialogButtons.Positive, text, handler)); }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { return Step(d => d.SetButton(DialogButtons.Negative, text, handler)); }

			public AlertDialog Create()
			{
				var d = new AlertDialog(context);
				foreach (var step in steps)
				{
					step(d);
				}
				return d;
			}
		}
	}
}
