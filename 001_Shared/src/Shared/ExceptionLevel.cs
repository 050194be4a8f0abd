namespace Shared
{
	/// <summary>
	/// How a SmartException is shown: an alert of its kind, a confirm (Approve) or a password prompt.
	/// </summary>
	public enum ExceptionLevel
	{
		Error,
		Info,
		Warning,
		Approve,
		Password
	}
}
