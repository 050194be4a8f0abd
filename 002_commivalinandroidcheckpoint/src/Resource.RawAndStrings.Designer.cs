#pragma warning disable 1591

namespace com.mivalin.android.checkpoint {
	
	
	/// <summary>
	///  Resource  file.
	/// </summary>
	public partial class Resource {
		
		public class Raw {
			
			// aapt resource value: 0x7f070000
			public const int beep = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int camera_swap_icon = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int camera_swap_icon_pressed = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int flashlight_turn_off_icon = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int flashlight_turn_off_icon_pressed = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int flashlight_turn_on_icon = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int flashlight_turn_on_icon_pressed = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int gtm_analytics = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int ic_btn_search = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int ocr_turn_off_icon = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int ocr_turn_on_icon = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int scan_line_blue = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int scan_line_white = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int scandit_logo = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int scandit_logo2x = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int scandit_logo3x = 2131165199;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f08013e
			public const int BagsTitle = 2131231038;
			
			// aapt resource value: 0x7f080108
			public const int Description_10002 = 2131230984;
			
			// aapt resource value: 0x7f08010a
			public const int Description_10003 = 2131230986;
			
			// aapt resource value: 0x7f0800e3
			public const int Description_101 = 2131230947;
			
			// aapt resource value: 0x7f0800e5
			public const int Description_102 = 2131230949;
			
			// aapt resource value: 0x7f0800e7
			public const int Description_105 = 2131230951;
			
			// aapt resource value: 0x7f0800e9
			public const int Description_107 = 2131230953;
			
			// aapt resource value: 0x7f0800eb
			public const int Description_108 = 2131230955;
			
			// aapt resource value: 0x7f0800ed
			public const int Description_109 = 2131230957;
			
			// aapt resource value: 0x7f080134
			public const int Description_110 = 2131231028;
			
			// aapt resource value: 0x7f08010c
			public const int Description_20001 = 2131230988;
			
			// aapt resource value: 0x7f0800f0
			public const int Description_203 = 2131230960;
			
			// aapt resource value: 0x7f0800f2
			public const int Description_204 = 2131230962;
			
			// aapt resource value: 0x7f0800f4
			public const int Description_205 = 2131230964;
			
			// aapt resource value: 0x7f0800f6
			public const int Description_206 = 2131230966;
			
			// aapt resource value: 0x7f0800f8
			public const int Description_207 = 2131230968;
			
			// aapt resource value: 0x7f080111
			public const int Description_30002 = 2131230993;
			
			// aapt resource value: 0x7f080113
			public const int Description_30003 = 2131230995;
			
			// aapt resource value: 0x7f080115
			public const int Description_30004 = 2131230997;
			
			// aapt resource value: 0x7f080117
			public const int Description_30005 = 2131230999;
			
			// aapt resource value: 0x7f080119
			public const int Description_30006 = 2131231001;
			
			// aapt resource value: 0x7f0800fa
			public const int Description_301 = 2131230970;
			
			// aapt resource value: 0x7f0800fc
			public const int Description_304 = 2131230972;
			
			// aapt resource value: 0x7f0800fe
			public const int Description_307 = 2131230974;
			
			// aapt resource value: 0x7f080100
			public const int Description_309 = 2131230976;
			
			// aapt resource value: 0x7f080102
			public const int Description_310 = 2131230978;
			
			// aapt resource value: 0x7f08011c
			public const int Description_40002 = 2131231004;
			
			// aapt resource value: 0x7f08011e
			public const int Description_40003 = 2131231006;
			
			// aapt resource value: 0x7f080136
			public const int Description_402 = 2131231030;
			
			// aapt resource value: 0x7f080104
			public const int Description_403 = 2131230980;
			
			// aapt resource value: 0x7f080120
			public const int Description_60001 = 2131231008;
			
			// aapt resource value: 0x7f080122
			public const int Description_60002 = 2131231010;
			
			// aapt resource value: 0x7f080124
			public const int Description_60003 = 2131231012;
			
			// aapt resource value: 0x7f080126
			public const int Description_70001 = 2131231014;
			
			// aapt resource value: 0x7f080106
			public const int Description_701 = 2131230982;
			
			// aapt resource value: 0x7f080128
			public const int Description_80001 = 2131231016;
			
			// aapt resource value: 0x7f080138
			public const int Description_90001 = 2131231032;
			
			// aapt resource value: 0x7f08013b
			public const int Description_902 = 2131231035;
			
			// aapt resource value: 0x7f08012a
			public const int Description_91001 = 2131231018;
			
