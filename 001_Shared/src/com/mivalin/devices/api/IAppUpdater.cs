using System;

namespace com.mivalin.devices.api
{
	/// <summary>
	/// Fetches a new version of the app and installs it; OnComplete tells whether it succeeded.
	/// </summary>
	public interface IAppUpdater
	{
		event EventHandler<bool> OnComplete;
		void Update(string apkUrl, Action<int> percentChanged);
	}
}
