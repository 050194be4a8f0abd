/*
 * Runs the payment screen for the active order. After OnViewModelSet wires the layout and
 * bindings, the order either goes straight to its scannable code or first passes through a
 * bag-choosing panel, reached through bagsViewBindHandler and left through FinishedChoosingBags.
 * handleCheckoutView draws the code, a CODE_128 barcode of the member id or a QR of the order id,
 * and starts AskPosState, which keeps polling until the order turns Paid and then sets
 * PosPaymentComplete on the view model. The needAnimations flag, the two panels, the shared popUp
 * and lastViewUsed link the bag quantity controls to the floating price animation. The lifecycle
 * overrides stop the polling on pause and start it again on resume.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using MoneyView;
using Shared;
using ZXing.Mobile;
using Acr.UserDialogs;
using static Android.Widget.RatingBar;

namespace com.mivalin.android.core
{
	[Activity(Label = "PosPaymentView", ScreenOrientation = ScreenOrientation.Portrait)]
	public partial class PosPaymentView : MenuableActivity<PosPaymentViewModel>, View.IOnTouchListener
	{
		/// <summary>
		/// WebView that plays a bundled HTML page while the code is pending; it is made invisible
		/// once the code bitmap is shown.
		/// </summary>
		private WebView loadingQrIv;
		/// <summary>
		/// Holds whichever popup was created last, either the quantity picker or the user-details
		/// popup; setLastViewUsed dismisses it.
		/// </summary>
		private PopupWindow popUp;

		/// <summary>
		/// The checkout panel and the bag panel share screen space and are swapped by alpha,
		/// translation or visibility; the layout may lack the bag panel, so bagsLayout is
		/// null-checked before use.
		/// </summary>
		private RelativeLayout checkoutLayout, bagsLayout;

		/// <summary>
		/// Filled in by handleBagsView before the bag panel slides in; FinishedChoosingBags reuses
		/// it to slide the panel out to the left, and it stays 0 if that measuring step never ran.
		/// </summary>
		private int screenWidthInPixel;

		private ISharedPreferences prefs;

		/// <summary>
		/// MinValue makes the first back press always fall outside the 1500 ms window, so it only
		/// shows the toast.
		/// </summary>
		private DateTime lastPressTime = DateTime.MinValue;
		private const long doublePressInterval_ms = 1500;

		private System.Threading.Thread ratingThread;

		/// <summary>
		/// Compared by reference inside each posted callback; replacing it or setting it to null
		/// makes any earlier pending callback return without polling.
		/// </summary>
		private Handler posStateHandler;

		private IMvxMessenger messenger;

		/// <summary>
		/// Created only when the bag panel is shown; RefreshRow and refreshTable use it.
		/// </summary>
		private BagsListAdapter bagsAdapter;

		private FinishedWithBagsListener finishedListener;

		/// <summary>
		/// The control last tapped in the bag list, used as the start point of the floating price
		/// animation.
		/// </summary>
		private View lastViewUsed;

		/// <summary>
		/// Its visibility decides which path OnBackPressed takes.
		/// </summary>
		private RelativeLayout goBackView;

		/// <summary>
		/// Read once from the localized "useAnimations" string; Boolean.Parse throws unless the
		/// text is true or false, in any letter case.
		/// </summary>
		private bool needAnimations;

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet();
			SetContentView(Resource.Layout.posPayment_root_view);

			ImageView imageLogo = FindViewById<ImageView>(Resource.Id.settingsLogo);
			imageLogo.SetOnTouchListener(this);

			overrideFonts(false);

			loadingQrIv = FindViewById<WebView>(Resource.Id.loadingQrIv);

			needAnimations = Boolean.Parse(LanguageUtils.LocalizedString("useAnimations"));
			if (needAnimations)
			{

				// The page is fitted to the view's width with scrolling and zoom turned off;
				// without animations no page is loaded at all.
				loadingQrIv.Settings.LoadWithOverviewMode = true;
				loadingQrIv.Settings.UseWideViewPort = true;
				loadingQrIv.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
				loadingQrIv.Settings.BuiltInZoomControls = false;

				loadingQrIv.SetScrollContainer(false);
				loadingQrIv.HorizontalScrollBarEnabled = false;
				loadingQrIv.VerticalScrollBarEnabled = false;

				loadingQrIv.LoadUrl("file:///android_asset/verify_cart.html");
			}

			CurrencyTextView mainTotalTv = FindViewById<CurrencyTextView>(Resource.Id.mainTotalTv);
			var set = this.CreateBindingSet<PosPaymentView, PosPaymentViewModel>();
			set.Bind(mainTotalTv).For(rc => rc.Text).To(ViewModel => ViewModel.Price);
			set.Apply();
			Settings s = AppManager.instance.settings;
			// The push-to-POS button is shown only to an admin, or to an operator whose rescan is
			// complete.
			if (s.IsAdmin || (s.IsOperator && s.IsRescanComplete))
			{
				var pushToPOSButton = FindViewById<ImageView>(Resource.Id.pushToPosBtn);
				pushToPOSButton.Visibility = ViewStates.Visible;
			}
			LinkedList<int> menuLayouts = new LinkedList<int>();
			menuLayouts.AddLast(Resource.Id.scanCartLayout);
			menuLayouts.AddLast(Resource.Id.historyLayout);
			menuLayouts.AddLast(Resource.Id.eulaLayout);
			HandleMenu(menuLayouts);

			ChangeResetButtonTextToNewOrder();

			prefs = GetSharedPreferences("MOBILE_PAYMENT", FileCreationMode.Private);

			var interventionImageView = FindViewById<ImageView>(Resource.Id.imageView1);
			SmartOrder activeOrder = AppManager.instance.activeOrder;
			if (activeOrder.interventionResults != null)
			{
				// The intervention icon replaces the default image when any intervention result is
				// not approved; a null list keeps the default.
				bool hasIntervention = activeOrder.interventionResults.Any(ir => !ir.approved);
				if (hasIntervention)
				{
					interventionImageView.SetImageResource(Resource.Drawable.intervention);
				}
			}

			checkoutLayout = FindViewById<RelativeLayout>(Resource.Id.CheckoutRelativeLayout);
			bagsLayout = FindViewById<RelativeLayout>(Resource.Id.BagsLinearLayout);
			finishedListener = new FinishedWithBagsListener(this);
			// These bindings pass the view model's Bags and FinishedWithBags values into the
			// listener, which is how the bag list and its completion reach this activity.
			var bagsSet = this.CreateBinding(finishedListener);
			bagsSet.For(listener => listener.didGetBags).To<PosPaymentViewModel>(vm => vm.Bags);
			bagsSet.Apply();

			var finishedSet = this.CreateBinding(finishedListener);
			finishedSet.For(listener => listener.didDinish).To<PosPaymentViewModel>(vm => vm.FinishedWithBags);
			finishedSet.Apply();

			// Starts the bag panel fully transparent so animateBagsView can fade it in.
			if (bagsLayout != null)
			{
				checkoutLayout.Alpha = 1;
				bagsLayout.Alpha = 0;
			}

			SmartOrder activeOrder1 = AppManager.instance.activeOrder;
			// Pending or Paid orders show their code right away; other statuses wait until the bag
			// step calls handleCheckoutView.
			if (activeOrder1.status == OrderStatus.Pending || activeOrder1.status == OrderStatus.Paid)
			{
				handleCheckoutView();
			}

			HandleBackLayout();

			string showCode = LanguageUtils.LocalizedString("showCode");
			// The "{orderId}" placeholder in the localized text is replaced with the view model's
			// OrderId.
			string tempOrderID = showCode.Replace("{orderId}", ViewModel.OrderId);
			TextView orderIdTv = FindViewById<TextView>(Resource.Id.orderIdTv);
			orderIdTv.Text = tempOrderID;
		}

		public void bagsViewBindHandler()
		{
			handleBagsView();
		}

		private void handleBagsView()
		{
			// A non-empty bag list resets DidChooseBagsKey to false, so the check below shows the
			// panel exactly when hasBags is true and Bags is non-empty. The bool cast is reached
			// only after that reset has stored a value.
			if (ViewModel.Bags != null && ViewModel.Bags.Count > 0)
			{
				AppManager.instance.AddObjectToAdditionalAttributes(AppManager.DidChooseBagsKey, false);
			}

			bool hasBags = Boolean.Parse(LanguageUtils.LocalizedString("hasBags"));
			if (hasBags && ViewModel.Bags != null && ViewModel.Bags.Count > 0 && !(bool) AppManager.instance.GetObjectFromAdditionalAttributes(AppManager.DidChooseBagsKey)) 
			{
				// The screen width in pixels is the distance the bag panel slides in from the
				// right.
				Display display = WindowManager.DefaultDisplay;
				DisplayMetrics metrics = new DisplayMetrics();
				display.GetMetrics(metrics);
				screenWidthInPixel = metrics.WidthPixels;

				var recyclerView = FindViewById<RecyclerView>(Resource.Id.BagsListView);
				bagsAdapter = new BagsListAdapter(this, ViewModel.Bags);
				bagsAdapter.LimitSpinnerQuantity();
				recyclerView.SetAdapter(bagsAdapter);
				recyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

				// The row and table refresh bindings are attached only when the bag panel is in
				// use, because they need bagsAdapter.
				var set = this.CreateBinding(finishedListener);
				set.For(listener => listener.changeQuantity).To<PosPaymentViewModel>(vm => vm.RefreshTable);
				set.Apply();
				var newSet = this.CreateBinding(finishedListener);
				newSet.For(listener => listener.refreshRow).To<PosPaymentViewModel>(vm => vm.RefreshRow);
				newSet.Apply();

				var doneButton = FindViewById<Button>(Resource.Id.BagsDoneButton);
				doneButton.SetOnClickListener(new ButtonOnClickListener(() => {
					bagsDoneButtonPressed();
				}));

				// The messenger is resolved only here, so DeleteItem and AddItem depend on this
				// branch having run.
				this.messenger = Mvx.Resolve<IMvxMessenger>();

				animateBagsView();
			}
			else
			{
				// With no bags to choose, the panel is hidden and the code is shown at once.
				if (bagsLayout != null) 
				{
					bagsLayout.Visibility = ViewStates.Gone;
				}
				handleCheckoutView();
			}
		}

		private async void animateBagsView()
		{
			if (bagsLayout != null) {
				// With animations on, the panel starts one screen width to the right; with them
				// off it starts in place.
				int screenWidth = needAnimations ? screenWidthInPixel : 0;
				bagsLayout.TranslationX = screenWidth;
				bagsLayout.Visibility = ViewStates.Visible;

				await Task.Run(() =>
				{
					// A 500 ms wait on a worker thread runs before the UI-thread switch. The
					// animated path slides the panel in over 900 ms while the checkout fades out
					// over 400 ms.
					System.Threading.Thread.Sleep(500);
					if (needAnimations)
					{
						RunOnUiThread(() => {
							bagsLayout.Animate().SetDuration(900).TranslationX(0).Alpha(1).Start();
							checkoutLayout.Animate().SetDuration(400).Alpha(0).Start();
						});
					}
					else
					{
						
						RunOnUiThread(() => {
							bagsLayout.Alpha = 1;
							bagsLayout.Visibility = ViewStates.Visible;
							checkoutLayout.Visibility = ViewStates.Gone;
						});
					}
				});
			}
		}

		private void handleCheckoutView()
		{
			BarcodeWriter barcodeWriter = new BarcodeWriter();
			Bitmap bitmap;
			// A member id produces a CODE_128 barcode at default size. Without one, the order id
			// is turned into a string and encoded as a 700×700 QR code.
			if (AppManager.instance.activeOrder.memberId != null)
			{
				barcodeWriter.Format = ZXing.BarcodeFormat.CODE_128;
				bitmap = barcodeWriter.Write(AppManager.instance.activeOrder.memberId);
			}
			else
			{
				barcodeWriter.Format = ZXing.BarcodeFormat.QR_CODE;
				ZXing.Common.EncodingOptions options = new ZXing.Common.EncodingOptions();
				options.Width = 700;
				options.Height = 700;
				barcodeWriter.Options = options;
				bitmap = barcodeWriter.Write("" + AppManager.instance.activeOrder.id);
			}
			ImageView codeIv = FindViewById<ImageView>(Resource.Id.qrCodeIv);
			codeIv.SetImageBitmap(bitmap);
			loadingQrIv.Visibility = ViewStates.Invisible;
			codeIv.Visibility = ViewStates.Visible;
			// Each call starts a new polling chain, which makes any earlier chain inert.
			AskPosState();
		}

		/// <summary>
		/// While the order's code shows, its POS state is asked every 3 s of the device's clock until
		/// the POS reports the order paid. A new call, or OnPause, drops the handler of the previous
		/// one, which then asks no more.
		/// </summary>
		private void AskPosState()
		{
			// The local copy lets the callback tell whether it still belongs to the current chain.
			Handler handler = posStateHandler = new Handler();
			handler.PostDelayed(async () =>
			{
				if (handler != posStateHandler)
				{
					return;
				}
				await ViewModel.LoadPosState();
				// Checked again after the await, because OnPause or a newer call may have replaced
				// the field while the state was loading.
				if (handler == posStateHandler)
				{
					if (AppManager.instance.activeOrder.status == OrderStatus.Paid)
					{
						PosPaymentFinished();
					}
					else
					{
						AskPosState();
					}
				}
			}, 3000);
		}

		private void handleShowRatingPopup()
		{
			// The popup is scheduled only while the attribute holds false; the cast assumes the
			// attribute is a stored bool.
			if (!(bool) AppManager.instance.GetObjectFromAdditionalAttributes(AppManager.DidShowRatingScreenKey))
			{
				// The rating popup is delayed 12 s on a separate thread; OnPause, OnStop and OnDestroy
				// drop it, and the popup then does not show after the screen is left.
				ratingThread = new System.Threading.Thread(new System.Threading.ThreadStart(() => {
					System.Threading.Thread.Sleep(12000);
					this.RunOnUiThread(() => {
						ShowRatingPopUp();
					});
				}));
				ratingThread.Start();
			}
		}

		public void ChangeResetButtonTextToNewOrder()
		{
			Button resetBtn = FindViewById<Button>(Resource.Id.resetOrderButton);
			resetBtn.Text = Resources.GetString(Resource.String.startNewOrder);

			TextView textViewItems = FindViewById<TextView>(Resource.Id.textViewItems);
			textViewItems.Text = Resources.GetString(Resource.String.startNewOrderText);
			float titleTextSize = 19;
			textViewItems.SetTextSize(ComplexUnitType.Sp, titleTextSize);
			// Text longer than 10 characters shrinks by 1 sp per extra character from 16 sp. For
			// example, 13 characters gives 16 − 3 = 13 sp.
			if (resetBtn.Text.Length > 10)
			{
				resetBtn.SetTextSize(ComplexUnitType.Sp, 16 - (resetBtn.Text.Length - 10));
			}
			TextView textViewOrderCount = FindViewById<TextView>(Resource.Id.textViewOrderCount);
			textViewOrderCount.Visibility = ViewStates.Gone;

		}

		private void ratingBarChanged(object sender, RatingBarChangeEventArgs e)
		{
			RatingBar ratingbar = sender as RatingBar;
			// Climbs three parents from the rating bar to reach the popup root that holds rateBtn,
			// so this depends on the popup layout's nesting.
			View ratingContainer = ratingbar.Parent as View;
			View container = ratingContainer.Parent as View;
			View popUpContainer = container.Parent as View;

			Button rateButton = popUpContainer.FindViewById<Button>(Resource.Id.rateBtn);
			// The rate button is enabled and coloured only for a rating above zero.
			if (ratingbar.Rating > 0)
			{
				rateButton.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.rateButton)));
				rateButton.Enabled = true;
			}
			else
			{
				rateButton.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.rateBtnBackground)));
				rateButton.Enabled = false;
			}
		}

		private void PosPaymentFinished()
		{
			// Reached from polling once the status is Paid.
			this.ViewModel.PosPaymentComplete = true;
		}

		public override void OnBackPressed()
		{
			Settings s = AppManager.instance.settings;
			IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();

			// When goBackView is visible, back returns to payment options. Otherwise an admin or
			// operator whose order is neither Paid nor Expired goes back to the main screen.
			// Everyone else needs a double press.
			if (goBackView.Visibility != ViewStates.Visible)
			{
				if ((s.IsAdmin || s.IsOperator) && AppManager.instance.activeOrder.status != OrderStatus.Paid && AppManager.instance.activeOrder.status != OrderStatus.Expired)
				{
					dispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
					Finish();
					return;
				}

				DateTime now = DateTime.Now;
				// Presses 1.2 s apart close every activity in the task. Presses 2 s apart only
				// show the toast again and restart the window from the second press.
				if ((now - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
				{
					this.FinishAffinity();
					return;
				}

				Toast.MakeText(this, Resources.GetString(Resource.String.pressAgain), ToastLength.Short).Show();
				lastPressTime = now;
			}
			else
			{
				dispatcher.ShowViewModel(MvxViewModelRequest<PaymentOptionsViewModel>.GetDefaultRequest());
				Finish();
			}
		}

		protected override void GoAdminExecution()
		{
			ViewModel.GoAdmin.Execute();
		}

		private void createUserDetailsPopUp()
		{
			RelativeLayout verifyingCartLayout = FindViewById<RelativeLayout>(Resource.Id.RelativeVerifyingCartLayout);
			Point size = new Point();
			WindowManager.DefaultDisplay.GetRealSize(size);

			popUp = new PopupWindow();
			popUp.ContentView = LayoutInflater.Inflate(Resource.Layout.user_details_view, null);
			popUp.ShowAtLocation(verifyingCartLayout, GravityFlags.CenterHorizontal | GravityFlags.CenterVertical, 0, 0);
			popUp.OutsideTouchable = false;
			popUp.Touchable = true;
			// Sizing happens after showing, to the display's real size, so the popup covers the
			// full screen.
			popUp.Update(size.X, size.Y);
		}

		private void bagsDoneButtonPressed()
		{
			ViewModel.SyncOrderToServer();
		}

		public void FinishedChoosingBags()
		{
			handleCheckoutView();

			if (bagsLayout != null && Boolean.Parse(LanguageUtils.LocalizedString("hasBags")))
			{
				if (needAnimations)
				{
					checkoutLayout.Animate().SetDuration(600).Alpha(1).Start();
					bagsLayout.Animate().SetDuration(900).TranslationX(-screenWidthInPixel).Alpha(0).Start();
				}
				else 
				{
					checkoutLayout.Visibility = ViewStates.Visible;
					bagsLayout.Visibility = ViewStates.Gone;
				}
				AppManager.instance.AddObjectToAdditionalAttributes(AppManager.DidChooseBagsKey, true);
			}
			handleShowRatingPopup();
		}

		public void addListToMainView(ArrayAdapter<int> adapter, View v, ScannedItem selectedItem)
		{
			Point size = new Point();
			WindowManager.DefaultDisplay.GetRealSize(size);

			popUp = new PopupWindow(this);
			popUp.ContentView = LayoutInflater.Inflate(Resource.Layout.custom_spinner_view, null);
			int popupTop;
			// An exact 16:9 display such as 1920×1080 puts the top at Y/2.5, which is 768. Any
			// other ratio uses Y/3, so a height of 2340 gives 780.
			if ((double)size.Y / size.X == (16.0 / 9.0))
			{
				popupTop = (int)(size.Y / 2.5);
			}
			else 
			{
				popupTop = size.Y / 3;
			}
			// The picker is 55 dp wide, centred horizontally by moving it 27 dp left of the
			// middle, and runs down to 75 dp above the bottom.
			popUp.ShowAtLocation(bagsLayout, GravityFlags.NoGravity, size.X / 2 - convertDpToPixel(27), popupTop);
			popUp.OutsideTouchable = false;
			popUp.Touchable = true;
			popUp.Update(convertDpToPixel(55), size.Y - popupTop - convertDpToPixel(75));

			ListView spinnerListView = popUp.ContentView.FindViewById<ListView>(Resource.Id.spinnerListView);
			spinnerListView.Adapter = adapter;
			// Scrolls so the row at index quantity − 1 sits 250 px below the list top.
			spinnerListView.SetSelectionFromTop(selectedItem.quantity - 1, 250);
			// Focusability is set after the popup is shown, so Update is needed for it to take
			// effect.
			popUp.Focusable = true;
			popUp.Update();

			spinnerListView.OnItemClickListener = new SpinnerItemClickListener(selectedItem, this, v);
		}

		public void DeleteItem(View sender)
		{
			// The row index comes from the sender's Tag, which must hold an integer string, and
			// that index must fall inside Bags.
			int idx = int.Parse(sender.Tag.ToString());
			ScannedItem si = ViewModel.Bags[idx];
			// Remembered so that RefreshRow can animate the price from this control.
			lastViewUsed = sender;
			messenger.Publish(new DeleteItemMessage(sender, si));
		}

		public void AddItem(View sender)
		{
			int idx = int.Parse(sender.Tag.ToString());
			ScannedItem si = ViewModel.Bags[idx];
			lastViewUsed = sender;
			messenger.Publish(new AddItemMessage(sender, si));
		}

		public async void animatePrice(View view, string priceTxt)
		{
			if (needAnimations) {
				CurrencyTextView priceTextView = new CurrencyTextView(this);
				priceTextView.Text = priceTxt;
				int[] location = new int[2];
				view.GetLocationOnScreen(location);
				int fromLeft = location[0];
				// The label starts at the tapped view's screen position, raised by half the view's
				// height.
				int fromTop = location[1] - view.Height / 2;

				priceTextView.SetSymbol(LanguageUtils.LocalizedString("symbol"));
				priceTextView.size = 24f;

				priceTextView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

				RelativeLayout titleLayout = FindViewById<RelativeLayout>(Resource.Id.TitleLayout);
				titleLayout.AddView(priceTextView);
				priceTextView.Visibility = ViewStates.Invisible;
				bool isLtr = Boolean.Parse(LanguageUtils.LocalizedString("isLtr"));

				await Task.Run(() =>
				{
					RunOnUiThread(() =>
					{
						priceTextView.SetX(fromLeft);
						priceTextView.SetY(fromTop);
						priceTextView.Visibility = ViewStates.Visible;
					});

					// The 50 ms pause lets the label be laid out, so its Width and Height are
					// known when the target is computed.
					System.Threading.Thread.Sleep(50);

					RunOnUiThread(() =>
					{
						CurrencyTextView priceView = FindViewById<CurrencyTextView>(Resource.Id.mainTotalTv);

						int[] position = new int[2];
						priceView.GetLocationInWindow(position);
						int direction = isLtr ? 1 : -1;
						// The label is centred over the main total: a total at x 400 with width
						// 200 and a label 80 wide gives 400 + 100 − 40 = 460. The value is negated
						// for right-to-left layouts.
						int toLeft = (position[0] + priceView.Width / 2 - priceTextView.Width / 2) * direction;
						int toTop = position[1] - priceView.Height / 2 - priceTextView.Height / 4;

						// The label moves for 750 ms while it fades over 700 ms after a 100 ms
						// delay.
						priceTextView.Animate().SetDuration(750).TranslationY(toTop).TranslationX(toLeft).Start();
						priceTextView.Animate().SetDuration(700).Alpha(0).SetStartDelay(100).Start();
					});
				});
			}
		}

		public void RefreshRow(int row) {
			ScannedItem si = ViewModel.Bags[row];
			bagsAdapter.NotifyDataSetChanged();
			// Adding shows the plain unit price, while removing prefixes "-", so 0.5 becomes
			// "-0.5".
			string mark = ViewModel.isPlusTapped ? "" : "-";
			animatePrice(lastViewUsed, mark + si.unitPrice);
		}

		public void refreshTable() {
			bagsAdapter.NotifyDataSetChanged();
		}

		public void setLastViewUsed(View view) {
			// popUp must already exist, as after addListToMainView; otherwise this throws.
			popUp.Dismiss();
			lastViewUsed = view;
		}

		/// <summary>
		/// Messenger subscription and the charger handler are removed here and added again in
		/// OnResume, so they stay paired with the foreground lifetime.
		/// The asking of the POS state ends here too, and OnResume starts it again while the code shows.
		/// </summary>
		protected override void OnPause() {
			base.OnPause();
			ViewModel.UnsubsribeMessenger();
			if (ratingThread != null) {
				ratingThread = null;
			}
			posStateHandler = null;
            IChargerListener listener = Mvx.Resolve<IChargerListener>();
            listener.OnEntered -= ViewModel.ReturnToSplash;
        }

		protected override void OnDestroy()
		{
			base.OnDestroy();
			GC.Collect();
			if (ratingThread != null)
			{
				ratingThread = null;
			}
		}

		protected override void OnStop()
		{

			if (ratingThread != null)
			{
				ratingThread = null;
			}
			base.OnStop();
		}

		protected override void OnResume() {
			base.OnResume();
			ViewModel.SubscribeMessenger();
            IChargerListener listener = Mvx.Resolve<IChargerListener>();
            listener.OnEntered += ViewModel.ReturnToSplash;
			// Polling restarts only if the code image is visible, so a screen still in the bag
			// step does not poll.
			if (FindViewById(Resource.Id.qrCodeIv).Visibility == ViewStates.Visible)
			{
				AskPosState();
			}
        }
	}
}