			// aapt resource value: 0x7f0800bb
			public const int NoCartWeight = 2131230907;
			
			// aapt resource value: 0x7f0800b5
			public const int Okay = 2131230901;
			
			// aapt resource value: 0x7f080075
			public const int PaymentOptionsChooseOptionText = 2131230837;
			
			// aapt resource value: 0x7f080074
			public const int PaymentOptionsTitle = 2131230836;
			
			// aapt resource value: 0x7f080044
			public const int QA_ServerIp = 2131230788;
			
			// aapt resource value: 0x7f0800ba
			public const int ScaleNoWeight = 2131230906;
			
			// aapt resource value: 0x7f0800b7
			public const int ScaleOverWeight = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public const int ScaleUnderWeight = 2131230904;
			
			// aapt resource value: 0x7f0800b9
			public const int ScaleZeroWeight = 2131230905;
			
			// aapt resource value: 0x7f080107
			public const int Title_10002 = 2131230983;
			
			// aapt resource value: 0x7f080109
			public const int Title_10003 = 2131230985;
			
			// aapt resource value: 0x7f0800e2
			public const int Title_101 = 2131230946;
			
			// aapt resource value: 0x7f0800e4
			public const int Title_102 = 2131230948;
			
			// aapt resource value: 0x7f0800e6
			public const int Title_105 = 2131230950;
			
			// aapt resource value: 0x7f0800e8
			public const int Title_107 = 2131230952;
			
			// aapt resource value: 0x7f0800ea
			public const int Title_108 = 2131230954;
			
			// aapt resource value: 0x7f0800ec
			public const int Title_109 = 2131230956;
			
			// aapt resource value: 0x7f080133
			public const int Title_110 = 2131231027;
			
			// aapt resource value: 0x7f08010b
			public const int Title_20001 = 2131230987;
			
			// aapt resource value: 0x7f08010d
			public const int Title_20002 = 2131230989;
			
			// aapt resource value: 0x7f08010e
			public const int Title_20003 = 2131230990;
			
			// aapt resource value: 0x7f0800ee
			public const int Title_202 = 2131230958;
			
			// aapt resource value: 0x7f0800ef
			public const int Title_203 = 2131230959;
			
			// aapt resource value: 0x7f0800f1
			public const int Title_204 = 2131230961;
			
			// aapt resource value: 0x7f0800f3
			public const int Title_205 = 2131230963;
			
			// aapt resource value: 0x7f0800f5
			public const int Title_206 = 2131230965;
			
			// aapt resource value: 0x7f0800f7
			public const int Title_207 = 2131230967;
			
			// aapt resource value: 0x7f08010f
			public const int Title_30001 = 2131230991;
			
			// aapt resource value: 0x7f080110
			public const int Title_30002 = 2131230992;
			
			// aapt resource value: 0x7f080112
			public const int Title_30003 = 2131230994;
			
			// aapt resource value: 0x7f080114
			public const int Title_30004 = 2131230996;
			
			// aapt resource value: 0x7f080116
			public const int Title_30005 = 2131230998;
			
			// aapt resource value: 0x7f080118
			public const int Title_30006 = 2131231000;
			
			// aapt resource value: 0x7f0800f9
			public const int Title_301 = 2131230969;
			
			// aapt resource value: 0x7f0800fb
			public const int Title_304 = 2131230971;
			
			// aapt resource value: 0x7f0800fd
			public const int Title_307 = 2131230973;
			
			// aapt resource value: 0x7f0800ff
			public const int Title_309 = 2131230975;
			
			// aapt resource value: 0x7f080101
			public const int Title_310 = 2131230977;
			
			// aapt resource value: 0x7f08011a
			public const int Title_40001 = 2131231002;
			
			// aapt resource value: 0x7f08011b
			public const int Title_40002 = 2131231003;
			
			// aapt resource value: 0x7f08011d
			public const int Title_40003 = 2131231005;
			
			// aapt resource value: 0x7f080135
			public const int Title_402 = 2131231029;
			
			// aapt resource value: 0x7f080103
			public const int Title_403 = 2131230979;
			
			// aapt resource value: 0x7f080080
			public const int Title_50001 = 2131230848;
			
			// aapt resource value: 0x7f080081
			public const int Title_50002 = 2131230849;
			
			// aapt resource value: 0x7f080082
			public const int Title_50003 = 2131230850;
			
			// aapt resource value: 0x7f080083
			public const int Title_50004 = 2131230851;
			
			// aapt resource value: 0x7f080084
			public const int Title_50005 = 2131230852;
			
