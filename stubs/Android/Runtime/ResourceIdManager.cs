// Stand-in of Mono.Android's Android.Runtime.ResourceIdManager: the ids in the designer are final
// on this device, so there is nothing to update.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}
	}
}
