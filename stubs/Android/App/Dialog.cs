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
		void Cancel();
		void Dismiss();
	}

	/// <summary>Called when a dialog's button is clicked.</summary>
	public interface IDialogInterfaceOnClickListener : Android.Runtime.IJavaObject
	{
		void OnClick(IDialogInterface dialog, int which);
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

	/// <summary>Called when a dialog is cancelled.</summary>
	public interface IDialogInterfaceOnCancelListener : Android.Runtime.IJavaObject
	{
		void OnCancel(IDialogInterface dialog);
	}

	/// <summary>A click on a dialog's button.</summary>
	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which)
		{
			Which = which;
		}

		public int Which { get; private set; }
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
		private IDialogInterfaceOnCancelListener cancelListener;

		public Dialog(Context context) : this(context, 0)
		{
		}

		public Dialog(Context context, int themeResId)
		{
			Context = context;
			Window = new Window(context);
			Cancelable = true;
		}

		public Context Context { get; private set; }

		public Window Window { get; private set; }

		public string Title { get; private set; }

		public bool Cancelable { get; private set; }

		public event EventHandler DismissEvent;

		public event EventHandler ShowEvent;

		public event EventHandler CancelEvent;

		public bool IsShowing
		{
			get { lock (Showing) { return Showing.Contains(this); } }
		}

		public LayoutInflater LayoutInflater
		{
			get { return new LayoutInflater(Context); }
		}

		public virtual void SetContentView(int layoutResID)
		{
			Window.ContentFrame.RemoveAllViews();
			LayoutInflater.Inflate(layoutResID, Window.ContentFrame, true);
		}

		public virtual void SetContentView(View view)
		{
			Window.ContentFrame.RemoveAllViews();
			Window.ContentFrame.AddView(view);
		}

		public View FindViewById(int id)
		{
			return Window.FindViewById(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)Window.FindViewById(id);
		}

		public virtual void SetTitle(string title)
		{
			Title = title;
		}

		public void SetTitle(int titleId)
		{
			SetTitle(Context.Resources.GetString(titleId));
		}

		public void SetCancelable(bool flag)
		{
			Cancelable = flag;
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

		public void SetOnCancelListener(IDialogInterfaceOnCancelListener l)
		{
			cancelListener = l;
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

		public void Hide()
		{
			lock (Showing)
			{
				Showing.Remove(this);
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

		/// <summary>Cancels the dialog (as the back key does): the cancel listeners, then dismiss.</summary>
		public virtual void Cancel()
		{
			if (CancelEvent != null)
			{
				CancelEvent(this, EventArgs.Empty);
			}
			if (cancelListener != null)
			{
				cancelListener.OnCancel(this);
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
			root = new LinearLayout(context) { Orientation = Orientation.Vertical };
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

		public void SetIcon(int iconId)
		{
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

			public Builder(Context context, int themeResId) : this(context)
			{
			}

			public Context Context
			{
				get { return context; }
			}

			private Builder Step(Action<AlertDialog> step)
			{
				steps.Add(step);
				return this;
			}

			public Builder SetTitle(string title) { return Step(d => d.SetTitle(title)); }
			public Builder SetTitle(int titleId) { return SetTitle(context.Resources.GetString(titleId)); }
			public Builder SetMessage(string message) { return Step(d => d.SetMessage(message)); }
			public Builder SetMessage(int messageId) { return SetMessage(context.Resources.GetString(messageId)); }
			public Builder SetView(View view) { return Step(d => d.SetView(view)); }
			public Builder SetView(int layoutResId) { return Step(d => d.SetView(LayoutInflater.From(context).Inflate(layoutResId, null))); }
			public Builder SetIcon(int iconId) { return this; }
			public Builder SetCancelable(bool cancelable) { return Step(d => d.SetCancelable(cancelable)); }
			public Builder SetOnDismissListener(IDialogInterfaceOnDismissListener l) { return Step(d => d.SetOnDismissListener(l)); }
			public Builder SetOnCancelListener(IDialogInterfaceOnCancelListener l) { return Step(d => d.SetOnCancelListener(l)); }

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { return Step(d => d.SetButton(DialogButtons.Positive, text, handler)); }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { return Step(d => d.SetButton(DialogButtons.Negative, text, handler)); }
			public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetPositiveButton(context.Resources.GetString(textId), handler); }
			public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetNegativeButton(context.Resources.GetString(textId), handler); }
			public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener l) { return SetPositiveButton(text, Wrap(l)); }
			public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener l) { return SetNegativeButton(text, Wrap(l)); }

			private static EventHandler<DialogClickEventArgs> Wrap(IDialogInterfaceOnClickListener l)
			{
				return l == null ? (EventHandler<DialogClickEventArgs>)null : (s, e) => l.OnClick((IDialogInterface)s, e.Which);
			}

			public AlertDialog Create()
			{
				var d = new AlertDialog(context);
				foreach (var step in steps)
				{
					step(d);
				}
				return d;
			}

			public AlertDialog Show()
			{
				var d = Create();
				d.Show();
				return d;
			}
		}
	}
}
