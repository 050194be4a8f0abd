using System;
using Acr.UserDialogs;

namespace Shared
{
	/// <summary>
	/// Asks for a popup, a prompt or a confirm for an error of a view model.
	/// </summary>
	public interface ISmartPopup
	{
		void PopupDisplayer(SmartException exception, BaseViewModel viewModel, Action<PromptResult> action = null);
		void PromptDisplayer(Action<PromptResult> action, SmartException exception);
		void ConfirmDisplayer(Action<bool> action, SmartException exception, BaseViewModel viewModel, string okText = null, string cancelText = null);
	}

	/// <summary>
	/// Raises the popups that were asked for, for the dialogs to show them.
	/// </summary>
	public interface IPopupSource
	{
		event EventHandler<PopupEventArgs> PopupReported;
		event EventHandler<PopupEventArgs> PromptReported;
		event EventHandler<PopupEventArgs> ToastReported;
		event EventHandler<PopupEventArgs> ConfirmReported;
	}
}