			// aapt resource value: 0x7f080085
			public const int Title_50006 = 2131230853;
			
			// aapt resource value: 0x7f08011f
			public const int Title_60001 = 2131231007;
			
			// aapt resource value: 0x7f080121
			public const int Title_60002 = 2131231009;
			
			// aapt resource value: 0x7f080123
			public const int Title_60003 = 2131231011;
			
			// aapt resource value: 0x7f080125
			public const int Title_70001 = 2131231013;
			
			// aapt resource value: 0x7f080105
			public const int Title_701 = 2131230981;
			
			// aapt resource value: 0x7f080127
			public const int Title_80001 = 2131231015;
			
			// aapt resource value: 0x7f080137
			public const int Title_90001 = 2131231031;
			
			// aapt resource value: 0x7f080139
			public const int Title_901 = 2131231033;
			
			// aapt resource value: 0x7f08013a
			public const int Title_902 = 2131231034;
			
			// aapt resource value: 0x7f08013c
			public const int Title_903 = 2131231036;
			
			// aapt resource value: 0x7f080129
			public const int Title_91001 = 2131231017;
			
			// aapt resource value: 0x7f08012b
			public const int Title_92001 = 2131231019;
			
			// aapt resource value: 0x7f080045
			public const int UAT_IP = 2131230789;
			
			// aapt resource value: 0x7f0800b6
			public const int Unknown = 2131230902;
			
			// aapt resource value: 0x7f0800bc
			public const int ValidationOverWeight = 2131230908;
			
			// aapt resource value: 0x7f0800bd
			public const int ValidationUnderWeight = 2131230909;
			
			// aapt resource value: 0x7f080004
			public const int abc_action_bar_home_description = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int abc_action_bar_up_description = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int abc_action_menu_overflow_description = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int abc_action_mode_done = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int abc_activity_chooser_view_see_all = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int abc_activitychooserview_choose_application = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int abc_capital_off = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int abc_capital_on = 2131230731;
			
			// aapt resource value: 0x7f080016
			public const int abc_font_family_body_1_material = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int abc_font_family_body_2_material = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int abc_font_family_button_material = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int abc_font_family_caption_material = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int abc_font_family_display_1_material = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int abc_font_family_display_2_material = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int abc_font_family_display_3_material = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int abc_font_family_display_4_material = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int abc_font_family_headline_material = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int abc_font_family_menu_material = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int abc_font_family_subhead_material = 2131230752;
			
			// aapt resource value: 0x7f080021
			public const int abc_font_family_title_material = 2131230753;
			
			// aapt resource value: 0x7f08000c
			public const int abc_search_hint = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int abc_searchview_description_clear = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int abc_searchview_description_query = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int abc_searchview_description_search = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int abc_searchview_description_submit = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int abc_searchview_description_voice = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int abc_shareactionprovider_share_with = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int abc_shareactionprovider_share_with_application = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int abc_toolbar_collapse_description = 2131230740;
			
			// aapt resource value: 0x7f0800b0
			public const int activeOrders = 2131230896;
			
			// aapt resource value: 0x7f0800ae
			public const int admin = 2131230894;
			
			// aapt resource value: 0x7f0800be
			public const int admin_list_transaction = 2131230910;
			
			// aapt resource value: 0x7f0800c2
			public const int ageRestriction = 2131230914;
			
			// aapt resource value: 0x7f0800c3
			public const int ageRestrictionTag = 2131230915;
			
			// aapt resource value: 0x7f080049
			public const int apkLink = 2131230793;
			
			// aapt resource value: 0x7f080003
			public const int app_name = 2131230723;
			
			// aapt resource value: 0x7f080022
			public const int appbar_scrolling_view_behavior = 2131230754;
			
			// aapt resource value: 0x7f0800dc
			public const int approve = 2131230940;
			
			// aapt resource value: 0x7f0800c7
			public const int approved = 2131230919;
			
			// aapt resource value: 0x7f0800c8
			public const int attention = 2131230920;
			
			// aapt resource value: 0x7f080001
			public const int auth_google_play_services_client_facebook_display_name = 2131230721;
			
			// aapt resource value: 0x7f080000
			public const int auth_google_play_services_client_google_display_name = 2131230720;
			
			// aapt resource value: 0x7f0800c6
			public const int awaiting = 2131230918;
			
			// aapt resource value: 0x7f0800d6
			public const int back = 2131230934;
			
			// aapt resource value: 0x7f080072
			public const int backToList = 2131230834;
			
