/*
 * Routes payment-screen events to a PosPaymentView through its properties: each setter calls one
 * view method and every getter returns a fixed value, so only assignments have any effect.
 */
namespace com.mivalin.android.core
{

public class FinishedWithBagsListener
{
    PosPaymentView mainView;
    public bool didDinish { get { return false; } set {
            if(value)
                mainView.FinishedChoosingBags(); } }
    public bool changeQuantity { get { return false; } set {
            mainView.refreshTable();
        }
    }
    public bool didGetBags { get { return false; } set {
            if (value && !(bool)Shared.AppManager.instance.GetObjectFromAdditionalAttributes(Shared.AppManager.DidChooseBagsKey)){
                mainView.bagsViewBindHandler();
            }
        }
    }
    /// <summary>
    /// A value of -1 means no row, so nothing is refreshed.
    /// </summary>
    public int refreshRow { get { return 0; } set{
            if(value != -1)
              mainView.RefreshRow(value);
        }
    }

    public FinishedWithBagsListener(PosPaymentView view)
    {
        mainView = view;
    }
}

}
