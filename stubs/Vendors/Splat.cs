// Stand-in of Splat's IBitmap (a platform-neutral bitmap), which the served Splat no longer holds.
namespace Splat
{
	/// <summary>A bitmap passed around without being looked into.</summary>
	public interface IBitmap
	{
	}
}
