#pragma warning disable 1591

namespace com.mivalin.android.checkpoint {
	
	
	public partial class Resource {
		
		public class Id {
			
			public const int ALT = 2131427382;
			
			public const int BagsDoneButton = 2131427765;
			
			public const int BagsLinearLayout = 2131427763;
			
			public const int BagsListView = 2131427766;
			
			public const int BagsTitleTextView = 2131427764;
			
			public const int BarcodeEditText = 2131427679;
			
			public const int ButtonsLayout = 2131427787;

			public const int CTRL = 2131427383;
			
			public const int CheckoutRelativeLayout = 2131427759;
			
			public const int ChooseOptionListView = 2131427752;
			
			public const int ChooseOptionTvContainerLayout = 2131427749;
			
			public const int EnterBarcodeSubtitleTextView = 2131427678;
			
			public const int EnterBarcodeTitleTextView = 2131427677;
			
			public const int FUNCTION = 2131427384;
			
			public const int LinearLayout02 = 2131427561;
			
			public const int META = 2131427385;
			
			public const int MvxBindableListItemTagUnique = 2131427358;
			
			public const int MvxBindingTagUnique = 2131427357;
			
			public const int PersonalDetailsLayout = 2131427810;
			
			public const int RelativeVerifyingCartLayout = 2131427760;
			
			public const int SHIFT = 2131427386;
			
			public const int SYM = 2131427387;
			
			public const int ScanImage = 2131427676;
			
			public const int StartLayout = 2131427715;
			
			public const int TitleLayout = 2131427706;
			
			public const int TransactionLayout = 2131427555;
			
			public const int WeightUnit = 2131427645;
			
			public const int action0 = 2131427688;
			
			public const int action_bar = 2131427462;
			
			public const int action_bar_activity_content = 2131427329;
			
			public const int action_bar_container = 2131427461;
			
			public const int action_bar_root = 2131427457;
			
			public const int action_bar_spinner = 2131427330;
			
			public const int action_bar_subtitle = 2131427429;
			
			public const int action_bar_title = 2131427428;
			
			public const int action_container = 2131427685;
			
			public const int action_context_bar = 2131427463;
			
			public const int action_divider = 2131427692;
			
			public const int action_image = 2131427686;
			
			public const int action_menu_divider = 2131427331;
			
			public const int action_menu_presenter = 2131427332;
			
			public const int action_mode_bar = 2131427459;
			
			public const int action_mode_bar_stub = 2131427458;
			
			public const int action_mode_close_button = 2131427430;
			
			public const int action_text = 2131427687;
			
			public const int actions = 2131427701;
			
			public const int activeOrders = 2131427488;
			
			public const int activity_chooser_view_content = 2131427431;
			
			public const int add = 2131427371;
			
			public const int addCommentRelativeLayout = 2131427771;
			
			public const int addItemTv = 2131427578;
			
			public const int adjust_height = 2131427359;
			
			public const int adjust_width = 2131427360;
			
			public const int adminDashboardlayout = 2131427493;
			
			public const int adminHeaderLinerLayout = 2131427477;
			
			public const int adminLastOrdersLv = 2131427491;
			
			public const int adminMenuBtn = 2131427479;
			
			public const int adminNameTv = 2131427481;
			
			public const int alertTitle = 2131427450;
			
			public const int all = 2131427414;
			
			public const int always = 2131427388;
			
			public const int amountText = 2131427811;
			
			public const int approveBtn = 2131427608;
			
			public const int approveIntervention = 2131427717;
			
			public const int aprrovedText = 2131427716;
			
			public const int arrow = 2131427637;
			
			public const int async = 2131427418;
			
			public const int auto = 2131427400;
			
			public const int avgWeightTv = 2131427626;
			
			public const int backBtnLayout = 2131427545;
			
			public const int backTextView = 2131427554;
			
			public const int badgeCircle = 2131427793;
			
			public const int barcodeTextView = 2131427704;
			
			public const int beginning = 2131427379;
			
			public const int blocking = 2131427419;
			
			public const int bottom = 2131427393;
			
			public const int bottomLayout = 2131427724;
			
			public const int boxcamera = 2131427729;
			
			public const int btnLayout = 2131427501;
			
			public const int btnsLinearLayout = 2131427708;
			
			public const int buttonLayout = 2131427607;
			
			public const int buttonPanel = 2131427437;
			
			public const int cancelBtn = 2131427510;
			
			public const int cancel_action = 2131427689;
			
			public const int cardCvvEditText = 2131427821;
			
			public const int cardDetailsLayout = 2131427812;
			
