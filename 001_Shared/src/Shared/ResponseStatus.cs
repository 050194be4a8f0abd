namespace Shared
{
	/// <summary>
	/// Outcome of a server request as told by the response header.
	/// </summary>
	public enum ResponseStatus
	{
		OK,
		ERROR
	}
}
