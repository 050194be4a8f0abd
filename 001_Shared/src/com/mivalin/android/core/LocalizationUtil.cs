using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The checkpoint app's fonts, and its home screen after the sign-in: the scan screen.
    /// </summary>
    public class LocalizationUtil : ILocalizationUtil
    {
        protected Context context;

        public LocalizationUtil(Context context)
        {
            this.context = context;
        }

        public string GetBoldFontName()
        {
            return "fonts/OpenSans-Bold.ttf";
        }

        public string GetRegularFontName()
        {
            return "fonts/OpenSans-Regular.ttf";
        }

        /// <summary>
        /// The payment service's additional fields of the card form: each field of the layout by
        /// its tag (BuyerId), with its text.
        /// </summary>
        public Dictionary<string, string> GetMobilePaymentAdditionalData(LinearLayout fieldsLayout)
        {
            var data = new Dictionary<string, string>();
            for (int i = 0; i < fieldsLayout.ChildCount; i++)
            {
                var field = fieldsLayout.GetChildAt(i) as EditText;
                if (field != null && field.Tag != null)
                {
                    data[field.Tag.ToString()] = field.Text;
                }
            }
            return data;
        }

        public void SignInCompleted()
        {
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
        }
    }
}