			public const int cardExpEditText = 2131427819;
			
			public const int cardNoEditText = 2131427817;
			
			public const int cardNumberLayout = 2131427816;
			
			public const int cbButton = 2131427813;
			
			public const int center = 2131427401;
			
			public const int centerHorizontal = 2131427422;
			
			public const int centerVertical = 2131427423;
			
			public const int center_horizontal = 2131427402;
			
			public const int center_vertical = 2131427403;
			
			public const int changeProxyLinearLayout = 2131427801;
			
			public const int changeServerLayout = 2131427795;
			
			public const int changeServerLinearLayout = 2131427797;
			
			public const int checkBox = 2131427823;
			
			public const int checkBoxText = 2131427824;
			
			public const int checkbox = 2131427453;
			
			public const int checkoutButton = 2131427792;
			
			public const int checkoutLayout = 2131427553;
			
			public const int checkoutStationsNavBtn = 2131427722;
			
			public const int chkState = 2131427568;
			
			public const int choolseOptionTv = 2131427750;
			
			public const int chronometer = 2131427697;
			
			public const int clip_horizontal = 2131427410;
			
			public const int clip_vertical = 2131427411;
			
			public const int closeBtn = 2131427609;
			
			public const int closeButton = 2131427681;
			
			public const int collapseActionView = 2131427389;
			
			public const int container = 2131427514;
			
			public const int contentFrame = 2131427827;
			
			public const int contentLayout = 2131427580;
			
			public const int contentPanel = 2131427440;
			
			public const int coordinator = 2131427515;
			
			public const int currencyTextViewHolder = 2131427747;
			
			public const int custom = 2131427447;
			
			public const int customPanel = 2131427446;
			
			public const int cvvLayout = 2131427820;
			
			public const int dddRelativeLayout = 2131427683;
			
			public const int dddWebView = 2131427684;
			
			public const int decor_content_parent = 2131427460;
			
			public const int default_activity_button = 2131427434;
			
			public const int deleteImageView = 2131427630;
			
			public const int deleteSwipeRelative = 2131427629;
			
			public const int depositAmount = 2131427642;
			
			public const int depositLayout = 2131427641;
			
			public const int depositText = 2131427643;
			
			public const int descriptionTextView = 2131427505;
			
			public const int design_bottom_sheet = 2131427517;
			
			public const int design_menu_item_action_area = 2131427524;
			
			public const int design_menu_item_action_area_stub = 2131427523;
			
			public const int design_menu_item_text = 2131427522;
			
			public const int design_navigation_view = 2131427521;
			
			public const int dialogCnacelButton = 2131427509;
			
			public const int dialogImageView = 2131427503;
			
			public const int dialogOkButton = 2131427506;
			
			public const int dialogText = 2131427500;

			public const int disableHome = 2131427365;
			
			public const int doneButton = 2131427680;
			
			public const int doneTextView = 2131427484;
			
			public const int drawer_layout = 2131427492;
			
			public const int editText1 = 2131427772;
			
			public const int edit_query = 2131427464;
			
			public const int end = 2131427380;
			
			public const int end_padder = 2131427703;
			
			public const int enterAlways = 2131427395;
			
			public const int enterAlwaysCollapsed = 2131427396;
			
			public const int errorIcon = 2131427557;
			
			public const int errorItemDtoDescription = 2131427496;
			
			public const int errorItemDtoImage = 2131427495;
			
			public const int errorLayout = 2131427559;
			
			public const int errorOfflineListView = 2131427549;
			
			public const int errorTextView = 2131427560;
			
			public const int eulaApproveBtn = 2131427566;
			
			public const int eulaCloseBtn = 2131427571;
			
			public const int eulaExitBtn = 2131427565;
			
			public const int eulaLayout = 2131427666;
			
			public const int eulaReadOnlyTitleLayout = 2131427567;
			
			public const int eulaReadOnlyWebView = 2131427570;
			
			public const int eulaTitle = 2131427569;
			
			public const int eulaTitleLayout = 2131427563;
			
			public const int eulaWebView = 2131427564;
			
			public const int exitAppBtn = 2131427808;
			
			public const int exitUntilCollapsed = 2131427397;
			
			public const int expand_activities_button = 2131427432;
			
			public const int expanded_menu = 2131427452;
			
			public const int expiryLayout = 2131427818;
			
			public const int fieldsLayout = 2131427777;
			
			public const int fill = 2131427412;
			
			public const int fill_horizontal = 2131427413;
			
			public const int fill_vertical = 2131427404;
			
			public const int finishBtn = 2131427709;
			
			public const int @fixed = 2131427416;
			
