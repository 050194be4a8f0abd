/*
 * Turns popup requests from view models into events raised on the main thread, with their data in
 * PopupEventArgs. Each Displayer method drops the request at once when nothing is subscribed. It
 * checks again inside the dispatched callback, because subscribers can change before that callback
 * runs. A listener such as SmartPopup handles these events and shows the real dialogs, so view
 * models never call dialog code directly.
 */
using System;
using Cirrious.CrossCore.Core;
using Acr.UserDialogs;
using Splat;

namespace Shared
{
    /// <summary>
    /// Each constructor sets only the members its kind of popup uses; the rest stay null or zero.
    /// </summary>
    public class PopupEventArgs : EventArgs
    {

		public SmartException smartException{get;private set;}
		public Action<PromptResult> Action{get;private set;}
		public BaseViewModel ViewModel{ get; set; }
		public int Layout{get;private set;}
		public int xOffset{get;private set;}
		public int yOffset{get;private set;}
		public IBitmap Icon{get;private set;}
        public Action<bool> ConfirmAction { get; private set; }
        public string OkText { get; private set; }
        public string CancelText { get; private set; }



        /// <summary>
        /// Alert form with no view model and no callback.
        /// </summary>
        public PopupEventArgs (SmartException smartException) : this (smartException,null,null)
        {
            
        }

        public PopupEventArgs (SmartException exception, BaseViewModel viewModel, Action<PromptResult> action)
        {
            this.smartException = exception;
            this.ViewModel = viewModel;
            this.Action = action;
        }

        /// <summary>
        /// Prompt form, which leaves ViewModel null.
        /// </summary>
        public PopupEventArgs(Action<PromptResult> action,SmartException exception){
            this.Action = action;
            this.smartException = exception;
        }

        /// <summary>
        /// Null okText or cancelText lets the dialog fall back to localized defaults.
        /// </summary>
        public PopupEventArgs(Action<bool> action, SmartException exception,string okText = null,string cancelText = null, BaseViewModel viewModel = null)
        {
            this.ConfirmAction = action;
            this.smartException = exception;
            this.OkText = okText;
            this.CancelText = cancelText;
            this.ViewModel = viewModel;
        }

		/// <summary>
		/// Toast form, which sets only the icon.
		/// </summary>
		public PopupEventArgs(IBitmap icon){
			this.Icon = icon;
		}


    }

	public class PopupApplicationObject : MvxMainThreadDispatchingObject,ISmartPopup,IPopupSource
	{
		#region IPopupSource implementation
		public event System.EventHandler<PopupEventArgs> PopupReported;
		public event System.EventHandler<PopupEventArgs> PromptReported;
		public event System.EventHandler<PopupEventArgs> ToastReported;
        public event System.EventHandler<PopupEventArgs> ConfirmReported;
		#endregion
		#region IBaseErrorReporter implementation
		public void PopupDisplayer (SmartException exception, BaseViewModel viewModel, Action<PromptResult> action)
		{
            // Without a subscriber the request is discarded and the action is never called.
            if (this.PopupReported == null)
                return;

            this.InvokeOnMainThread(() =>
                {
                    if (this.PopupReported != null)
                        this.PopupReported(this, new PopupEventArgs(exception, viewModel, action));
                }
            );

		}

		public void PromptDisplayer (Action<PromptResult> action,SmartException exception)
		{
            if (this.PromptReported == null)
                return;

            this.InvokeOnMainThread(() =>
                {
                    if (this.PromptReported != null)
                        this.PromptReported(this, new PopupEventArgs(action, exception));
                }
            );
		}

		public void ToastDisplayer (IBitmap icon)
		{
            if (this.ToastReported == null)
                return;

            this.InvokeOnMainThread(() =>
                {
                    if (this.ToastReported != null)
                        this.ToastReported(this, new PopupEventArgs(icon));
                }
            );
		}
        /// <summary>
        /// okText and cancelText stay null unless given, and the listener replaces empty values.
        /// </summary>
        public void ConfirmDisplayer(Action<bool> action, SmartException exception, BaseViewModel viewModel, string okText = null, string cancelText = null)
        {
            if (this.ConfirmReported == null)
                return;

            this.InvokeOnMainThread(() =>
                {
                    if (this.ConfirmReported != null)
                        this.ConfirmReported(this, new PopupEventArgs(action, exception, okText, cancelText, viewModel));
                }
            );

        }
		#endregion
	}
}
