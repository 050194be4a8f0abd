#pragma warning disable 1591

namespace com.mivalin.android.checkpoint {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Color {
			
			// aapt resource value: 0x7f060095
			public const int AdminDashboardActiveOrdersTextColor = 2131558549;
			
			// aapt resource value: 0x7f060096
			public const int AdminDashboardNoActiveOrdersTextColor = 2131558550;
			
			// aapt resource value: 0x7f0600cc
			public const int PayButtonBgColor = 2131558604;
			
			// aapt resource value: 0x7f06009a
			public const int SearchStoreBackground = 2131558554;
			
			// aapt resource value: 0x7f0600b4
			public const int TextDarkBlue = 2131558580;
			
			// aapt resource value: 0x7f0600de
			public const int UserDialogErrorColor = 2131558622;
			
			// aapt resource value: 0x7f0600dd
			public const int UserDialogInfoColor = 2131558621;
			
			// aapt resource value: 0x7f0600df
			public const int UserDialogOkCancelColor = 2131558623;
			
			// aapt resource value: 0x7f0600dc
			public const int UserDialogWarningColor = 2131558620;
			
			// aapt resource value: 0x7f0600ea
			public const int abc_background_cache_hint_selector_material_dark = 2131558634;
			
			// aapt resource value: 0x7f0600eb
			public const int abc_background_cache_hint_selector_material_light = 2131558635;
			
			// aapt resource value: 0x7f0600ec
			public const int abc_btn_colored_borderless_text_material = 2131558636;
			
			// aapt resource value: 0x7f0600ed
			public const int abc_btn_colored_text_material = 2131558637;
			
			// aapt resource value: 0x7f0600ee
			public const int abc_color_highlight_material = 2131558638;
			
			// aapt resource value: 0x7f0600ef
			public const int abc_hint_foreground_material_dark = 2131558639;
			
			// aapt resource value: 0x7f0600f0
			public const int abc_hint_foreground_material_light = 2131558640;
			
			// aapt resource value: 0x7f060004
			public const int abc_input_method_navigation_guard = 2131558404;
			
			// aapt resource value: 0x7f0600f1
			public const int abc_primary_text_disable_only_material_dark = 2131558641;
			
			// aapt resource value: 0x7f0600f2
			public const int abc_primary_text_disable_only_material_light = 2131558642;
			
			// aapt resource value: 0x7f0600f3
			public const int abc_primary_text_material_dark = 2131558643;
			
			// aapt resource value: 0x7f0600f4
			public const int abc_primary_text_material_light = 2131558644;
			
			// aapt resource value: 0x7f0600f5
			public const int abc_search_url_text = 2131558645;
			
			// aapt resource value: 0x7f060005
			public const int abc_search_url_text_normal = 2131558405;
			
			// aapt resource value: 0x7f060006
			public const int abc_search_url_text_pressed = 2131558406;
			
			// aapt resource value: 0x7f060007
			public const int abc_search_url_text_selected = 2131558407;
			
			// aapt resource value: 0x7f0600f6
			public const int abc_secondary_text_material_dark = 2131558646;
			
			// aapt resource value: 0x7f0600f7
			public const int abc_secondary_text_material_light = 2131558647;
			
			// aapt resource value: 0x7f0600f8
			public const int abc_tint_btn_checkable = 2131558648;
			
			// aapt resource value: 0x7f0600f9
			public const int abc_tint_default = 2131558649;
			
			// aapt resource value: 0x7f0600fa
			public const int abc_tint_edittext = 2131558650;
			
			// aapt resource value: 0x7f0600fb
			public const int abc_tint_seek_thumb = 2131558651;
			
			// aapt resource value: 0x7f0600fc
			public const int abc_tint_spinner = 2131558652;
			
			// aapt resource value: 0x7f0600fd
			public const int abc_tint_switch_track = 2131558653;
			
			// aapt resource value: 0x7f060008
			public const int accent_material_dark = 2131558408;
			
			// aapt resource value: 0x7f060009
			public const int accent_material_light = 2131558409;
			
			// aapt resource value: 0x7f060098
			public const int activeOrdersBackground = 2131558552;
			
			// aapt resource value: 0x7f06004c
			public const int adminDashboardTitle = 2131558476;
			
			// aapt resource value: 0x7f0600c5
			public const int animationLine = 2131558597;
			
			// aapt resource value: 0x7f0600e4
			public const int backToItemList = 2131558628;
			
			// aapt resource value: 0x7f060086
			public const int backToListBackground = 2131558534;
			
			// aapt resource value: 0x7f0600aa
			public const int backToPaymentOptionBackground = 2131558570;
			
			// aapt resource value: 0x7f06000a
			public const int background_floating_material_dark = 2131558410;
			
			// aapt resource value: 0x7f06000b
			public const int background_floating_material_light = 2131558411;
			
			// aapt resource value: 0x7f06000c
			public const int background_material_dark = 2131558412;
			
			// aapt resource value: 0x7f06000d
			public const int background_material_light = 2131558413;
			
			// aapt resource value: 0x7f0600db
			public const int basketCalculationProgressTint = 2131558619;
			
			// aapt resource value: 0x7f0600e9
			public const int black = 2131558633;
			
			// aapt resource value: 0x7f06005b
			public const int black1 = 2131558491;
			
			// aapt resource value: 0x7f06005c
			public const int black2 = 2131558492;
			
			// aapt resource value: 0x7f06005d
			public const int black3 = 2131558493;
			
			// aapt resource value: 0x7f06005e
			public const int black4 = 2131558494;
			
			// aapt resource value: 0x7f06005f
			public const int black5 = 2131558495;
			
			// aapt resource value: 0x7f060060
			public const int black6 = 2131558496;
			
			// aapt resource value: 0x7f060061
			public const int black7 = 2131558497;
			
			// aapt resource value: 0x7f060055
			public const int blue1 = 2131558485;
			
			// aapt resource value: 0x7f060056
			public const int blue2 = 2131558486;
			
			// aapt resource value: 0x7f060057
			public const int blue3 = 2131558487;
			
			// aapt resource value: 0x7f060058
			public const int blue4 = 2131558488;
			
			// aapt resource value: 0x7f060059
			public const int blue5 = 2131558489;
			
			// aapt resource value: 0x7f06005a
			public const int blue6 = 2131558490;
			
			// aapt resource value: 0x7f06000e
			public const int bright_foreground_disabled_material_dark = 2131558414;
			
			// aapt resource value: 0x7f06000f
			public const int bright_foreground_disabled_material_light = 2131558415;
			
			// aapt resource value: 0x7f060010
			public const int bright_foreground_inverse_material_dark = 2131558416;
			
			// aapt resource value: 0x7f060011
			public const int bright_foreground_inverse_material_light = 2131558417;
			
			// aapt resource value: 0x7f060012
			public const int bright_foreground_material_dark = 2131558418;
			
			// aapt resource value: 0x7f060013
			public const int bright_foreground_material_light = 2131558419;
			
			// aapt resource value: 0x7f060014
			public const int button_material_dark = 2131558420;
			