			public const int forever = 2131427420;
			
			public const int g2coBackBtnLayout = 2131427483;
			
			public const int gapTextInfo = 2131427746;
			
			public const int getWeightBtn = 2131427728;
			
			public const int ghost_view = 2131427338;
			
			public const int historicalHeaderLayout = 2131427598;
			
			public const int historicalTransactionAmount = 2131427594;
			
			public const int historicalTransactionDate = 2131427593;
			
			public const int historicalTransactionHeaderAmount = 2131427601;
			
			public const int historicalTransactionHeaderDate = 2131427600;
			
			public const int historicalTransactionHeaderId = 2131427599;
			
			public const int historicalTransactionHeaderViewBtn = 2131427602;
			
			public const int historicalTransactionId = 2131427592;
			
			public const int historicalTransactionsLv = 2131427604;
			
			public const int historicalVerticalSeparatorLayout = 2131427603;
			
			public const int historicaltransactionslayout = 2131427596;
			
			public const int historyLayout = 2131427663;
			
			public const int historyTextView = 2131427665;
			
			public const int home = 2131427333;
			
			public const int homeAsUp = 2131427366;
			
			public const int ibAddButton = 2131427586;
			
			public const int ibDeleteButton = 2131427634;
			
			public const int icon = 2131427436;
			
			public const int icon_group = 2131427702;
			
			public const int ifRoom = 2131427390;
			
			public const int image = 2131427433;
			
			public const int imageView1 = 2131427547;
			
			public const int imageView11 = 2131427615;
			
			public const int indicator = 2131427644;
			
			public const int info = 2131427698;
			
			public const int interventionLayout = 2131427718;
			
			public const int interventionList = 2131427719;
			
			public const int interventionMessage = 2131427605;
			
			public const int interventionsNavBtn = 2131427723;
			
			public const int invalidPasswordTextView = 2131427508;
			
			public const int invisibleLayout = 2131427511;
			
			public const int invisibleView = 2131427803;
			
			public const int invoiceBottomLayout = 2131427619;
			
			public const int invoiceTv = 2131427617;
			
			public const int invoicelayout = 2131427616;
			
			public const int invoicepdfview = 2131427618;
			
			public const int italic = 2131427421;
			
			public const int itemBarcode = 2131427612;
			
			public const int itemImageView = 2131427610;
			
			public const int itemName = 2131427611;
			
			public const int itemNamelayout = 2131427646;
			
			public const int item_touch_helper_previous_elevation = 2131427328;
			
			public const int ivItemImage2 = 2131427590;
			
			public const int languageLayout = 2131427661;
			
			public const int largeLabel = 2131427513;
			
			public const int lastCardTv = 2131427783;
			
			public const int layout1 = 2131427591;
			
			public const int left = 2131427405;
			
			public const int leftLayout = 2131427538;
			
			public const int leftSeperator = 2131427480;
			
			public const int left_drawer = 2131427651;
			
			public const int line1 = 2131427351;
			
			public const int line3 = 2131427352;
			
			public const int linearLayout1 = 2131427552;
			
			public const int linearLayout2 = 2131427534;
			
			public const int linearLayout22 = 2131427740;
			
			public const int linearLayout23 = 2131427741;
			
			public const int linearLayout3 = 2131427735;
			
			public const int linearLayout4 = 2131427736;
			
			public const int linearLayout5 = 2131427738;
			
			public const int listMode = 2131427362;
			
			public const int listView1 = 2131427606;
			
			public const int listViewContainerLayout = 2131427751;
			
			public const int list_item = 2131427435;
			
			public const int loadingImage = 2131427649;
			
			public const int loadingProgressBar = 2131427647;
			
			public const int loadingProgressWheel = 2131427650;
			
			public const int loadingQrIv = 2131427761;
			
			public const int logoLayout = 2131427670;
			
			public const int lvItemsList = 2131427536;
			
			public const int mainLinearLayout = 2131427526;
			
			public const int mainPaymentLayout = 2131427753;
			
			public const int mainPaymentOptionRelativeLayout = 2131427754;
			
			public const int mainRelativeLayout = 2131427806;
			
			public const int mainSpinnerLayout = 2131427498;
			
			public const int mainTotalTv = 2131427705;
			
			public const int mainnav = 2131427494;
			
			public const int mainscanlayout = 2131427551;
			
			public const int masked = 2131427829;
			
			public const int mcButton = 2131427814;
			
			public const int media_actions = 2131427691;
			
			public const int message = 2131427809;
			
			public const int messageText = 2131427713;
			
			public const int middle = 2131427381;
			
