/*
 * Ends the current session. On Start it asks the server to release the signed-in user's order,
 * then shows the splash screen and clears the user, the active order and the extra attributes.
 * With no user, it skips the request and clears everything at once. Any reported error retries the
 * whole release after ten seconds, and a failed retry reaches the same override again.
 */
using System;
using System.Threading.Tasks;

using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;

namespace Shared
{
	public class ReleaseOrderViewModel : BaseViewModel
	{
        public override void Start()
        {
            base.Start();
            load();
        }

        private void load()
        {
            ReleaseOrder();
        }

        async void ReleaseOrderAfterSleep(int seconds)
        {
            // Task.Run moves the blocking Sleep off the caller's thread, so the retry request is
            // issued from a pool thread.
            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(seconds * 1000);                     
                ReleaseOrder();
            });
        }

		async void ReleaseOrder()
		{
			if (AppManager.instance.appUser == null)
			{
				ProcessReturnToSplashResponse(null, true);
				return;
			}
			long userId = AppManager.instance.appUser.id;
			await GeneralAsyncLoad(Configuration.getReleaseOrderFullURL(), userId, ProcessReturnToSplashResponse, true);
		}

		/// <summary>
		/// Also called with null content when there is no user, so it must not read the content. It
		/// clears the session and marks the rating screen as already shown.
		/// </summary>
		private void ProcessReturnToSplashResponse(byte[] byteContent, bool silent)
		{
			Mvx.Resolve<IReleaseOrder>().ShowSplashScreen();
			AppManager.instance.appUser = null;
			AppManager.instance.activeOrder = null;
			AppManager.instance.CleanAdditionalAttributes();
            AppManager.instance.AddObjectToAdditionalAttributes(AppManager.DidShowRatingScreenKey, true);
			GC.Collect();
		}

        public override void BaseReportError(SmartException exception, string url, object obj, Action<byte[], bool> responseStreamHandler, bool silent = false)
        {
            // The base handler is never called, so errors on this screen produce only the delayed
            // retry.
            ReleaseOrderAfterSleep(10);
            return;
        }        
	}
}