			// aapt resource value: 0x7f060015
			public const int button_material_light = 2131558421;
			
			// aapt resource value: 0x7f0600ad
			public const int cardDetails = 2131558573;
			
			// aapt resource value: 0x7f060000
			public const int cardview_dark_background = 2131558400;
			
			// aapt resource value: 0x7f060001
			public const int cardview_light_background = 2131558401;
			
			// aapt resource value: 0x7f060002
			public const int cardview_shadow_end_color = 2131558402;
			
			// aapt resource value: 0x7f060003
			public const int cardview_shadow_start_color = 2131558403;
			
			// aapt resource value: 0x7f0600c6
			public const int cartCounter = 2131558598;
			
			// aapt resource value: 0x7f060088
			public const int deleteItemButtonGradientEnd = 2131558536;
			
			// aapt resource value: 0x7f060087
			public const int deleteItemButtonGradientStart = 2131558535;
			
			// aapt resource value: 0x7f060040
			public const int design_bottom_navigation_shadow_color = 2131558464;
			
			// aapt resource value: 0x7f0600fe
			public const int design_error = 2131558654;
			
			// aapt resource value: 0x7f060041
			public const int design_fab_shadow_end_color = 2131558465;
			
			// aapt resource value: 0x7f060042
			public const int design_fab_shadow_mid_color = 2131558466;
			
			// aapt resource value: 0x7f060043
			public const int design_fab_shadow_start_color = 2131558467;
			
			// aapt resource value: 0x7f060044
			public const int design_fab_stroke_end_inner_color = 2131558468;
			
			// aapt resource value: 0x7f060045
			public const int design_fab_stroke_end_outer_color = 2131558469;
			
			// aapt resource value: 0x7f060046
			public const int design_fab_stroke_top_inner_color = 2131558470;
			
			// aapt resource value: 0x7f060047
			public const int design_fab_stroke_top_outer_color = 2131558471;
			
			// aapt resource value: 0x7f060048
			public const int design_snackbar_background_color = 2131558472;
			
			// aapt resource value: 0x7f0600ff
			public const int design_tint_password_toggle = 2131558655;
			
			// aapt resource value: 0x7f0600a5
			public const int detailsText = 2131558565;
			
			// aapt resource value: 0x7f060016
			public const int dim_foreground_disabled_material_dark = 2131558422;
			
			// aapt resource value: 0x7f060017
			public const int dim_foreground_disabled_material_light = 2131558423;
			
			// aapt resource value: 0x7f060018
			public const int dim_foreground_material_dark = 2131558424;
			
			// aapt resource value: 0x7f060019
			public const int dim_foreground_material_light = 2131558425;
			
			// aapt resource value: 0x7f0600d8
			public const int errorOfflineListOkButton = 2131558616;
			
			// aapt resource value: 0x7f0600cd
			public const int errorSubtitlesColor = 2131558605;
			
			// aapt resource value: 0x7f0600a8
			public const int errorText = 2131558568;
			
			// aapt resource value: 0x7f06001a
			public const int error_color_material = 2131558426;
			
			// aapt resource value: 0x7f0600b8
			public const int eulaCancelBtn = 2131558584;
			
			// aapt resource value: 0x7f0600bb
			public const int eulaCancelBtnText = 2131558587;
			
			// aapt resource value: 0x7f0600b9
			public const int eulaCloseBtn = 2131558585;
			
			// aapt resource value: 0x7f0600bc
			public const int eulaCloseBtnText = 2131558588;
			
			// aapt resource value: 0x7f0600b7
			public const int eulaConfirmBtn = 2131558583;
			
			// aapt resource value: 0x7f0600e5
			public const int eulaLayoutBackground = 2131558629;
			
			// aapt resource value: 0x7f0600b6
			public const int eulaTextColor = 2131558582;
			
			// aapt resource value: 0x7f0600ba
			public const int eulaTitleBackground = 2131558586;
			
			// aapt resource value: 0x7f06006d
			public const int ewpsAddRemoveItemBackground = 2131558509;
			
			// aapt resource value: 0x7f06006e
			public const int ewpsAddRemoveItemText = 2131558510;
			
			// aapt resource value: 0x7f06006f
			public const int ewpsListTitleBackground = 2131558511;
			
			// aapt resource value: 0x7f06006b
			public const int ewpsSecondaryTitleBackground = 2131558507;
			
			// aapt resource value: 0x7f06006c
			public const int ewpsSecondaryTitleText = 2131558508;
			
			// aapt resource value: 0x7f06006a
			public const int ewpsTitleBackground = 2131558506;
			
			// aapt resource value: 0x7f0600b1
			public const int finishBtn = 2131558577;
			
			// aapt resource value: 0x7f06001b
			public const int foreground_material_dark = 2131558427;
			
			// aapt resource value: 0x7f06001c
			public const int foreground_material_light = 2131558428;
			
			// aapt resource value: 0x7f0600e6
			public const int gray = 2131558630;
			
			// aapt resource value: 0x7f060050
			public const int green1 = 2131558480;
			
			// aapt resource value: 0x7f060051
			public const int green2 = 2131558481;
			
			// aapt resource value: 0x7f060052
			public const int green3 = 2131558482;
			
			// aapt resource value: 0x7f060053
			public const int green4 = 2131558483;
			
			// aapt resource value: 0x7f060054
			public const int green5 = 2131558484;
			
			// aapt resource value: 0x7f0600b3
			public const int guessedLine = 2131558579;
			
			// aapt resource value: 0x7f06001d
			public const int highlighted_text_material_dark = 2131558429;
			
			// aapt resource value: 0x7f06001e
			public const int highlighted_text_material_light = 2131558430;
			
			// aapt resource value: 0x7f0600ab
			public const int hint = 2131558571;
			
			// aapt resource value: 0x7f0600d1
			public const int historicalTransactionAmount = 2131558609;
			
			// aapt resource value: 0x7f0600d2
			public const int historicalTransactionDate = 2131558610;
			
			// aapt resource value: 0x7f0600d3
			public const int historicalTransactionId = 2131558611;
			
			// aapt resource value: 0x7f0600c3
			public const int interventionApproveBtn = 2131558595;
			
			// aapt resource value: 0x7f060079
			public const int interventionBackground = 2131558521;
			
			// aapt resource value: 0x7f0600c4
			public const int interventionCloseBtn = 2131558596;
			
			// aapt resource value: 0x7f060077
			public const int interventionHeader = 2131558519;
			
			// aapt resource value: 0x7f06007a
			public const int interventionItemBackground = 2131558522;
			
			// aapt resource value: 0x7f06007b
			public const int interventionSeperator = 2131558523;
			
			// aapt resource value: 0x7f06007c
			public const int interventionText = 2131558524;
			
			// aapt resource value: 0x7f060078
			public const int interventionTotal = 2131558520;
			
			// aapt resource value: 0x7f0600d7
			public const int itemLine = 2131558615;
			
			// aapt resource value: 0x7f06009b
			public const int itemListViewAdminSeperator = 2131558555;
			