			public const int mini = 2131427415;
			
			public const int mivtzaSml = 2131427638;
			
			public const int multiply = 2131427372;
			
			public const int myTextSize = 2131427426;
			
			public const int namelayout = 2131427587;
			
			public const int navBackLargeTv = 2131427577;
			
			public const int navBarLayout = 2131427537;
			
			public const int navBtnLayout = 2131427478;
			
			public const int navbtniv = 2131427539;
			
			public const int navigation_header_container = 2131427520;
			
			public const int never = 2131427391;
			
			public const int none = 2131427361;
			
			public const int normal = 2131427363;
			
			public const int notNowTv = 2131427775;
			
			public const int notification_background = 2131427700;
			
			public const int notification_main_column = 2131427694;
			
			public const int notification_main_column_container = 2131427693;
			
			public const int numberOfItemsScanned = 2131427543;
			
			public const int okBtn = 2131427502;
			
			public const int okButton = 2131427550;
			
			public const int operatorStoreSelectionlayout = 2131427725;
			
			public const int operator_boxes_listlayout = 2131427710;
			
			public const int operator_interventions_list = 2131427720;
			
			public const int operator_view_boxlayout = 2131427733;
			
			public const int orderAmount = 2131427744;
			
			public const int orderIdNameTv = 2131427734;
			
			public const int orderIdTv = 2131427742;
			
			public const int orderNumberTv = 2131427653;
			
			public const int orderTotal = 2131427737;
			
			public const int ordersListNavBtn = 2131427721;
			
			public const int parallax = 2131427408;
			
			public const int parentPanel = 2131427439;
			
			public const int parent_matrix = 2131427339;
			
			public const int part = 2131427425;
			
			public const int passwordEditText = 2131427507;
			
			public const int paymentBrandNoTextView = 2131427784;
			
			public const int paymentBrandTextView = 2131427782;
			
			public const int paymentImageView = 2131427757;
			
			public const int paymentOptionRelativeLayout = 2131427755;
			
			public const int paymentOptionTitle = 2131427756;
			
			public const int paymentOptionsTitle = 2131427748;
			
			public const int pin = 2131427409;
			
			public const int pluslayout = 2131427585;
			
			public const int plusminuslayout = 2131427631;
			
			public const int posPaymentRoot = 2131427758;
			
			public const int progressBar = 2131427628;
			
			public const int progressBar1 = 2131427497;
			
			public const int progressLayout1 = 2131427627;
			
			public const int progress_circular = 2131427334;
			
			public const int progress_horizontal = 2131427335;
			
			public const int promoTextTv = 2131427639;
			
			public const int proxyEditText = 2131427802;
			
			public const int proxyTextView = 2131427800;
			
			public const int pullToRefresh = 2131427490;
			
			public const int pushToPosBtn = 2131427672;
			
			public const int qrCodeIv = 2131427762;
			
			public const int qtylayout = 2131427621;
			
			public const int radio = 2131427455;
			
			public const int rateBtn = 2131427774;
			
			public const int rating = 2131427770;
			
			public const int ratingLayout = 2131427767;
			
			public const int ratingRelativeLayout = 2131427769;
			
			public const int rebootWeightBtn = 2131427730;
			
			public const int relativeLayout1 = 2131427487;
			
			public const int relativeLayout2 = 2131427485;
			
			public const int relativeLayout4 = 2131427597;
			
			public const int relativeLayoutLine = 2131427786;
			
			public const int removeItemTv = 2131427579;
			
			public const int resetCartLayout = 2131427657;
			
			public const int resetOrderButton = 2131427660;
			
			public const int resetWaverButton = 2131427732;
			
			public const int resetWaverLayout = 2131427731;
			
			public const int resize = 2131427424;
			
			public const int resizeFromLength = 2131427427;
			
			public const int right = 2131427406;
			
			public const int rightLayout = 2131427714;
			
			public const int rightLayout1 = 2131427544;
			
			public const int rightSeperator = 2131427482;
			
			public const int right_icon = 2131427699;
			
			public const int right_side = 2131427695;
			
			public const int rootLayout = 2131427584;
			
			public const int rootNavBarLayout = 2131427572;
			
			public const int roundedMainLayout = 2131427675;
			
			public const int saveButton = 2131427804;
			
			public const int saveDataLayout = 2131427822;
			
			public const int save_image_matrix = 2131427340;
			
			public const int save_non_transition_alpha = 2131427341;
			
			public const int save_scale_type = 2131427342;
			
			public const int savedCardrelativeLayout = 2131427781;
			
			public const int scanAreaLinearLayout = 2131427533;
			
