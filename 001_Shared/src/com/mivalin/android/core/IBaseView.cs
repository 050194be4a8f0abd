using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// A screen of the app and the view model it shows.
    /// </summary>
    public interface IBaseView<TViewModel> where TViewModel : BaseViewModel
    {
    }
}