			// aapt resource value: 0x7f060069
			public const int itemPromoIndicator = 2131558505;
			
			// aapt resource value: 0x7f060068
			public const int itemtotalbackground = 2131558504;
			
			// aapt resource value: 0x7f0600e7
			public const int lighGray = 2131558631;
			
			// aapt resource value: 0x7f060067
			public const int mainBlack = 2131558503;
			
			// aapt resource value: 0x7f060062
			public const int mainColor = 2131558498;
			
			// aapt resource value: 0x7f060083
			public const int mainNavBackground = 2131558531;
			
			// aapt resource value: 0x7f0600c1
			public const int mainNavEula = 2131558593;
			
			// aapt resource value: 0x7f0600c0
			public const int mainNavHistory = 2131558592;
			
			// aapt resource value: 0x7f0600bd
			public const int mainNavItems = 2131558589;
			
			// aapt resource value: 0x7f060085
			public const int mainNavItemsCountColor = 2131558533;
			
			// aapt resource value: 0x7f0600be
			public const int mainNavLocalization = 2131558590;
			
			// aapt resource value: 0x7f060080
			public const int mainNavResetBtnBackground = 2131558528;
			
			// aapt resource value: 0x7f060081
			public const int mainNavResetBtnText = 2131558529;
			
			// aapt resource value: 0x7f0600bf
			public const int mainNavScanCart = 2131558591;
			
			// aapt resource value: 0x7f060082
			public const int mainNavSeperator = 2131558530;
			
			// aapt resource value: 0x7f060084
			public const int mainNavTransactionColor = 2131558532;
			
			// aapt resource value: 0x7f0600c2
			public const int mainNavTransactionNum = 2131558594;
			
			// aapt resource value: 0x7f06007f
			public const int mainTextSystemValidating = 2131558527;
			
			// aapt resource value: 0x7f0600da
			public const int manualBarcodeButtonColor = 2131558618;
			
			// aapt resource value: 0x7f06001f
			public const int material_blue_grey_800 = 2131558431;
			
			// aapt resource value: 0x7f060020
			public const int material_blue_grey_900 = 2131558432;
			
			// aapt resource value: 0x7f060021
			public const int material_blue_grey_950 = 2131558433;
			
			// aapt resource value: 0x7f060022
			public const int material_deep_teal_200 = 2131558434;
			
			// aapt resource value: 0x7f060023
			public const int material_deep_teal_500 = 2131558435;
			
			// aapt resource value: 0x7f060024
			public const int material_grey_100 = 2131558436;
			
			// aapt resource value: 0x7f060025
			public const int material_grey_300 = 2131558437;
			
			// aapt resource value: 0x7f060026
			public const int material_grey_50 = 2131558438;
			
			// aapt resource value: 0x7f060027
			public const int material_grey_600 = 2131558439;
			
			// aapt resource value: 0x7f060028
			public const int material_grey_800 = 2131558440;
			
			// aapt resource value: 0x7f060029
			public const int material_grey_850 = 2131558441;
			
			// aapt resource value: 0x7f06002a
			public const int material_grey_900 = 2131558442;
			
			// aapt resource value: 0x7f060049
			public const int notification_action_color_filter = 2131558473;
			
			// aapt resource value: 0x7f06004a
			public const int notification_icon_bg_color = 2131558474;
			
			// aapt resource value: 0x7f06003f
			public const int notification_material_background_media_default_color = 2131558463;
			
			// aapt resource value: 0x7f06008a
			public const int operatorMenuBackground = 2131558538;
			
			// aapt resource value: 0x7f060089
			public const int operatorMenuButtonsBackground = 2131558537;
			
			// aapt resource value: 0x7f060094
			public const int operatorMenuButtonsBorder = 2131558548;
			
			// aapt resource value: 0x7f060093
			public const int operatorMenuButtonsText = 2131558547;
			
			// aapt resource value: 0x7f060092
			public const int operatorOrderDetailsText = 2131558546;
			
			// aapt resource value: 0x7f060091
			public const int operatorOrderDetailsTextBackground = 2131558545;
			
			// aapt resource value: 0x7f06008e
			public const int operatorSmartBoxRebootButtonBackground = 2131558542;
			
			// aapt resource value: 0x7f06008b
			public const int operatorSmartBoxResetButtonBackground = 2131558539;
			
			// aapt resource value: 0x7f06008c
			public const int operatorSmartBoxWeightButtonBackground = 2131558540;
			
			// aapt resource value: 0x7f06008d
			public const int operatorSmartBoxWeightButtonColor = 2131558541;
			
			// aapt resource value: 0x7f060090
			public const int operatorSmartBoxWeightTextColor = 2131558544;
			
			// aapt resource value: 0x7f06008f
			public const int operatorSmartWaverRebbotButtonBackground = 2131558543;
			
			// aapt resource value: 0x7f0600b2
			public const int oppsTitleText = 2131558578;
			
			// aapt resource value: 0x7f0600e3
			public const int orderNumber = 2131558627;
			
			// aapt resource value: 0x7f0600cb
			public const int payButtonTextColor = 2131558603;
			
			// aapt resource value: 0x7f0600ca
			public const int paymentAmount = 2131558602;
			
			// aapt resource value: 0x7f0600d0
			public const int paymentSeperator = 2131558608;
			
			// aapt resource value: 0x7f0600c9
			public const int paymentTotal = 2131558601;
			
			// aapt resource value: 0x7f0600ac
			public const int personalDetails = 2131558572;
			
			// aapt resource value: 0x7f060073
			public const int pospaymentButtonBackground = 2131558515;
			
			// aapt resource value: 0x7f060074
			public const int pospaymentButtonColor = 2131558516;
			
			// aapt resource value: 0x7f060076
			public const int pospaymentHelpColor = 2131558518;
			
			// aapt resource value: 0x7f060070
			public const int pospaymentMainTitleText = 2131558512;
			
			// aapt resource value: 0x7f060072
			public const int pospaymentOrderNumberText = 2131558514;
			
			// aapt resource value: 0x7f060075
			public const int pospaymentQRColor = 2131558517;
			
			// aapt resource value: 0x7f060071
			public const int pospaymentSecondaryTitleText = 2131558513;
			
			// aapt resource value: 0x7f06002b
			public const int primary_dark_material_dark = 2131558443;
			
			// aapt resource value: 0x7f06002c
			public const int primary_dark_material_light = 2131558444;
			
			// aapt resource value: 0x7f06002d
			public const int primary_material_dark = 2131558445;
			
			// aapt resource value: 0x7f06002e
			public const int primary_material_light = 2131558446;
			
			// aapt resource value: 0x7f06002f
			public const int primary_text_default_material_dark = 2131558447;
			
			// aapt resource value: 0x7f060030
			public const int primary_text_default_material_light = 2131558448;
			
			// aapt resource value: 0x7f060031
			public const int primary_text_disabled_material_dark = 2131558449;
			
			// aapt resource value: 0x7f060032
			public const int primary_text_disabled_material_light = 2131558450;
			
			// aapt resource value: 0x7f0600b5
			public const int quantity = 2131558581;
			