			public const int scanAreaWrapper = 2131427532;
			
			public const int scanBoxWebView = 2131427581;
			
			public const int scanCartLayout = 2131427655;
			
			public const int scanCartTextView = 2131427656;
			
			public const int scanCartWebView = 2131427791;
			
			public const int scanItemImageView = 2131427535;
			
			public const int scanItemsheader = 2131427527;
			
			public const int screen = 2131427373;
			
			public const int scroll = 2131427398;
			
			public const int scrollIndicatorDown = 2131427445;
			
			public const int scrollIndicatorUp = 2131427441;
			
			public const int scrollView = 2131427442;
			
			public const int scrollable = 2131427417;
			
			public const int searchView = 2131427486;
			
			public const int search_badge = 2131427466;
			
			public const int search_bar = 2131427465;
			
			public const int search_button = 2131427467;
			
			public const int search_close_btn = 2131427472;
			
			public const int search_edit_frame = 2131427468;
			
			public const int search_go_btn = 2131427474;
			
			public const int search_mag_icon = 2131427469;
			
			public const int search_plate = 2131427470;
			
			public const int search_src_text = 2131427471;
			
			public const int search_voice_btn = 2131427475;
			
			public const int select_dialog_listview = 2131427476;
			
			public const int seperator = 2131427623;
			
			public const int seperator1 = 2131427785;
			
			public const int seperatorLeft = 2131427540;
			
			public const int seperatorRight = 2131427546;
			
			public const int serverIpEditText = 2131427798;
			
			public const int serverSpinner = 2131427799;
			
			public const int serverTextView = 2131427796;
			
			public const int settingsButton = 2131427727;
			
			public const int settingsLogo = 2131427673;
			
			public const int settingsLogoLayout = 2131427664;
			
			public const int settingsTextLayout = 2131427671;
			
			public const int shareBtn = 2131427614;
			
			public const int shareLayout = 2131427613;
			
			public const int shortcut = 2131427454;
			
			public const int showAgainLayout = 2131427773;
			
			public const int showCustom = 2131427367;
			
			public const int showHome = 2131427368;
			
			public const int showTitle = 2131427369;
			
			public const int smallLabel = 2131427512;
			
			public const int snackbar_action = 2131427519;
			
			public const int snackbar_text = 2131427518;
			
			public const int snap = 2131427399;
			
			public const int spacer = 2131427438;
			
			public const int spinnerListView = 2131427499;
			
			public const int spinnerText = 2131427805;
			
			public const int splashImageView = 2131427807;
			
			public const int split_action_bar = 2131427336;
			
			public const int src_atop = 2131427374;
			
			public const int src_in = 2131427375;
			
			public const int src_over = 2131427376;
			
			public const int start = 2131427407;
			
			public const int status_bar_latest_event_content = 2131427690;
			
			public const int stdTv = 2131427625;
			
			public const int subRootLayout = 2131427583;
			
			public const int submenuarrow = 2131427456;
			
			public const int submitBtn = 2131427788;
			
			public const int submit_area = 2131427473;
			
			public const int subtitleTextView = 2131427548;
			
			public const int superRelativeLayout = 2131427582;
			
			public const int switchInvoice = 2131427620;
			
			public const int switchToOfflineLayout = 2131427668;
			
			public const int switchToOfflineTextView = 2131427669;
			
			public const int systemVerifyTextView = 2131427826;
			
			public const int tabMode = 2131427364;
			
			public const int tag_transition_group = 2131427353;
			
			public const int tagsLayout = 2131427640;
			
			public const int text = 2131427354;
			
			public const int text2 = 2131427355;
			
			public const int textSpacerNoButtons = 2131427444;
			
			public const int textSpacerNoTitle = 2131427443;
			
			public const int textView1 = 2131427489;
			
			public const int textView10 = 2131427667;
			
			public const int textView2 = 2131427575;
			
			public const int textView3 = 2131427576;
			
			public const int textView9 = 2131427674;
			
			public const int textViewItems = 2131427658;
			
			public const int textViewLanguage = 2131427662;
			
			public const int textViewOrderCount = 2131427659;
			
			public const int textViewOrderNumber = 2131427654;
			
			public const int textViewStatus = 2131427648;
			
			public const int text_input_password_toggle = 2131427525;
			
			public const int textinput_counter = 2131427348;
			
			public const int textinput_error = 2131427349;
			
			public const int time = 2131427696;
			
			public const int title = 2131427356;
			
			public const int titleDividerNoCustom = 2131427451;
			
			public const int titleLayout = 2131427556;
			
			public const int titleText = 2131427558;
			