			// aapt resource value: 0x7f08013f
			public const int bagsDone = 2131231039;
			
			// aapt resource value: 0x7f08005a
			public const int barcodeManualPlaceHolder = 2131230810;
			
			// aapt resource value: 0x7f080023
			public const int bottom_sheet_behavior = 2131230755;
			
			// aapt resource value: 0x7f08008d
			public const int c00004 = 2131230861;
			
			// aapt resource value: 0x7f08008e
			public const int c00008 = 2131230862;
			
			// aapt resource value: 0x7f08008f
			public const int c00021 = 2131230863;
			
			// aapt resource value: 0x7f080090
			public const int c00022 = 2131230864;
			
			// aapt resource value: 0x7f080091
			public const int c00040 = 2131230865;
			
			// aapt resource value: 0x7f080093
			public const int c00105 = 2131230867;
			
			// aapt resource value: 0x7f080094
			public const int c00113 = 2131230868;
			
			// aapt resource value: 0x7f080095
			public const int c00114 = 2131230869;
			
			// aapt resource value: 0x7f080092
			public const int c5100 = 2131230866;
			
			// aapt resource value: 0x7f0800d8
			public const int cancel = 2131230936;
			
			// aapt resource value: 0x7f0800e0
			public const int cancelBtn = 2131230944;
			
			// aapt resource value: 0x7f080024
			public const int character_counter_pattern = 2131230756;
			
			// aapt resource value: 0x7f080146
			public const int checkConnection = 2131231046;
			
			// aapt resource value: 0x7f0800d4
			public const int close = 2131230932;
			
			// aapt resource value: 0x7f080002
			public const int common_google_play_services_unknown_issue = 2131230722;
			
			// aapt resource value: 0x7f0800d7
			public const int confirm = 2131230935;
			
			// aapt resource value: 0x7f0800da
			public const int currency = 2131230938;
			
			// aapt resource value: 0x7f08007d
			public const int cvvHint = 2131230845;
			
			// aapt resource value: 0x7f080035
			public const int decimalFormat = 2131230773;
			
			// aapt resource value: 0x7f080031
			public const int decimalGravity = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int decimalSeparator = 2131230770;
			
			// aapt resource value: 0x7f08002d
			public const int default_decimal_separator = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int default_format = 2131230766;
			
			// aapt resource value: 0x7f080053
			public const int delete = 2131230803;
			
			// aapt resource value: 0x7f0800a3
			public const int deleteOrder = 2131230883;
			
			// aapt resource value: 0x7f080141
			public const int deleteRow = 2131231041;
			
			// aapt resource value: 0x7f080050
			public const int deposit = 2131230800;
			
			// aapt resource value: 0x7f08005b
			public const int doneButtonManualTitle = 2131230811;
			
			// aapt resource value: 0x7f080058
			public const int enterBarcodeManualTitle = 2131230808;
			
			// aapt resource value: 0x7f08012e
			public const int enterMemberCard = 2131231022;
			
			// aapt resource value: 0x7f0800e1
			public const int errorCode = 2131230945;
			
			// aapt resource value: 0x7f080061
			public const int errorItemListCloseText = 2131230817;
			
			// aapt resource value: 0x7f08005e
			public const int errorOfflineListBarcodeText = 2131230814;
			
			// aapt resource value: 0x7f08005f
			public const int errorOfflineListErrorText = 2131230815;
			
			// aapt resource value: 0x7f08005d
			public const int errorOfflineListSubtitleText = 2131230813;
			
			// aapt resource value: 0x7f08005c
			public const int errorOfflineListTitleText = 2131230812;
			
			// aapt resource value: 0x7f0800a7
			public const int eula = 2131230887;
			
			// aapt resource value: 0x7f08006d
			public const int ewps = 2131230829;
			
			// aapt resource value: 0x7f080070
			public const int ewpsAndGuessText1 = 2131230832;
			
			// aapt resource value: 0x7f080071
			public const int ewpsAndGuessText2 = 2131230833;
			
			// aapt resource value: 0x7f08006e
			public const int ewpsText1 = 2131230830;
			
			// aapt resource value: 0x7f08006f
			public const int ewpsText2 = 2131230831;
			
			// aapt resource value: 0x7f0800db
			public const int exit = 2131230939;
			
			// aapt resource value: 0x7f08007e
			public const int expiryHint = 2131230846;
			
			// aapt resource value: 0x7f08008a
			public const int finishBtn = 2131230858;
			
			// aapt resource value: 0x7f080063
			public const int goToIntervention = 2131230819;
			