			// aapt resource value: 0x7f06009d
			public const int rateAppSeparator = 2131558557;
			
			// aapt resource value: 0x7f0600c7
			public const int rateBtnBackground = 2131558599;
			
			// aapt resource value: 0x7f0600c8
			public const int rateBtnText = 2131558600;
			
			// aapt resource value: 0x7f06009e
			public const int rateButton = 2131558558;
			
			// aapt resource value: 0x7f0600a3
			public const int rateNeverAskAgain = 2131558563;
			
			// aapt resource value: 0x7f0600a2
			public const int rateNotNow = 2131558562;
			
			// aapt resource value: 0x7f0600a0
			public const int rateStarEmpty = 2131558560;
			
			// aapt resource value: 0x7f06009f
			public const int rateStarFill = 2131558559;
			
			// aapt resource value: 0x7f06009c
			public const int rateTitle = 2131558556;
			
			// aapt resource value: 0x7f0600a1
			public const int rateUserText = 2131558561;
			
			// aapt resource value: 0x7f0600e8
			public const int red = 2131558632;
			
			// aapt resource value: 0x7f060033
			public const int ripple_material_dark = 2131558451;
			
			// aapt resource value: 0x7f060034
			public const int ripple_material_light = 2131558452;
			
			// aapt resource value: 0x7f0600ae
			public const int saveCardDetails = 2131558574;
			
			// aapt resource value: 0x7f0600b0
			public const int saveCreditDetailsButton = 2131558576;
			
			// aapt resource value: 0x7f0600af
			public const int saveCreditDetailsText = 2131558575;
			
			// aapt resource value: 0x7f060065
			public const int saved = 2131558501;
			
			// aapt resource value: 0x7f06007e
			public const int scanBoxQRText = 2131558526;
			
			// aapt resource value: 0x7f06007d
			public const int scanCartQRText = 2131558525;
			
			// aapt resource value: 0x7f060097
			public const int scanItemText = 2131558551;
			
			// aapt resource value: 0x7f060099
			public const int searchTransactionText = 2131558553;
			
			// aapt resource value: 0x7f060035
			public const int secondary_text_default_material_dark = 2131558453;
			
			// aapt resource value: 0x7f060036
			public const int secondary_text_default_material_light = 2131558454;
			
			// aapt resource value: 0x7f060037
			public const int secondary_text_disabled_material_dark = 2131558455;
			
			// aapt resource value: 0x7f060038
			public const int secondary_text_disabled_material_light = 2131558456;
			
			// aapt resource value: 0x7f060064
			public const int seperator = 2131558500;
			
			// aapt resource value: 0x7f0600d6
			public const int spinnerText = 2131558614;
			
			// aapt resource value: 0x7f060039
			public const int switch_thumb_disabled_material_dark = 2131558457;
			
			// aapt resource value: 0x7f06003a
			public const int switch_thumb_disabled_material_light = 2131558458;
			
			// aapt resource value: 0x7f060100
			public const int switch_thumb_material_dark = 2131558656;
			
			// aapt resource value: 0x7f060101
			public const int switch_thumb_material_light = 2131558657;
			
			// aapt resource value: 0x7f06003b
			public const int switch_thumb_normal_material_dark = 2131558459;
			
			// aapt resource value: 0x7f06003c
			public const int switch_thumb_normal_material_light = 2131558460;
			
			// aapt resource value: 0x7f0600d5
			public const int tagtext = 2131558613;
			
			// aapt resource value: 0x7f06004d
			public const int teal = 2131558477;
			
			// aapt resource value: 0x7f06004e
			public const int tealdark = 2131558478;
			
			// aapt resource value: 0x7f0600e1
			public const int textColor = 2131558625;
			
			// aapt resource value: 0x7f0600e2
			public const int textColor2 = 2131558626;
			
			// aapt resource value: 0x7f06004f
			public const int text_shadow = 2131558479;
			
			// aapt resource value: 0x7f06003d
			public const int tooltip_background_dark = 2131558461;
			
			// aapt resource value: 0x7f06003e
			public const int tooltip_background_light = 2131558462;
			
			// aapt resource value: 0x7f060063
			public const int topnav = 2131558499;
			
			// aapt resource value: 0x7f0600d9
			public const int topnavNumItemsText = 2131558617;
			
			// aapt resource value: 0x7f060066
			public const int total = 2131558502;
			
			// aapt resource value: 0x7f0600a9
			public const int transactionFailed = 2131558569;
			
			// aapt resource value: 0x7f0600a7
			public const int transactionId = 2131558567;
			
			// aapt resource value: 0x7f0600a6
			public const int transactionSuccess = 2131558566;
			
			// aapt resource value: 0x7f0600a4
			public const int userDetailsDescription = 2131558564;
			
			// aapt resource value: 0x7f0600ce
			public const int viewHistoricalTransactionBackground = 2131558606;
			
			// aapt resource value: 0x7f0600d4
			public const int viewHistoricalTransactionBtn = 2131558612;
			
			// aapt resource value: 0x7f0600cf
			public const int viewHistoricalTransactionTextColor = 2131558607;
			
			// aapt resource value: 0x7f0600e0
			public const int version = 2131558624;
			
			// aapt resource value: 0x7f06004b
			public const int white = 2131558475;
			
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f0a0104
			public const int ErrorOfflineListSubtitlesSize = 2131362052;
			
			// aapt resource value: 0x7f0a0102
			public const int HistoricalAmountDecimalMargin = 2131362050;
			
			// aapt resource value: 0x7f0a00c9
			public const int OperatorOrderBaseSize = 2131361993;
			
			// aapt resource value: 0x7f0a00cc
			public const int OperatorOrderDecimalMargin = 2131361996;
			
			// aapt resource value: 0x7f0a00ca
			public const int OperatorOrderDecimalSize = 2131361994;
			
			// aapt resource value: 0x7f0a00cb
			public const int OperatorOrderSymbolSize = 2131361995;
			
			// aapt resource value: 0x7f0a0103
			public const int OrderNumberMenuSize = 2131362051;
			
			// aapt resource value: 0x7f0a00fc
			public const int PaymentTotalBaseSize = 2131362044;
			
			// aapt resource value: 0x7f0a00ff
			public const int PaymentTotalDecimalMargin = 2131362047;
			
			// aapt resource value: 0x7f0a00fd
			public const int PaymentTotalDecimalSize = 2131362045;
			
			// aapt resource value: 0x7f0a00fe
			public const int PaymentTotalSymbolSize = 2131362046;
			
			// aapt resource value: 0x7f0a0105
			public const int VerifyingDataTextSize = 2131362053;
			
			// aapt resource value: 0x7f0a0015
			public const int abc_action_bar_content_inset_material = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int abc_action_bar_content_inset_with_nav = 2131361814;
			
			// aapt resource value: 0x7f0a000a
			public const int abc_action_bar_default_height_material = 2131361802;
			
			// aapt resource value: 0x7f0a0017
			public const int abc_action_bar_default_padding_end_material = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int abc_action_bar_default_padding_start_material = 2131361816;
			
