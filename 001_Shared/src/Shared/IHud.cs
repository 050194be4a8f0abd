namespace Shared
{
	/// <summary>
	/// The progress indicator shown over a screen while it waits.
	/// </summary>
	public interface IHud
	{
		void Show(string title);
		void SetTitle(string title);
		void Hide();
	}
}
