// Replacement of Acr.UserDialogs: alert, confirm and prompt dialogs shown as AlertDialogs on the
// device's top activity, answered through the config's action; written from the app's callers.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Widget;

namespace Acr.UserDialogs
{
	/// <summary>The kind of text a prompt asks for.</summary>
	public enum InputType
	{
		Default,
		DecimalNumber,
		NumericPassword
	}

	/// <summary>An alert: a message and one button; OnAction runs when it closes.</summary>
	public class AlertConfig
	{
		public string Title { get; set; }
		public string Message { get; set; }
		public string OkText { get; set; } = "Ok";
		public Action OnAction { get; set; }
	}

	/// <summary>A question with OK and cancel; OnAction gets true for OK.</summary>
	public class ConfirmConfig
	{
		public string Title { get; set; }
		public string Message { get; set; }
		public string OkText { get; set; } = "Ok";
		public string CancelText { get; set; } = "Cancel";
		public Action<bool> OnAction { get; set; }
	}

	/// <summary>A request for text; OnAction gets the result.</summary>
	public class PromptConfig
	{
		public string Title { get; set; }
		public string Message { get; set; }
		public string OkText { get; set; } = "Ok";
		public string CancelText { get; set; } = "Cancel";
		public InputType InputType { get; set; }
		public Action<PromptResult> OnAction { get; set; }
	}

	/// <summary>The answer to a prompt: whether OK was pressed, and the text.</summary>
	public class PromptResult
	{
		public PromptResult(bool ok, string text)
		{
			Ok = ok;
			Text = text;
		}

		public bool Ok { get; private set; }
		public string Text { get; private set; }
	}

	/// <summary>The dialogs the app shows.</summary>
	public interface IUserDialogs
	{
		IDisposable Prompt(PromptConfig config);
		Task AlertAsync(AlertConfig config);
		Task<bool> ConfirmAsync(ConfirmConfig config);
		Task<PromptResult> PromptAsync(PromptConfig config);
		void ShowLoading(string title = null);
		void HideLoading();
	}

	/// <summary>The app-wide dialog service: a plain UserDialogsImpl unless the app sets another; a new process forgets it.</summary>
	public static class UserDialogs
	{
		private static IUserDialogs instance;

		public static IUserDialogs Instance
		{
			get { return instance ?? (instance = new UserDialogsImpl(null)); }
			set { instance = value; }
		}

		static UserDialogs()
		{
			DeviceProcess.OnStart(() => instance = null);
		}
	}

	/// <summary>
	/// Shows each dialog as an AlertDialog on the top activity (from the given function, else the
	/// task's top) on the UI thread; the config's action gets the answer when the dialog closes.
	/// </summary>
	public class UserDialogsImpl : IUserDialogs
	{
		private readonly Func<Activity> getTopActivity;

		public UserDialogsImpl(Func<Activity> getTopActivity)
		{
			this.getTopActivity = getTopActivity;
		}

		/// <summary>The title of the device's loading state while it shows ("" without a title), else null.</summary>
		public static string LoadingTitle { get; private set; }

		static UserDialogsImpl()
		{
			DeviceProcess.OnStart(() => LoadingTitle = null);
		}

		protected Activity TopActivity
		{
			get { return (getTopActivity == null ? null : getTopActivity()) ?? TaskStack.Top; }
		}

		private AlertDialog Show(AlertDialog.Builder builder, string title, string message, Action closed)
		{
			if (title != null)
			{
				builder.SetTitle(title);
			}
			var dialog = builder.SetMessage(message).Create();
			dialog.DismissEvent += (s, e) => closed();
			if (Looper.MainLooper.IsCurrentThread)
			{
				dialog.Show();
			}
			else
			{
				new Handler(Looper.MainLooper).Post(dialog.Show);
			}
			return dialog;
		}

		public virtual IDisposable Alert(AlertConfig config)
		{
			var builder = new AlertDialog.Builder(TopActivity).SetPositiveButton(config.OkText, (EventHandler<Android.Content.DialogClickEventArgs>)null);
			return Show(builder, config.Title, config.Message, () => config.OnAction?.Invoke());
		}

		public virtual IDisposable Confirm(ConfirmConfig config)
		{
			bool ok = false;
			var builder = new AlertDialog.Builder(TopActivity)
				.SetPositiveButton(config.OkText, (s, e) => ok = true)
				.SetNegativeButton(config.CancelText, (EventHandler<Android.Content.DialogClickEventArgs>)null);
			return Show(builder, config.Title, config.Message, () => config.OnAction?.Invoke(ok));
		}

		public virtual IDisposable Prompt(PromptConfig config)
		{
			bool ok = false;
			var activity = TopActivity;
			var input = new EditText(activity) { Id = Android.Resource.Id.Text1 };
			var builder = new AlertDialog.Builder(activity)
				.SetView(input)
				.SetPositiveButton(config.OkText, (s, e) => ok = true)
				.SetNegativeButton(config.CancelText, (EventHandler<Android.Content.DialogClickEventArgs>)null);
			return Show(builder, config.Title, config.Message, () => config.OnAction?.Invoke(new PromptResult(ok, input.Text)));
		}

		public virtual Task AlertAsync(AlertConfig config)
		{
			var tcs = new TaskCompletionSource<bool>();
			config.OnAction = () => tcs.TrySetResult(true);
			Alert(config);
			return tcs.Task;
		}

		public virtual Task<bool> ConfirmAsync(ConfirmConfig config)
		{
			var tcs = new TaskCompletionSource<bool>();
			config.OnAction = ok => tcs.TrySetResult(ok);
			Confirm(config);
			return tcs.Task;
		}

		public virtual Task<PromptResult> PromptAsync(PromptConfig config)
		{
			var tcs = new TaskCompletionSource<PromptResult>();
			config.OnAction = r => tcs.TrySetResult(r);
			Prompt(config);
			return tcs.Task;
		}

		public virtual void ShowLoading(string title = null)
		{
			LoadingTitle = title ?? "";
		}

		public virtual void HideLoading()
		{
			LoadingTitle = null;
		}
	}
}