			public const int titleTextView = 2131427504;
			
			public const int title_template = 2131427449;
			
			public const int toggleButton1 = 2131427726;
			
			public const int top = 2131427394;
			
			public const int topLayout = 2131427528;
			
			public const int topPanel = 2131427448;
			
			public const int totalAmountTextView = 2131427780;
			
			public const int totalItems = 2131427743;
			
			public const int totalRelativeLayout = 2131427778;
			
			public const int totalTextView = 2131427779;
			
			public const int totalVatExcludedTextView = 2131427573;
			
			public const int totalVatIncludedTextView = 2131427574;
			
			public const int touch_outside = 2131427516;
			
			public const int transactionId = 2131427712;
			
			public const int transactionNumberLayout = 2131427652;
			
			public const int transactionSuccess = 2131427707;
			
			public const int transactionText = 2131427711;
			
			public const int transactionValidation = 2131427542;
			
			public const int transition_current_scene = 2131427343;
			
			public const int transition_layout_save = 2131427344;
			
			public const int transition_position = 2131427345;
			
			public const int transition_scene_layoutid_cache = 2131427346;
			
			public const int transition_transform = 2131427347;
			
			public const int trxLayout = 2131427541;
			
			public const int tryAgain = 2131427562;
			
			public const int tvCartCounter = 2131427794;
			
			public const int tvItemName = 2131427588;
			
			public const int tvItemPrice = 2131427633;
			
			public const int tvItemPrice2 = 2131427636;
			
			public const int tvItemQuantity = 2131427589;
			
			public const int tvPricePerUnit = 2131427635;
			
			public const int tvQuantity = 2131427622;
			
			public const int tvQuantity2 = 2131427632;
			
			public const int uniform = 2131427377;
			
			public const int up = 2131427337;
			
			public const int updatingTotalsTextView = 2131427529;
			
			public const int useDifferentCardBtn = 2131427790;
			
			public const int useDifferentCardRelativeLayout = 2131427789;
			
			public const int useLogo = 2131427370;
			
			public const int validationReason = 2131427745;
			
			public const int validationReasonTitle = 2131427739;
			
			public const int vatExcluded = 2131427531;
			
			public const int vatIncluded = 2131427530;
			
			public const int verifyImageView = 2131427825;
			
			public const int verticalSeparetor = 2131427768;
			
			public const int viewHistoricalTransactionBtn = 2131427595;
			
			public const int view_offset_helper = 2131427350;
			
			public const int visaButton = 2131427815;
			
			public const int visible = 2131427828;
			
			public const int vscTv = 2131427624;
			
			public const int waveIdLayout = 2131427776;
			
			public const int webView = 2131427682;
			
			public const int withText = 2131427392;
			
			public const int wrap_content = 2131427378;
			
			// aapt resource value: 0x7f0b01f6
			public const int button1 = 2131427830;
			
			// aapt resource value: 0x7f0b01f7
			public const int dialogCancelButton = 2131427831;
			
			// aapt resource value: 0x7f0b01f8
			public const int dialogMessageText = 2131427832;
			
			// aapt resource value: 0x7f0b01f9
			public const int dialogTitle = 2131427833;
			
			// aapt resource value: 0x7f0b01fa
			public const int ManualBarcodeButton = 2131427834;
			
			// aapt resource value: 0x7f0b01fb
			public const int password = 2131427835;
			
			// aapt resource value: 0x7f0b01fc
			public const int TextView1 = 2131427836;
			
			// aapt resource value: 0x7f0b01fd
			public const int mainViewNavBtn = 2131427837;
			
			// aapt resource value: 0x7f0b01fe
			public const int resetScaleBtn = 2131427838;
			
			// aapt resource value: 0x7f0b01ff
			public const int rewardsCounterTextView = 2131427839;
			
			// aapt resource value: 0x7f0b0200
			public const int storeAddressTv = 2131427840;
			
			// aapt resource value: 0x7f0b0201
			public const int storeManagerTv = 2131427841;
			
			// aapt resource value: 0x7f0b0202
			public const int storeNameTv = 2131427842;
			
			// aapt resource value: 0x7f0b0203
			public const int userNameEditText = 2131427843;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0a0001
			public const int abc_config_activityDefaultDur = 2131296257;
			
			// aapt resource value: 0x7f0a0002
			public const int abc_config_activityShortDur = 2131296258;
			
			public const int cancel_button_image_alpha = 2131296259;
			
			public const int config_tooltipAnimTime = 2131296260;
			
			public const int design_snackbar_text_max_lines = 2131296261;
			
			public const int app_bar_elevation_anim_duration = 2131296262;
			
