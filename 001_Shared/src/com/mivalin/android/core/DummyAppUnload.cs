/*
 * An IAppUnloader whose Unload does nothing.
 */
using Shared;


namespace com.mivalin.android.core
{
    public class DummyAppUnload : IAppUnloader
    {
        public void Unload()
        {
        }
    }
}
