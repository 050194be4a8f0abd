/*
 * Links the view model's ShouldPerformBasketCalculation flag to MainActivity: setting it to true
 * starts the basket calculation on the activity and then clears the flag.
 */
using Shared;

namespace com.mivalin.android.core
{
    public class BasketCalculation
    {
        private MainActivity mainView;

        public BasketCalculation(MainActivity mainView)
        {
            this.mainView = mainView;
        }

        public bool ShouldPerformBasketCalculation
        {
            get { return mainView.ViewModel.ShouldPerformBasketCalculation; }
            // Setting false does nothing. Setting true starts the calculation and resets the view
            // model flag, so a later true triggers it again.
            set
            {
                if (value)
                {
                    this.mainView.startBasketCalculation();
                    mainView.ViewModel.ShouldPerformBasketCalculation = false;
                }
            }
        }
    }
}