			// aapt resource value: 0x7f080066
			public const int gotopos = 2131230822;
			
			// aapt resource value: 0x7f080073
			public const int guessedItemAlreadyScanned = 2131230835;
			
			// aapt resource value: 0x7f080043
			public const int hasBags = 2131230787;
			
			// aapt resource value: 0x7f08009a
			public const int historicalTransactionAmount = 2131230874;
			
			// aapt resource value: 0x7f080099
			public const int historicalTransactionDate = 2131230873;
			
			// aapt resource value: 0x7f080098
			public const int historicalTransactionId = 2131230872;
			
			// aapt resource value: 0x7f0800a6
			public const int history = 2131230886;
			
			// aapt resource value: 0x7f0800b1
			public const int id = 2131230897;
			
			// aapt resource value: 0x7f080048
			public const int imagesBucketName = 2131230792;
			
			// aapt resource value: 0x7f080034
			public const int includeDecimalSeparator = 2131230772;
			
			// aapt resource value: 0x7f080033
			public const int includeGroupingSeparator = 2131230771;
			
			// aapt resource value: 0x7f080096
			public const int internalError = 2131230870;
			
			// aapt resource value: 0x7f0800ad
			public const int interventions = 2131230893;
			
			// aapt resource value: 0x7f08009c
			public const int invoice = 2131230876;
			
			// aapt resource value: 0x7f0800cc
			public const int ipAddressHint = 2131230924;
			
			// aapt resource value: 0x7f080042
			public const int isLtr = 2131230786;
			
			// aapt resource value: 0x7f0800c5
			public const int itemLimitRestriction = 2131230917;
			
			// aapt resource value: 0x7f0800a5
			public const int language = 2131230885;
			
			// aapt resource value: 0x7f080036
			public const int languages = 2131230774;
			
			// aapt resource value: 0x7f080088
			public const int lastCard = 2131230856;
			
			// aapt resource value: 0x7f08002b
			public const int library_name = 2131230763;
			
			// aapt resource value: 0x7f080041
			public const int limitedSpinnerQuantity = 2131230785;
			
			// aapt resource value: 0x7f0800d1
			public const int local = 2131230929;
			
			// aapt resource value: 0x7f08003c
			public const int mPaymentCurrency = 2131230780;
			
			// aapt resource value: 0x7f08003b
			public const int mPaymentLanguage = 2131230779;
			
			// aapt resource value: 0x7f080039
			public const int marketUrl = 2131230777;
			
			// aapt resource value: 0x7f08012f
			public const int memberCard = 2131231023;
			
			// aapt resource value: 0x7f0800aa
			public const int menu = 2131230890;
			
			// aapt resource value: 0x7f0800dd
			public const int message = 2131230941;
			
			// aapt resource value: 0x7f08012c
			public const int metroBoxRestriction = 2131231020;
			
			// aapt resource value: 0x7f08007f
			public const int mobilePayment = 2131230847;
			
			// aapt resource value: 0x7f080147
			public const int networkError = 2131231047;
			
			// aapt resource value: 0x7f08009e
			public const int newOrder = 2131230878;
			
			// aapt resource value: 0x7f080145
			public const int newVersionSubtitle = 2131231045;
			
			// aapt resource value: 0x7f080144
			public const int newVersionTitle = 2131231044;
			
			// aapt resource value: 0x7f080052
			public const int no = 2131230802;
			
			// aapt resource value: 0x7f08007c
			public const int numberHint = 2131230844;
			
			// aapt resource value: 0x7f080059
			public const int numbersOnlyManualSubitle = 2131230809;
			
			// aapt resource value: 0x7f080060
			public const int offlineInternalError = 2131230816;
			
			// aapt resource value: 0x7f080057
			public const int offlineModeDetectionText = 2131230807;
			
			// aapt resource value: 0x7f080062
			public const int okBtn = 2131230818;
			
			// aapt resource value: 0x7f080025
			public const int password_toggle_content_description = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int path_password_eye = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int path_password_eye_mask_strike_through = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int path_password_eye_mask_visible = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int path_password_strike_through = 2131230761;
			
			// aapt resource value: 0x7f080086
			public const int paymentBrand = 2131230854;
			
			// aapt resource value: 0x7f080078
			public const int paymentOptionAlipay = 2131230840;
			
			// aapt resource value: 0x7f080077
			public const int paymentOptionCashier = 2131230839;
			
			// aapt resource value: 0x7f080076
			public const int paymentOptionCreditCard = 2131230838;
			
			// aapt resource value: 0x7f08007a
			public const int paymentOptionICBC = 2131230842;
			