			public const int bottom_sheet_slide_duration = 2131296263;

			public const int google_play_services_version = 2131296256;
			
			public const int hide_password_duration = 2131296264;
			
			public const int show_password_duration = 2131296265;
			
			public const int status_bar_notification_info_maxnum = 2131296266;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			public const int abc_action_bar_title_item = 2130968576;
			
			public const int abc_action_bar_up_container = 2130968577;
			
			public const int abc_action_menu_item_layout = 2130968578;
			
			public const int abc_action_menu_layout = 2130968579;
			
			public const int abc_action_mode_bar = 2130968580;
			
			public const int abc_action_mode_close_item_material = 2130968581;
			
			public const int abc_activity_chooser_view = 2130968582;
			
			public const int abc_activity_chooser_view_list_item = 2130968583;
			
			public const int abc_alert_dialog_button_bar_material = 2130968584;
			
			public const int abc_alert_dialog_material = 2130968585;
			
			public const int abc_alert_dialog_title_material = 2130968586;
			
			public const int abc_dialog_title_material = 2130968587;
			
			public const int abc_expanded_menu_layout = 2130968588;
			
			public const int abc_list_menu_item_checkbox = 2130968589;
			
			public const int abc_list_menu_item_icon = 2130968590;
			
			public const int abc_list_menu_item_layout = 2130968591;
			
			public const int abc_list_menu_item_radio = 2130968592;
			
			public const int abc_popup_menu_header_item_layout = 2130968593;
			
			public const int abc_popup_menu_item_layout = 2130968594;
			
			public const int abc_screen_content_include = 2130968595;
			
			public const int abc_screen_simple = 2130968596;
			
			public const int abc_screen_simple_overlay_action_mode = 2130968597;
			
			public const int abc_screen_toolbar = 2130968598;
			
			public const int abc_search_dropdown_item_icons_2line = 2130968599;
			
			public const int abc_search_view = 2130968600;
			
			public const int abc_select_dialog_material = 2130968601;
			
			public const int AdminDashboard = 2130968602;
			
			public const int AdminDashboard_root = 2130968603;
			
			public const int basketCalculationErrorRow = 2130968604;
			
			public const int BasketCalculationProgressBar = 2130968605;
			
			public const int custom_spinner_view = 2130968606;
			
			public const int customAlertDialog = 2130968607;
			
			public const int CustomAlertDialogKitKat = 2130968608;

			public const int customAlertDialogNew = 2130968609;
			
			public const int customAlertDialogPasswordKitKat = 2130968610;
			
			public const int customConfirmDialog = 2130968611;
			
			public const int customUserDialogOkCancel = 2130968612;
			
			public const int customUserDialogOkCancelKitKat = 2130968613;
			
			public const int customUserDialogPassword = 2130968614;
			
			public const int design_bottom_navigation_item = 2130968615;
			
			public const int design_bottom_sheet_dialog = 2130968616;
			
			public const int design_layout_snackbar = 2130968617;
			
			public const int design_layout_snackbar_include = 2130968618;
			
			public const int design_layout_tab_icon = 2130968619;
			
			public const int design_layout_tab_text = 2130968620;
			
			public const int design_menu_item_action_area = 2130968621;

			public const int design_navigation_item = 2130968622;
			
			public const int design_navigation_item_header = 2130968623;
			
			public const int design_navigation_item_separator = 2130968624;
			
			public const int design_navigation_item_subheader = 2130968625;
			
			public const int design_navigation_menu = 2130968626;
			
			public const int design_navigation_menu_item = 2130968627;
			
			public const int design_text_input_password_icon = 2130968628;
			
			public const int embedded_scan_with_list = 2130968629;
			
			public const int embedded_scan_with_list_admin_view = 2130968630;
			
			public const int errorItemList = 2130968631;
			
			public const int errorStatusLandingRootView = 2130968632;
			
			public const int errorStatusLandingView = 2130968633;
			
			public const int eula = 2130968634;
			
			public const int eula_read_only = 2130968635;
			
			public const int ewps_root_view = 2130968636;
			
			public const int ewps_view = 2130968637;
			
			public const int ewpsAndGuess_root_view = 2130968638;
			
			public const int ewpsAndGuess_view = 2130968639;
			
			public const int gotocheckout_root_view = 2130968640;
			
			public const int gotocheckout_view = 2130968641;
			
			public const int guessedItemsList_view = 2130968642;
			
			public const int historical_transaction_details = 2130968643;
			
			public const int historical_transactions_root = 2130968644;
			
			public const int historical_transactions_view = 2130968645;
			
