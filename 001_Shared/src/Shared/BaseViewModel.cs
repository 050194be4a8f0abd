using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Shared
{
	/// <summary>
	/// Base of every view model: hands each request to the registered IAsyncLoader, keeps the
	/// loading state, and reports failures through the popup.
	/// </summary>
	public abstract class BaseViewModel : MvxViewModel
	{
		/// <summary>
		/// True while the app works from offline data.
		/// </summary>
		public static bool isOffline;

		/// <summary>
		/// The requests under way; cancelling one ends it as OperationCanceled.
		/// </summary>
		public List<CancellationTokenSource> cancelSrcs = new List<CancellationTokenSource>();

		private bool _isLoading;
		private bool _isSearching;

		public BaseViewModel()
		{
			OkPressedOnSmartPopup = true;
			SecondsForTimeoutException = 30;
		}

		/// <summary>
		/// Seconds a request may take before it is cancelled.
		/// </summary>
		public int SecondsForTimeoutException { get; set; }

		/// <summary>
		/// True while no popup of this view model is open.
		/// </summary>
		public bool OkPressedOnSmartPopup { get; set; }

		public bool IsLoading
		{
			get { return _isLoading; }
			set
			{
				_isLoading = value;
				RaisePropertyChanged(() => IsLoading);
			}
		}

		/// <summary>
		/// True while a request is under way.
		/// </summary>
		public bool IsSearching
		{
			get { return _isSearching; }
			set
			{
				_isSearching = value;
				RaisePropertyChanged(() => IsSearching);
			}
		}

		public Task<bool> GeneralAsyncLoad(string url, Action<byte[], bool> responseStreamHandler, bool silent = false)
		{
			return GeneralAsyncLoad(url, null, responseStreamHandler, silent);
		}

		/// <summary>
		/// Sends obj as JSON (a string as it is) to url and gives the response to the handler.
		/// A failure goes to BaseReportError, then to errorHandler if there is one; a silent request
		/// shows no popup of its own. Returns whether the request succeeded.
		/// </summary>
		public async Task<bool> GeneralAsyncLoad(string url, object obj, Action<byte[], bool> responseStreamHandler, bool silent = false, Action<SmartException> errorHandler = null)
		{
			var cancelSrc = new CancellationTokenSource(TimeSpan.FromSeconds(SecondsForTimeoutException));
			cancelSrcs.Add(cancelSrc);
			IsLoading = true;
			IsSearching = true;
			try
			{
				string body = obj == null ? null : obj as string ?? JsonConvert.SerializeObject(obj);
				byte[] response = await Task.Run(() => Mvx.Resolve<IAsyncLoader>().Load(url, body, cancelSrc.Token), cancelSrc.Token);
				responseStreamHandler(response, silent);
				IsSearching = false;
				IsLoading = false;
				OnLoadingComplete();
				return true;
			}
			catch (OperationCanceledException)
			{
				IsSearching = false;
				IsLoading = false;
				// A request that the user cancelled ends quietly; one that timed out is reported.
				if (!cancelledByUser.Remove(cancelSrc))
				{
					OperationCanceled();
				}
			}
			catch (SmartException exception)
			{
				IsSearching = false;
				IsLoading = false;
				BaseReportError(exception, url, obj, responseStreamHandler, silent);
				errorHandler?.Invoke(exception);
			}
			catch (Exception exception)
			{
				IsSearching = false;
				IsLoading = false;
				Mvx.Error("Request failed: " + exception.Message);
				BaseReportError(new GeneralSmartException(), url, obj, responseStreamHandler, silent);
				errorHandler?.Invoke(new GeneralSmartException());
			}
			finally
			{
				cancelSrcs.Remove(cancelSrc);
			}
			return false;
		}

		private readonly HashSet<CancellationTokenSource> cancelledByUser = new HashSet<CancellationTokenSource>();

		/// <summary>
		/// Cancels a request for the user, e.g. when they leave its screen; the request ends later,
		/// not inside the caller's loop over cancelSrcs.
		/// </summary>
		public void cancelToken(CancellationTokenSource cancelSrc)
		{
			cancelledByUser.Add(cancelSrc);
			cancelSrc.CancelAsync();
		}

		/// <summary>
		/// Called for every failed request; a request that is not silent reports the error.
		/// </summary>
		public virtual void BaseReportError(SmartException exception, string url, object obj, Action<byte[], bool> responseStreamHandler, bool silent = false)
		{
			OnBaseReportError(exception);
			if (!silent)
			{
				ReportError(exception);
			}
		}

		public virtual void OnBaseReportError(Exception exception)
		{
			Mvx.Trace("Request failed: " + exception.GetType().Name);
		}

		public virtual void ReportError(SmartException exception)
		{
			Mvx.Resolve<ISmartPopup>().PopupDisplayer(exception, this);
		}

		public virtual void OnLoadingComplete()
		{
		}

		/// <summary>
		/// Called when a request was cancelled or timed out.
		/// </summary>
		public virtual void OperationCanceled()
		{
		}

		public virtual void SubscribeMessenger()
		{
		}

		public virtual void UnsubsribeMessenger()
		{
		}
	}
}