			// aapt resource value: 0x7f080187
			public const int paymentOptionSavedCard = 2131231111;
			
			// aapt resource value: 0x7f080079
			public const int paymentOptionWeChat = 2131230841;
			
			// aapt resource value: 0x7f08008b
			public const int paymentTotal = 2131230859;
			
			// aapt resource value: 0x7f08004f
			public const int perUnit = 2131230799;
			
			// aapt resource value: 0x7f08004c
			public const int perWeightUnit = 2131230796;
			
			// aapt resource value: 0x7f0800df
			public const int permission_camera_rationale = 2131230943;
			
			// aapt resource value: 0x7f0800de
			public const int permission_request = 2131230942;
			
			// aapt resource value: 0x7f0800d5
			public const int pressAgain = 2131230933;
			
			// aapt resource value: 0x7f0800d0
			public const int production = 2131230928;
			
			// aapt resource value: 0x7f08004e
			public const int promo = 2131230798;
			
			// aapt resource value: 0x7f0800ce
			public const int proxyAddressHint = 2131230926;
			
			// aapt resource value: 0x7f0800d3
			public const int qa = 2131230931;
			
			// aapt resource value: 0x7f08006a
			public const int rateAddComment = 2131230826;
			
			// aapt resource value: 0x7f080069
			public const int rateBtn = 2131230825;
			
			// aapt resource value: 0x7f08006c
			public const int rateNeverAskAgain = 2131230828;
			
			// aapt resource value: 0x7f08006b
			public const int rateNotNow = 2131230827;
			
			// aapt resource value: 0x7f080068
			public const int rateTitle = 2131230824;
			
			// aapt resource value: 0x7f0800a4
			public const int reset = 2131230884;
			
			// aapt resource value: 0x7f0800c0
			public const int resetScale = 2131230912;
			
			// aapt resource value: 0x7f0800c1
			public const int resetWave = 2131230913;
			
			// aapt resource value: 0x7f080037
			public const int resizeAllTotal = 2131230775;
			
			// aapt resource value: 0x7f080054
			public const int reward = 2131230804;
			
			// aapt resource value: 0x7f0800cf
			public const int save = 2131230927;
			
			// aapt resource value: 0x7f08007b
			public const int saveCardDetails = 2131230843;
			
			// aapt resource value: 0x7f080064
			public const int scanBoxCode = 2131230820;
			
			// aapt resource value: 0x7f0800a2
			public const int scanCart = 2131230882;
			
			// aapt resource value: 0x7f08004a
			public const int scanCartCode = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public const int scanItemCode = 2131230795;
			
			// aapt resource value: 0x7f08012d
			public const int scanMemberCard = 2131231021;
			
			// aapt resource value: 0x7f0800a9
			public const int searchStore = 2131230889;
			
			// aapt resource value: 0x7f0800af
			public const int searchTransaction = 2131230895;
			
			// aapt resource value: 0x7f080015
			public const int search_menu_title = 2131230741;
			
			// aapt resource value: 0x7f080055
			public const int securityTag = 2131230805;
			
			// aapt resource value: 0x7f0800c4
			public const int securityTagRestriction = 2131230916;
			
			// aapt resource value: 0x7f080142
			public const int selectCardBrand = 2131231042;
			
			// aapt resource value: 0x7f0800cd
			public const int selectProxy = 2131230925;
			
			// aapt resource value: 0x7f0800cb
			public const int selectServer = 2131230923;
			
			// aapt resource value: 0x7f080038
			public const int serverIp = 2131230776;
			
			// aapt resource value: 0x7f08009d
			public const int share = 2131230877;
			
			// aapt resource value: 0x7f080040
			public const int shouldChangeEulaLanguage = 2131230784;
			
			// aapt resource value: 0x7f080067
			public const int showCode = 2131230823;
			
			// aapt resource value: 0x7f080047
			public const int showMinimalMenuOnly = 2131230791;
			
			// aapt resource value: 0x7f08009f
			public const int startNewOrder = 2131230879;
			
			// aapt resource value: 0x7f0800a0
			public const int startNewOrderText = 2131230880;
			
			// aapt resource value: 0x7f08002a
			public const int status_bar_notification_info_overflow = 2131230762;
			
			// aapt resource value: 0x7f0800a8
			public const int store = 2131230888;
			
			// aapt resource value: 0x7f080140
			public const int storeUrl = 2131231040;
			
			// aapt resource value: 0x7f08003a
			public const int mivalin = 2131230778;
			