			// aapt resource value: 0x7f0a001a
			public const int abc_action_bar_elevation_material = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int abc_action_bar_icon_vertical_padding_material = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int abc_action_bar_overflow_padding_end_material = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int abc_action_bar_overflow_padding_start_material = 2131361821;
			
			// aapt resource value: 0x7f0a000b
			public const int abc_action_bar_progress_bar_size = 2131361803;
			
			// aapt resource value: 0x7f0a001e
			public const int abc_action_bar_stacked_max_height = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public const int abc_action_bar_stacked_tab_max_width = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int abc_action_bar_subtitle_top_margin_material = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int abc_action_button_min_height_material = 2131361826;
			
			// aapt resource value: 0x7f0a0023
			public const int abc_action_button_min_width_material = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int abc_action_button_min_width_overflow_material = 2131361828;
			
			// aapt resource value: 0x7f0a0009
			public const int abc_alert_dialog_button_bar_height = 2131361801;
			
			// aapt resource value: 0x7f0a0025
			public const int abc_button_inset_horizontal_material = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int abc_button_inset_vertical_material = 2131361830;
			
			// aapt resource value: 0x7f0a0027
			public const int abc_button_padding_horizontal_material = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int abc_button_padding_vertical_material = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int abc_cascading_menus_min_smallest_width = 2131361833;
			
			// aapt resource value: 0x7f0a000e
			public const int abc_config_prefDialogWidth = 2131361806;
			
			// aapt resource value: 0x7f0a002a
			public const int abc_control_corner_material = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int abc_control_inset_material = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int abc_control_padding_material = 2131361836;
			
			// aapt resource value: 0x7f0a000f
			public const int abc_dialog_fixed_height_major = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int abc_dialog_fixed_height_minor = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int abc_dialog_fixed_width_major = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int abc_dialog_fixed_width_minor = 2131361810;
			
			// aapt resource value: 0x7f0a002d
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int abc_dialog_list_padding_top_no_title = 2131361838;
			
			// aapt resource value: 0x7f0a0013
			public const int abc_dialog_min_width_major = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int abc_dialog_min_width_minor = 2131361812;
			
			// aapt resource value: 0x7f0a002f
			public const int abc_dialog_padding_material = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int abc_dialog_padding_top_material = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int abc_dialog_title_divider_material = 2131361841;
			
			// aapt resource value: 0x7f0a0032
			public const int abc_disabled_alpha_material_dark = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int abc_disabled_alpha_material_light = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int abc_dropdownitem_icon_width = 2131361844;
			
			// aapt resource value: 0x7f0a0035
			public const int abc_dropdownitem_text_padding_left = 2131361845;
			
			// aapt resource value: 0x7f0a0036
			public const int abc_dropdownitem_text_padding_right = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int abc_edit_text_inset_bottom_material = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int abc_edit_text_inset_horizontal_material = 2131361848;
			
			// aapt resource value: 0x7f0a0039
			public const int abc_edit_text_inset_top_material = 2131361849;
			
			// aapt resource value: 0x7f0a003a
			public const int abc_floating_window_z = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int abc_list_item_padding_horizontal_material = 2131361851;
			
			// aapt resource value: 0x7f0a003c
			public const int abc_panel_menu_list_width = 2131361852;
			
			// aapt resource value: 0x7f0a003d
			public const int abc_progress_bar_height_material = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int abc_search_view_preferred_height = 2131361854;
			
			// aapt resource value: 0x7f0a003f
			public const int abc_search_view_preferred_width = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int abc_seekbar_track_background_height_material = 2131361856;
			
			// aapt resource value: 0x7f0a0041
			public const int abc_seekbar_track_progress_height_material = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public const int abc_select_dialog_padding_start_material = 2131361858;
			
			// aapt resource value: 0x7f0a0019
			public const int abc_switch_padding = 2131361817;
			
			// aapt resource value: 0x7f0a0043
			public const int abc_text_size_body_1_material = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public const int abc_text_size_body_2_material = 2131361860;
			
			// aapt resource value: 0x7f0a0045
			public const int abc_text_size_button_material = 2131361861;
			
			// aapt resource value: 0x7f0a0046
			public const int abc_text_size_caption_material = 2131361862;
			
			// aapt resource value: 0x7f0a0047
			public const int abc_text_size_display_1_material = 2131361863;
			
			// aapt resource value: 0x7f0a0048
			public const int abc_text_size_display_2_material = 2131361864;
			
			// aapt resource value: 0x7f0a0049
			public const int abc_text_size_display_3_material = 2131361865;
			
			// aapt resource value: 0x7f0a004a
			public const int abc_text_size_display_4_material = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int abc_text_size_headline_material = 2131361867;
			
			// aapt resource value: 0x7f0a004c
			public const int abc_text_size_large_material = 2131361868;
			
			// aapt resource value: 0x7f0a004d
			public const int abc_text_size_medium_material = 2131361869;
			
			// aapt resource value: 0x7f0a004e
			public const int abc_text_size_menu_header_material = 2131361870;
			
			// aapt resource value: 0x7f0a004f
			public const int abc_text_size_menu_material = 2131361871;
			
			// aapt resource value: 0x7f0a0050
			public const int abc_text_size_small_material = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public const int abc_text_size_subhead_material = 2131361873;
			
			// aapt resource value: 0x7f0a000c
			public const int abc_text_size_subtitle_material_toolbar = 2131361804;
			
			// aapt resource value: 0x7f0a0052
			public const int abc_text_size_title_material = 2131361874;
			
			// aapt resource value: 0x7f0a000d
			public const int abc_text_size_title_material_toolbar = 2131361805;
			
			// aapt resource value: 0x7f0a00bb
			public const int adminDashboardMainTitle = 2131361979;
			
			// aapt resource value: 0x7f0a00ee
			public const int adminMainBigTitle = 2131362030;
			
			// aapt resource value: 0x7f0a00ed
			public const int adminMainTitle = 2131362029;
			
			// aapt resource value: 0x7f0a00e1
			public const int backTextEwps = 2131362017;
			
			// aapt resource value: 0x7f0a00e0
			public const int backTextGoToCheckOut = 2131362016;
			
			// aapt resource value: 0x7f0a00e6
			public const int backTextHistory = 2131362022;
			
			// aapt resource value: 0x7f0a00f8
			public const int backTextNav = 2131362040;
			
			// aapt resource value: 0x7f0a00e8
			public const int backTextOperatorInterventions = 2131362024;
			
			// aapt resource value: 0x7f0a00e4
			public const int backTextOperatorMenu = 2131362020;
			
			// aapt resource value: 0x7f0a00e3
			public const int backTextOperatorStoreSelection = 2131362019;
			
			// aapt resource value: 0x7f0a00e5
			public const int backTextOperatorTransactions = 2131362021;
			
			// aapt resource value: 0x7f0a00e9
			public const int backTextOperatorViewBox = 2131362025;
			
			// aapt resource value: 0x7f0a00e7
			public const int backTextOperatorWaves = 2131362023;
			
			// aapt resource value: 0x7f0a00e2
			public const int backTextScanCart = 2131362018;
			
