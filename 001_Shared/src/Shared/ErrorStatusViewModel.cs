namespace Shared
{
	/// <summary>
	/// The failed payment screen: ErrorText is a string key (or the service's text, which the
	/// screen replaces by the general error).
	/// </summary>
	public class ErrorStatusViewModel : MenuViewModel
	{
		public string ErrorText { get; private set; }

		public void Init(string errorText)
		{
			ErrorText = errorText ?? "internalError";
		}
	}
}