			// aapt resource value: 0x7f08013d
			public const int switchTo = 2131231037;
			
			// aapt resource value: 0x7f08002f
			public const int symbol = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int symbolGravity = 2131230768;
			
			// aapt resource value: 0x7f080065
			public const int systemverify = 2131230821;
			
			// aapt resource value: 0x7f080131
			public const int taxExcludedText = 2131231025;
			
			// aapt resource value: 0x7f080130
			public const int taxIncludedText = 2131231024;
			
			// aapt resource value: 0x7f0800b2
			public const int totalItems = 2131230898;
			
			// aapt resource value: 0x7f0800b3
			public const int totalSum = 2131230899;
			
			// aapt resource value: 0x7f08008c
			public const int transactionFailed = 2131230860;
			
			// aapt resource value: 0x7f0800a1
			public const int transactionNumber = 2131230881;
			
			// aapt resource value: 0x7f080089
			public const int transactionSuccess = 2131230857;
			
			// aapt resource value: 0x7f0800c9
			public const int transaction_validation = 2131230921;
			
			// aapt resource value: 0x7f0800ab
			public const int transactions = 2131230891;
			
			// aapt resource value: 0x7f0800d9
			public const int tryAgain = 2131230937;
			
			// aapt resource value: 0x7f0800d2
			public const int uat = 2131230930;
			
			// aapt resource value: 0x7f080143
			public const int update = 2131231043;
			
			// aapt resource value: 0x7f080132
			public const int updatingTotals = 2131231026;
			
			// aapt resource value: 0x7f0800ca
			public const int upgradeNow = 2131230922;
			
			// aapt resource value: 0x7f080046
			public const int useAnimations = 2131230790;
			
			// aapt resource value: 0x7f080087
			public const int useDifferentCardBtn = 2131230855;
			
			// aapt resource value: 0x7f0800b4
			public const int verification = 2131230900;
			
			// aapt resource value: 0x7f08003e
			public const int verifone3DSecureUrl = 2131230782;
			
			// aapt resource value: 0x7f080097
			public const int verifoneConnectionError = 2131230871;
			
			// aapt resource value: 0x7f08003d
			public const int verifoneHybridUrl = 2131230781;
			
			// aapt resource value: 0x7f08003f
			public const int verifoneRedirectUrl = 2131230783;
			
			// aapt resource value: 0x7f08002c
			public const int version = 2131230764;
			
			// aapt resource value: 0x7f08009b
			public const int viewHistoricalTransactionText = 2131230875;
			
			// aapt resource value: 0x7f0800ac
			public const int waves = 2131230892;
			
			// aapt resource value: 0x7f0800bf
			public const int weight = 2131230911;
			
			// aapt resource value: 0x7f08004d
			public const int weightUnit = 2131230797;
			
			// aapt resource value: 0x7f080051
			public const int yes = 2131230801;
			
			// aapt resource value: 0x7f080056
			public const int zeroQuantityError = 2131230806;
			
			// aapt resource value: 0x7f080148
			public const int cartId = 2131231048;
			
			// aapt resource value: 0x7f080149
			public const int currentWeight = 2131231049;
			
			// aapt resource value: 0x7f08014a
			public const int Description_103 = 2131231050;
			
			// aapt resource value: 0x7f08014b
			public const int Description_104 = 2131231051;
			
			// aapt resource value: 0x7f08014c
			public const int Description_106 = 2131231052;
			
			// aapt resource value: 0x7f08014d
			public const int Description_111 = 2131231053;
			
			// aapt resource value: 0x7f08014e
			public const int Description_20002 = 2131231054;
			
			// aapt resource value: 0x7f08014f
			public const int Description_20003 = 2131231055;
			
			// aapt resource value: 0x7f080150
			public const int Description_201 = 2131231056;
			
			// aapt resource value: 0x7f080151
			public const int Description_202 = 2131231057;
			
			// aapt resource value: 0x7f080152
			public const int Description_30001 = 2131231058;
			
			// aapt resource value: 0x7f080153
			public const int Description_302 = 2131231059;
			
			// aapt resource value: 0x7f080154
			public const int Description_303 = 2131231060;
			
			// aapt resource value: 0x7f080155
			public const int Description_305 = 2131231061;
			
			// aapt resource value: 0x7f080156
			public const int Description_306 = 2131231062;
			
			// aapt resource value: 0x7f080157
			public const int Description_40001 = 2131231063;
			
			// aapt resource value: 0x7f080158
			public const int Description_40004 = 2131231064;
			
			// aapt resource value: 0x7f080159
			public const int Description_40005 = 2131231065;
			