			// aapt resource value: 0x7f0a0118
			public const int bagsLayoutDoneButtonHeight = 2131362072;
			
			// aapt resource value: 0x7f0a010f
			public const int bagsTitleTextSize = 2131362063;
			
			// aapt resource value: 0x7f0a00de
			public const int cardDetails = 2131362014;
			
			// aapt resource value: 0x7f0a0006
			public const int cardview_compat_inset_shadow = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int cardview_default_elevation = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int cardview_default_radius = 2131361800;
			
			// aapt resource value: 0x7f0a008e
			public const int compat_button_inset_horizontal_material = 2131361934;
			
			// aapt resource value: 0x7f0a008f
			public const int compat_button_inset_vertical_material = 2131361935;
			
			// aapt resource value: 0x7f0a0090
			public const int compat_button_padding_horizontal_material = 2131361936;
			
			// aapt resource value: 0x7f0a0091
			public const int compat_button_padding_vertical_material = 2131361937;
			
			// aapt resource value: 0x7f0a0092
			public const int compat_control_corner_material = 2131361938;
			
			// aapt resource value: 0x7f0a011d
			public const int customAlertDialogBottonText = 2131362077;
			
			// aapt resource value: 0x7f0a011c
			public const int customAlertDialogDescription = 2131362076;
			
			// aapt resource value: 0x7f0a011a
			public const int customAlertDialogImageSize = 2131362074;
			
			// aapt resource value: 0x7f0a011b
			public const int customAlertDialogTitle = 2131362075;
			
			// aapt resource value: 0x7f0a011e
			public const int customConfirmDialogBottonSeparator = 2131362078;
			
			// aapt resource value: 0x7f0a00ae
			public const int depositBaseSize = 2131361966;
			
			// aapt resource value: 0x7f0a00b1
			public const int depositDecimalMargin = 2131361969;
			
			// aapt resource value: 0x7f0a00af
			public const int depositDecimalSize = 2131361967;
			
			// aapt resource value: 0x7f0a00b2
			public const int depositSymbolMargin = 2131361970;
			
			// aapt resource value: 0x7f0a00b0
			public const int depositSymbolSize = 2131361968;
			
			// aapt resource value: 0x7f0a006c
			public const int design_appbar_elevation = 2131361900;
			
			// aapt resource value: 0x7f0a006d
			public const int design_bottom_navigation_active_item_max_width = 2131361901;
			
			// aapt resource value: 0x7f0a006e
			public const int design_bottom_navigation_active_text_size = 2131361902;
			
			// aapt resource value: 0x7f0a006f
			public const int design_bottom_navigation_elevation = 2131361903;
			
			// aapt resource value: 0x7f0a0070
			public const int design_bottom_navigation_height = 2131361904;
			
			// aapt resource value: 0x7f0a0071
			public const int design_bottom_navigation_item_max_width = 2131361905;
			
			// aapt resource value: 0x7f0a0072
			public const int design_bottom_navigation_item_min_width = 2131361906;
			
			// aapt resource value: 0x7f0a0073
			public const int design_bottom_navigation_margin = 2131361907;
			
			// aapt resource value: 0x7f0a0074
			public const int design_bottom_navigation_shadow_height = 2131361908;
			
			// aapt resource value: 0x7f0a0075
			public const int design_bottom_navigation_text_size = 2131361909;
			
			// aapt resource value: 0x7f0a0076
			public const int design_bottom_sheet_modal_elevation = 2131361910;
			
			// aapt resource value: 0x7f0a0077
			public const int design_bottom_sheet_peek_height_min = 2131361911;
			
			// aapt resource value: 0x7f0a0078
			public const int design_fab_border_width = 2131361912;
			
			// aapt resource value: 0x7f0a0079
			public const int design_fab_elevation = 2131361913;
			
			// aapt resource value: 0x7f0a007a
			public const int design_fab_image_size = 2131361914;
			
			// aapt resource value: 0x7f0a007b
			public const int design_fab_size_mini = 2131361915;
			
			// aapt resource value: 0x7f0a007c
			public const int design_fab_size_normal = 2131361916;
			
			// aapt resource value: 0x7f0a007d
			public const int design_fab_translation_z_pressed = 2131361917;
			
			// aapt resource value: 0x7f0a007e
			public const int design_navigation_elevation = 2131361918;
			
			// aapt resource value: 0x7f0a007f
			public const int design_navigation_icon_padding = 2131361919;
			
			// aapt resource value: 0x7f0a0080
			public const int design_navigation_icon_size = 2131361920;
			
			// aapt resource value: 0x7f0a0064
			public const int design_navigation_max_width = 2131361892;
			
			// aapt resource value: 0x7f0a0081
			public const int design_navigation_padding_bottom = 2131361921;
			
			// aapt resource value: 0x7f0a0082
			public const int design_navigation_separator_vertical_padding = 2131361922;
			
			// aapt resource value: 0x7f0a0065
			public const int design_snackbar_action_inline_max_width = 2131361893;
			
			// aapt resource value: 0x7f0a0066
			public const int design_snackbar_background_corner_radius = 2131361894;
			
			// aapt resource value: 0x7f0a0083
			public const int design_snackbar_elevation = 2131361923;
			
			// aapt resource value: 0x7f0a0067
			public const int design_snackbar_extra_spacing_horizontal = 2131361895;
			
			// aapt resource value: 0x7f0a0068
			public const int design_snackbar_max_width = 2131361896;
			
			// aapt resource value: 0x7f0a0069
			public const int design_snackbar_min_width = 2131361897;
			
			// aapt resource value: 0x7f0a0084
			public const int design_snackbar_padding_horizontal = 2131361924;
			
			// aapt resource value: 0x7f0a0085
			public const int design_snackbar_padding_vertical = 2131361925;
			
			// aapt resource value: 0x7f0a006a
			public const int design_snackbar_padding_vertical_2lines = 2131361898;
			
			// aapt resource value: 0x7f0a0086
			public const int design_snackbar_text_size = 2131361926;
			
			// aapt resource value: 0x7f0a0087
			public const int design_tab_max_width = 2131361927;
			
			// aapt resource value: 0x7f0a006b
			public const int design_tab_scrollable_min_width = 2131361899;
			
			// aapt resource value: 0x7f0a0088
			public const int design_tab_text_size = 2131361928;
			
			// aapt resource value: 0x7f0a0089
			public const int design_tab_text_size_2line = 2131361929;
			
			// aapt resource value: 0x7f0a0053
			public const int disabled_alpha_material_dark = 2131361875;
			
			// aapt resource value: 0x7f0a0054
			public const int disabled_alpha_material_light = 2131361876;
			
			// aapt resource value: 0x7f0a00d6
			public const int email = 2131362006;
			
			// aapt resource value: 0x7f0a00da
			public const int errorText = 2131362010;
			
			// aapt resource value: 0x7f0a00ea
			public const int eulaTitleTextSize = 2131362026;
			
			// aapt resource value: 0x7f0a0113
			public const int ewpsAndGuessButtonHeight = 2131362067;
			