			public const int intervention = 2130968646;
			
			public const int intervention_item = 2130968647;
			
			public const int invoice_bottom = 2130968648;
			
			public const int invoice_root = 2130968649;
			
			public const int invoice_view = 2130968650;
			
			public const int items_list_view_admin = 2130968651;
			
			public const int items_list_view_footer = 2130968652;
			
			public const int items_list_view_regular_item = 2130968653;
			
			public const int items_list_view_regular_item_sml = 2130968654;
			
			public const int items_list_view_regular_item_with_tags = 2130968655;
			
			public const int items_list_view_weight_item = 2130968656;
			
			public const int items_list_view_weight_item_sml = 2130968657;
			
			public const int items_list_view_weight_item_with_tags = 2130968658;
			
			public const int loading = 2130968659;
			
			public const int loadingimage = 2130968660;
			
			public const int loadingprogress = 2130968661;
			
			public const int main_activity = 2130968662;
			
			public const int main_activity_admin_view = 2130968663;
			
			public const int main_nav = 2130968664;
			
			public const int manual_barcode_popup_view = 2130968665;
			
			public const int ManualBarcodeButton = 2130968666;
			
			public const int market_view = 2130968667;
			
			public const int mp_3d_secure_view = 2130968668;
			
			public const int notification_action = 2130968669;
			
			public const int notification_action_tombstone = 2130968670;
			
			public const int notification_media_action = 2130968671;
			
			public const int notification_media_cancel_action = 2130968672;
			
			public const int notification_template_big_media = 2130968673;
			
			public const int notification_template_big_media_custom = 2130968674;
			
			public const int notification_template_big_media_narrow = 2130968675;
			
			public const int notification_template_big_media_narrow_custom = 2130968676;
			
			public const int notification_template_custom_big = 2130968677;
			
			public const int notification_template_icon_group = 2130968678;
			
			public const int notification_template_lines_media = 2130968679;
			
			public const int notification_template_media = 2130968680;
			
			public const int notification_template_media_custom = 2130968681;
			
			public const int notification_template_part_chronometer = 2130968682;
			
			public const int notification_template_part_time = 2130968683;
			
			public const int offline_list_error_row = 2130968684;
			
			public const int okStatusLandingView = 2130968685;
			
			public const int operator_boxes_list = 2130968686;
			
			public const int operator_boxes_list_root = 2130968687;
			
			public const int operator_intervention_item = 2130968688;
			
			public const int operator_interventions_list = 2130968689;
			
			public const int operator_interventions_list_root = 2130968690;
			
			public const int operator_menu = 2130968691;
			
			public const int operator_menu_root = 2130968692;
			
			public const int operator_smartbox_item = 2130968693;
			
			public const int operator_store_selection = 2130968694;
			
			public const int operator_store_selection_root = 2130968695;
			
			public const int operator_view_box = 2130968696;
			
			public const int operator_view_box_root = 2130968697;
			
			public const int orderdetails = 2130968698;
			
			public const int payment_options_layout = 2130968699;
			
			public const int payment_options_root_layout = 2130968700;
			
			public const int payment_options_row = 2130968701;
			
			public const int posPayment_root_view = 2130968702;
			
			public const int pospayment_view = 2130968703;
			
			public const int rate_view = 2130968704;
			
			public const int saved_layout = 2130968705;
			
			public const int saved_user_payment = 2130968706;
			
			public const int saved_user_root_payment = 2130968707;
			
			public const int scan_cart_root_view = 2130968708;
			
			public const int scanCart_view = 2130968709;
			
			public const int scanItemsHeader = 2130968710;
			
			public const int select_dialog_item_material = 2130968711;
			
			public const int select_dialog_multichoice_material = 2130968712;
			
			public const int select_dialog_singlechoice_material = 2130968713;
			
			public const int settings = 2130968714;
			
			public const int spinner_closed_text_view = 2130968715;
			
			public const int spinner_text_view = 2130968716;
			
			public const int SplashScreen = 2130968717;
			
			public const int store_spinner = 2130968718;
			
			public const int support_simple_spinner_dropdown_item = 2130968719;
			
			public const int tooltip = 2130968720;
			
			public const int user_details_root_view = 2130968721;
			
			public const int user_details_view = 2130968722;
			
			public const int verifyCart_root_view = 2130968723;
			
			public const int verifycart_view = 2130968724;
			
			public const int zxingscanneractivitylayout = 2130968725;
			
			public const int zxingscannerfragmentlayout = 2130968726;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Mipmap {
			
			public const int icon = 2130903040;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
	}
}
#pragma warning restore 1591