			// aapt resource value: 0x7f08015a
			public const int Description_401 = 2131231066;
			
			// aapt resource value: 0x7f08015b
			public const int Description_404 = 2131231067;
			
			// aapt resource value: 0x7f08015c
			public const int Description_405 = 2131231068;
			
			// aapt resource value: 0x7f08015d
			public const int Description_406 = 2131231069;
			
			// aapt resource value: 0x7f08015e
			public const int Description_407 = 2131231070;
			
			// aapt resource value: 0x7f08015f
			public const int Description_408 = 2131231071;
			
			// aapt resource value: 0x7f080160
			public const int Description_50001 = 2131231072;
			
			// aapt resource value: 0x7f080161
			public const int Description_50002 = 2131231073;
			
			// aapt resource value: 0x7f080162
			public const int Description_50003 = 2131231074;
			
			// aapt resource value: 0x7f080163
			public const int Description_50004 = 2131231075;
			
			// aapt resource value: 0x7f080164
			public const int Description_50005 = 2131231076;
			
			// aapt resource value: 0x7f080165
			public const int Description_50006 = 2131231077;
			
			// aapt resource value: 0x7f080166
			public const int Description_901 = 2131231078;
			
			// aapt resource value: 0x7f080167
			public const int Description_903 = 2131231079;
			
			// aapt resource value: 0x7f080168
			public const int Description_92001 = 2131231080;
			
			// aapt resource value: 0x7f080169
			public const int Description_92002 = 2131231081;
			
			// aapt resource value: 0x7f08016a
			public const int Description_92003 = 2131231082;
			
			// aapt resource value: 0x7f08016b
			public const int Description_92004 = 2131231083;
			
			// aapt resource value: 0x7f08016c
			public const int enterWeight = 2131231084;
			
			// aapt resource value: 0x7f08016d
			public const int newWeight = 2131231085;
			
			// aapt resource value: 0x7f08016e
			public const int Title_103 = 2131231086;
			
			// aapt resource value: 0x7f08016f
			public const int Title_104 = 2131231087;
			
			// aapt resource value: 0x7f080170
			public const int Title_106 = 2131231088;
			
			// aapt resource value: 0x7f080171
			public const int Title_111 = 2131231089;
			
			// aapt resource value: 0x7f080172
			public const int Title_201 = 2131231090;
			
			// aapt resource value: 0x7f080173
			public const int Title_302 = 2131231091;
			
			// aapt resource value: 0x7f080174
			public const int Title_303 = 2131231092;
			
			// aapt resource value: 0x7f080175
			public const int Title_305 = 2131231093;
			
			// aapt resource value: 0x7f080176
			public const int Title_306 = 2131231094;
			
			// aapt resource value: 0x7f080177
			public const int Title_40004 = 2131231095;
			
			// aapt resource value: 0x7f080178
			public const int Title_40005 = 2131231096;
			
			// aapt resource value: 0x7f080179
			public const int Title_401 = 2131231097;
			
			// aapt resource value: 0x7f08017a
			public const int Title_404 = 2131231098;
			
			// aapt resource value: 0x7f08017b
			public const int Title_405 = 2131231099;
			
			// aapt resource value: 0x7f08017c
			public const int Title_406 = 2131231100;
			
			// aapt resource value: 0x7f08017d
			public const int Title_407 = 2131231101;
			
			// aapt resource value: 0x7f08017e
			public const int Title_408 = 2131231102;
			
			// aapt resource value: 0x7f08017f
			public const int Title_92002 = 2131231103;
			
			// aapt resource value: 0x7f080180
			public const int Title_92003 = 2131231104;
			
			// aapt resource value: 0x7f080181
			public const int Title_92004 = 2131231105;
			
			// aapt resource value: 0x7f080182
			public const int interventionWait = 2131231106;
			
			// aapt resource value: 0x7f080183
			public const int passwordHint = 2131231107;
			
			// aapt resource value: 0x7f080184
			public const int rebootScale = 2131231108;
			
			// aapt resource value: 0x7f080185
			public const int signIn = 2131231109;
			
			// aapt resource value: 0x7f080186
			public const int userName = 2131231110;
			
			// aapt resource value: 0x7f0801c0
			public const int interventionAge = 2131231168;
			
			// aapt resource value: 0x7f0801c1
			public const int interventionWeight = 2131231169;
			
			// aapt resource value: 0x7f0801c2
			public const int offline = 2131231170;
			
			// aapt resource value: 0x7f0801c3
			public const int online = 2131231171;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