			// aapt resource value: 0x7f0a0112
			public const int ewpsAndGuessSubtitleTextSize = 2131362066;
			
			// aapt resource value: 0x7f0a0111
			public const int ewpsAndGuessTitlePadding = 2131362065;
			
			// aapt resource value: 0x7f0a0110
			public const int ewpsAndGuessTitleTextSize = 2131362064;
			
			// aapt resource value: 0x7f0a0000
			public const int fastscroll_default_thickness = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int fastscroll_margin = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int fastscroll_minimum_range = 2131361794;
			
			// aapt resource value: 0x7f0a0114
			public const int guessedItemDescTextSize = 2131362068;
			
			// aapt resource value: 0x7f0a0115
			public const int guessedItemScannedTextSize = 2131362069;
			
			// aapt resource value: 0x7f0a0055
			public const int highlight_alpha_material_colored = 2131361877;
			
			// aapt resource value: 0x7f0a0056
			public const int highlight_alpha_material_dark = 2131361878;
			
			// aapt resource value: 0x7f0a0057
			public const int highlight_alpha_material_light = 2131361879;
			
			// aapt resource value: 0x7f0a0058
			public const int hint_alpha_material_dark = 2131361880;
			
			// aapt resource value: 0x7f0a0059
			public const int hint_alpha_material_light = 2131361881;
			
			// aapt resource value: 0x7f0a005a
			public const int hint_pressed_alpha_material_dark = 2131361882;
			
			// aapt resource value: 0x7f0a005b
			public const int hint_pressed_alpha_material_light = 2131361883;
			
			// aapt resource value: 0x7f0a00f4
			public const int historicalMyTextSize = 2131362036;
			
			// aapt resource value: 0x7f0a00f3
			public const int historicalTransactionAmount = 2131362035;
			
			// aapt resource value: 0x7f0a00f5
			public const int historicalTransactionDate = 2131362037;
			
			// aapt resource value: 0x7f0a00f6
			public const int historicalTransactionId = 2131362038;
			
			// aapt resource value: 0x7f0a00eb
			public const int historicalTransactionsMainTitle = 2131362027;
			
			// aapt resource value: 0x7f0a0101
			public const int historyHeaderText = 2131362049;
			
			// aapt resource value: 0x7f0a00df
			public const int id = 2131362015;
			
			// aapt resource value: 0x7f0a00f9
			public const int invoiceMainTitle = 2131362041;
			
			// aapt resource value: 0x7f0a00a9
			public const int itemBaseSize = 2131361961;
			
			// aapt resource value: 0x7f0a009e
			public const int itemBaseSizeSmall = 2131361950;
			
			// aapt resource value: 0x7f0a00ac
			public const int itemDecimalMargin = 2131361964;
			
			// aapt resource value: 0x7f0a00aa
			public const int itemDecimalSize = 2131361962;
			
			// aapt resource value: 0x7f0a009f
			public const int itemDecimalSizeSmall = 2131361951;
			
			// aapt resource value: 0x7f0a00d1
			public const int itemRowTextLarge = 2131362001;
			
			// aapt resource value: 0x7f0a00d0
			public const int itemRowTextSmall = 2131362000;
			
			// aapt resource value: 0x7f0a00ad
			public const int itemSymbolMargin = 2131361965;
			
			// aapt resource value: 0x7f0a00ab
			public const int itemSymbolSize = 2131361963;
			
			// aapt resource value: 0x7f0a0003
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int item_touch_helper_swipe_escape_max_velocity = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int item_touch_helper_swipe_escape_velocity = 2131361797;
			
			// aapt resource value: 0x7f0a00fb
			public const int lastRetainedCard = 2131362043;
			
			// aapt resource value: 0x7f0a00c7
			public const int mainActivityWeightedText = 2131361991;
			
			// aapt resource value: 0x7f0a00c6
			public const int mainActivityWeightedsmlText = 2131361990;
			
			// aapt resource value: 0x7f0a00b9
			public const int mainNavEula = 2131361977;
			
			// aapt resource value: 0x7f0a00b8
			public const int mainNavHistory = 2131361976;
			
			// aapt resource value: 0x7f0a00b5
			public const int mainNavItems = 2131361973;
			
			// aapt resource value: 0x7f0a00b6
			public const int mainNavItemsCount = 2131361974;
			
			// aapt resource value: 0x7f0a00ba
			public const int mainNavLocalization = 2131361978;
			
			// aapt resource value: 0x7f0a010d
			public const int mainNavResetOrderSize = 2131362061;
			
			// aapt resource value: 0x7f0a010e
			public const int mainNavRowHeight = 2131362062;
			
			// aapt resource value: 0x7f0a00b7
			public const int mainNavScanCart = 2131361975;
			
			// aapt resource value: 0x7f0a00b3
			public const int mainTextGoToCheckOut = 2131361971;
			
			// aapt resource value: 0x7f0a0119
			public const int mainTextGoToPos = 2131362073;
			
			// aapt resource value: 0x7f0a00b4
			public const int mainTextScanCart = 2131361972;
			
			// aapt resource value: 0x7f0a00c8
			public const int mainTextScanItem = 2131361992;
			
			// aapt resource value: 0x7f0a010a
			public const int manualBarcodeButtontTextSize = 2131362058;
			
			// aapt resource value: 0x7f0a0109
			public const int manualBarcodeEditTextSize = 2131362057;
			
			// aapt resource value: 0x7f0a0108
			public const int manualBarcodeSubtitleSize = 2131362056;
			
			// aapt resource value: 0x7f0a0107
			public const int manualBarcodeTitleSize = 2131362055;
			
			// aapt resource value: 0x7f0a00dc
			public const int mobilePaymentTitle = 2131362012;
			
			// aapt resource value: 0x7f0a00cf
			public const int navbarTotaltemsInCartText = 2131361999;
			
			// aapt resource value: 0x7f0a0093
			public const int notification_action_icon_size = 2131361939;
			
			// aapt resource value: 0x7f0a0094
			public const int notification_action_text_size = 2131361940;
			
			// aapt resource value: 0x7f0a0095
			public const int notification_big_circle_margin = 2131361941;
			
			// aapt resource value: 0x7f0a008b
			public const int notification_content_margin_start = 2131361931;
			
			// aapt resource value: 0x7f0a0096
			public const int notification_large_icon_height = 2131361942;
			
			// aapt resource value: 0x7f0a0097
			public const int notification_large_icon_width = 2131361943;
			
			// aapt resource value: 0x7f0a008c
			public const int notification_main_column_padding_top = 2131361932;
			
			// aapt resource value: 0x7f0a008d
			public const int notification_media_narrow_margin = 2131361933;
			
			// aapt resource value: 0x7f0a0098
			public const int notification_right_icon_size = 2131361944;
			
			// aapt resource value: 0x7f0a008a
			public const int notification_right_side_padding_top = 2131361930;
			
			// aapt resource value: 0x7f0a0099
			public const int notification_small_icon_background_padding = 2131361945;
			
			// aapt resource value: 0x7f0a009a
			public const int notification_small_icon_size_as_large = 2131361946;
			
