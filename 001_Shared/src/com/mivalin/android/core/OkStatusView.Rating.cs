namespace com.mivalin.android.core
{
    /// <summary>
    /// The success screen's rating popup.
    /// </summary>
    public partial class OkStatusView
    {
        private void ShowRatingPopUp()
        {
            if (!IsFinishing)
            {
                popUp = RatingPopUp.Show(this, ratingBarChanged);
            }
        }
    }
}