			// aapt resource value: 0x7f0a009b
			public const int notification_subtext_size = 2131361947;
			
			// aapt resource value: 0x7f0a009c
			public const int notification_top_pad = 2131361948;
			
			// aapt resource value: 0x7f0a009d
			public const int notification_top_pad_large_text = 2131361949;
			
			// aapt resource value: 0x7f0a010b
			public const int offlineListErrorBackButtonSize = 2131362059;
			
			// aapt resource value: 0x7f0a00bc
			public const int operatorBoxListMainTitle = 2131361980;
			
			// aapt resource value: 0x7f0a00c1
			public const int operatorMenuButtonText = 2131361985;
			
			// aapt resource value: 0x7f0a00be
			public const int operatorMenuMainTitle = 2131361982;
			
			// aapt resource value: 0x7f0a00ce
			public const int operatorMenuNumberOfItems = 2131361998;
			
			// aapt resource value: 0x7f0a00c0
			public const int operatorMenuOrderListButtonText = 2131361984;
			
			// aapt resource value: 0x7f0a00cd
			public const int operatorMenuTransactionTitle = 2131361997;
			
			// aapt resource value: 0x7f0a00c5
			public const int operatorSmartBoxWeightText = 2131361989;
			
			// aapt resource value: 0x7f0a00bd
			public const int operatorStoreListMainTitle = 2131361981;
			
			// aapt resource value: 0x7f0a00bf
			public const int operatorViewBoxMainText = 2131361983;
			
			// aapt resource value: 0x7f0a00c2
			public const int operatorViewBoxRebootButtonText = 2131361986;
			
			// aapt resource value: 0x7f0a00c3
			public const int operatorViewBoxResetButtonText = 2131361987;
			
			// aapt resource value: 0x7f0a00c4
			public const int operatorViewBoxWeightButtonText = 2131361988;
			
			// aapt resource value: 0x7f0a00f1
			public const int paymentBrand = 2131362033;
			
			// aapt resource value: 0x7f0a00f2
			public const int paymentBrandNo = 2131362034;
			
			// aapt resource value: 0x7f0a0100
			public const int paymentCheckBox = 2131362048;
			
			// aapt resource value: 0x7f0a00fa
			public const int paymentMethodsTitle = 2131362042;
			
			// aapt resource value: 0x7f0a010c
			public const int paymentOptionsChoosePaymentSize = 2131362060;
			
			// aapt resource value: 0x7f0a00dd
			public const int personalDetails = 2131362013;
			
			// aapt resource value: 0x7f0a0116
			public const int posPaymentImageSize = 2131362070;
			
			// aapt resource value: 0x7f0a0117
			public const int posPaymentImageTop = 2131362071;
			
			// aapt resource value: 0x7f0a00a5
			public const int promoBaseSize = 2131361957;
			
			// aapt resource value: 0x7f0a00a8
			public const int promoDecimalMargin = 2131361960;
			
			// aapt resource value: 0x7f0a00a6
			public const int promoDecimalSize = 2131361958;
			
			// aapt resource value: 0x7f0a00a7
			public const int promoSymbolSize = 2131361959;
			
			// aapt resource value: 0x7f0a0106
			public const int promotionTextSize = 2131362054;
			
			// aapt resource value: 0x7f0a00d3
			public const int rateTitle = 2131362003;
			
			// aapt resource value: 0x7f0a011f
			public const int resetButtonTextSize = 2131362079;
			
			// aapt resource value: 0x7f0a00d9
			public const int successTitle = 2131362009;
			
			// aapt resource value: 0x7f0a005c
			public const int tooltip_corner_radius = 2131361884;
			
			// aapt resource value: 0x7f0a005d
			public const int tooltip_horizontal_padding = 2131361885;
			
			// aapt resource value: 0x7f0a005e
			public const int tooltip_margin = 2131361886;
			
			// aapt resource value: 0x7f0a005f
			public const int tooltip_precise_anchor_extra_offset = 2131361887;
			
			// aapt resource value: 0x7f0a0060
			public const int tooltip_precise_anchor_threshold = 2131361888;
			
			// aapt resource value: 0x7f0a0061
			public const int tooltip_vertical_padding = 2131361889;
			
			// aapt resource value: 0x7f0a0062
			public const int tooltip_y_offset_non_touch = 2131361890;
			
			// aapt resource value: 0x7f0a0063
			public const int tooltip_y_offset_touch = 2131361891;
			
			// aapt resource value: 0x7f0a00ef
			public const int total = 2131362031;
			
			// aapt resource value: 0x7f0a00f0
			public const int totalAmount = 2131362032;
			
			// aapt resource value: 0x7f0a00a0
			public const int totalBaseSize = 2131361952;
			
			// aapt resource value: 0x7f0a00a3
			public const int totalDecimalMargin = 2131361955;
			
			// aapt resource value: 0x7f0a00a1
			public const int totalDecimalSize = 2131361953;
			
			// aapt resource value: 0x7f0a00a4
			public const int totalSymbolMargin = 2131361956;
			
			// aapt resource value: 0x7f0a00a2
			public const int totalSymbolSize = 2131361954;
			
			// aapt resource value: 0x7f0a00db
			public const int transactionFailed = 2131362011;
			
			// aapt resource value: 0x7f0a00d8
			public const int transactionId = 2131362008;
			
			// aapt resource value: 0x7f0a00d7
			public const int transactionSuccess = 2131362007;
			
			// aapt resource value: 0x7f0a00d4
			public const int userDetailsDescription = 2131362004;
			
			// aapt resource value: 0x7f0a00d5
			public const int userName = 2131362005;
			
			// aapt resource value: 0x7f0a00d2
			public const int versionText = 2131362002;
			
			// aapt resource value: 0x7f0a00f7
			public const int viewHistoricalTransactionBtn = 2131362039;
			
			// aapt resource value: 0x7f0a00ec
			public const int viewHistoricalTransactionTextSize = 2131362028;
			
			static Dimension() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f010190
			public const int my_text_size = 2130772368;
			
			// aapt resource value: 0x7f010191
			public const int resize_all_number = 2130772369;
			
			// aapt resource value: 0x7f010192
			public const int resize_from_string_length = 2130772370;
			
			// aapt resource value: 0x7f010193
			public const int should_resize = 2130772371;
			
			// aapt resource value: 0x7f010194
			public const int size_ratio = 2130772372;
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int Add_Product = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int badge_circle_blue = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int CustomUserDialogErrorButtonBackground = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int CustomUserDialogErrorButtonBackgroundKitKat = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int CustomUserDialogInfoButtonBackground = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int CustomUserDialogInfoButtonBackgroundKitKat = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int CustomUserDialogWarningButtonBackground = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int CustomUserDialogWarningButtonBackgroundKitKat = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int dialog_error = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int image_missing2 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int info = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int intervention = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int Line = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int manual_barcode_background = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int pay_checked = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int pay_white = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int TrashCanSmall = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int warning = 2130837521;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f0c0000
			public const int StatusBarThemed = 2131492864;
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
