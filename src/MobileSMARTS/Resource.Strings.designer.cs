#pragma warning disable 1591

namespace MobileSMARTS {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		private Resource() {
		}
		
		public class String {
			
			// aapt resource value: 0x7f0e0003
			public const int abc_action_bar_home_description = 2131689475;
			
			// aapt resource value: 0x7f0e0004
			public const int abc_action_bar_up_description = 2131689476;
			
			// aapt resource value: 0x7f0e0005
			public const int abc_action_menu_overflow_description = 2131689477;
			
			// aapt resource value: 0x7f0e0006
			public const int abc_action_mode_done = 2131689478;
			
			// aapt resource value: 0x7f0e0007
			public const int abc_activity_chooser_view_see_all = 2131689479;
			
			// aapt resource value: 0x7f0e0008
			public const int abc_activitychooserview_choose_application = 2131689480;
			
			// aapt resource value: 0x7f0e0009
			public const int abc_capital_off = 2131689481;
			
			// aapt resource value: 0x7f0e000a
			public const int abc_capital_on = 2131689482;
			
			// aapt resource value: 0x7f0e000b
			public const int abc_menu_alt_shortcut_label = 2131689483;
			
			// aapt resource value: 0x7f0e000c
			public const int abc_menu_ctrl_shortcut_label = 2131689484;
			
			// aapt resource value: 0x7f0e000d
			public const int abc_menu_delete_shortcut_label = 2131689485;
			
			// aapt resource value: 0x7f0e000e
			public const int abc_menu_enter_shortcut_label = 2131689486;
			
			// aapt resource value: 0x7f0e000f
			public const int abc_menu_function_shortcut_label = 2131689487;
			
			// aapt resource value: 0x7f0e0010
			public const int abc_menu_meta_shortcut_label = 2131689488;
			
			// aapt resource value: 0x7f0e0011
			public const int abc_menu_shift_shortcut_label = 2131689489;
			
			// aapt resource value: 0x7f0e0012
			public const int abc_menu_space_shortcut_label = 2131689490;
			
			// aapt resource value: 0x7f0e0013
			public const int abc_menu_sym_shortcut_label = 2131689491;
			
			// aapt resource value: 0x7f0e0014
			public const int abc_prepend_shortcut_label = 2131689492;
			
			// aapt resource value: 0x7f0e0015
			public const int abc_search_hint = 2131689493;
			
			// aapt resource value: 0x7f0e0016
			public const int abc_searchview_description_clear = 2131689494;
			
			// aapt resource value: 0x7f0e0017
			public const int abc_searchview_description_query = 2131689495;
			
			// aapt resource value: 0x7f0e0018
			public const int abc_searchview_description_search = 2131689496;
			
			// aapt resource value: 0x7f0e0019
			public const int abc_searchview_description_submit = 2131689497;
			
			// aapt resource value: 0x7f0e001a
			public const int abc_searchview_description_voice = 2131689498;
			
			// aapt resource value: 0x7f0e001b
			public const int abc_shareactionprovider_share_with = 2131689499;
			
			// aapt resource value: 0x7f0e001c
			public const int abc_shareactionprovider_share_with_application = 2131689500;
			
			// aapt resource value: 0x7f0e001d
			public const int abc_toolbar_collapse_description = 2131689501;
			
			// aapt resource value: 0x7f0e001e
			public const int access_ro_password_error = 2131689502;
			
			// aapt resource value: 0x7f0e001f
			public const int androidx_startup = 2131689503;
			
			// aapt resource value: 0x7f0e0020
			public const int antenna_miss_error = 2131689504;
			
			// aapt resource value: 0x7f0e0025
			public const int appbar_scrolling_view_behavior = 2131689509;
			
			// aapt resource value: 0x7f0e0000
			public const int ApplicationName = 2131689472;
			
			// aapt resource value: 0x7f0e0026
			public const int appselection_barcode_what = 2131689510;
			
			// aapt resource value: 0x7f0e0027
			public const int appselection_default_header = 2131689511;
			
			// aapt resource value: 0x7f0e0028
			public const int appselection_exist = 2131689512;
			
			// aapt resource value: 0x7f0e0029
			public const int appselection_find = 2131689513;
			
			// aapt resource value: 0x7f0e002a
			public const int appselection_list_header = 2131689514;
			
			// aapt resource value: 0x7f0e002b
			public const int appselection_newconnection = 2131689515;
			
			// aapt resource value: 0x7f0e002c
			public const int appselection_other = 2131689516;
			
			// aapt resource value: 0x7f0e002d
			public const int appselection_scan = 2131689517;
			
			// aapt resource value: 0x7f0e0021
			public const int app_copyright = 2131689505;
			
			// aapt resource value: 0x7f0e0022
			public const int app_name = 2131689506;
			
			// aapt resource value: 0x7f0e0023
			public const int app_picker_name = 2131689507;
			
			// aapt resource value: 0x7f0e0024
			public const int app_version = 2131689508;
			
			// aapt resource value: 0x7f0e002e
			public const int ble_not_supported = 2131689518;
			
			// aapt resource value: 0x7f0e002f
			public const int bookmark_picker_name = 2131689519;
			
			// aapt resource value: 0x7f0e0030
			public const int bottom_sheet_behavior = 2131689520;
			
			// aapt resource value: 0x7f0e0031
			public const int bottomsheet_action_expand_halfway = 2131689521;
			
			// aapt resource value: 0x7f0e0032
			public const int buffer_is_empty_error = 2131689522;
			
			// aapt resource value: 0x7f0e0033
			public const int button_add_calendar = 2131689523;
			
			// aapt resource value: 0x7f0e0034
			public const int button_add_contact = 2131689524;
			
			// aapt resource value: 0x7f0e0035
			public const int button_back = 2131689525;
			
			// aapt resource value: 0x7f0e0036
			public const int button_book_search = 2131689526;
			
			// aapt resource value: 0x7f0e0037
			public const int button_cancel = 2131689527;
			
			// aapt resource value: 0x7f0e0038
			public const int button_custom_product_search = 2131689528;
			
			// aapt resource value: 0x7f0e0039
			public const int button_dial = 2131689529;
			
			// aapt resource value: 0x7f0e003a
			public const int button_done = 2131689530;
			
			// aapt resource value: 0x7f0e003b
			public const int button_email = 2131689531;
			
			// aapt resource value: 0x7f0e003c
			public const int button_get_directions = 2131689532;
			
			// aapt resource value: 0x7f0e003d
			public const int button_google_shopper = 2131689533;
			
			// aapt resource value: 0x7f0e003e
			public const int button_mms = 2131689534;
			
			// aapt resource value: 0x7f0e003f
			public const int button_ok = 2131689535;
			
			// aapt resource value: 0x7f0e0040
			public const int button_open_browser = 2131689536;
			
			// aapt resource value: 0x7f0e0041
			public const int button_product_search = 2131689537;
			
			// aapt resource value: 0x7f0e0042
			public const int button_search_book_contents = 2131689538;
			
			// aapt resource value: 0x7f0e0043
			public const int button_share_app = 2131689539;
			
			// aapt resource value: 0x7f0e0044
			public const int button_share_bookmark = 2131689540;
			
			// aapt resource value: 0x7f0e0045
			public const int button_share_by_email = 2131689541;
			
			// aapt resource value: 0x7f0e0046
			public const int button_share_by_sms = 2131689542;
			
			// aapt resource value: 0x7f0e0047
			public const int button_share_clipboard = 2131689543;
			
			// aapt resource value: 0x7f0e0048
			public const int button_share_contact = 2131689544;
			
			// aapt resource value: 0x7f0e0049
			public const int button_show_map = 2131689545;
			
			// aapt resource value: 0x7f0e004a
			public const int button_sms = 2131689546;
			
			// aapt resource value: 0x7f0e004b
			public const int button_web_search = 2131689547;
			
			// aapt resource value: 0x7f0e004c
			public const int button_wifi = 2131689548;
			
			// aapt resource value: 0x7f0e004d
			public const int character_counter_content_description = 2131689549;
			
			// aapt resource value: 0x7f0e004e
			public const int character_counter_overflowed_content_description = 2131689550;
			
			// aapt resource value: 0x7f0e004f
			public const int character_counter_pattern = 2131689551;
			
			// aapt resource value: 0x7f0e0050
			public const int chip_text = 2131689552;
			
			// aapt resource value: 0x7f0e0051
			public const int clear_text_end_icon_content_description = 2131689553;
			
			// aapt resource value: 0x7f0e0052
			public const int command_failed = 2131689554;
			
			// aapt resource value: 0x7f0e0053
			public const int command_failed_reason = 2131689555;
			
			// aapt resource value: 0x7f0e0054
			public const int command_succeeded = 2131689556;
			
			// aapt resource value: 0x7f0e0055
			public const int commonpreferences_autorun = 2131689557;
			
			// aapt resource value: 0x7f0e0058
			public const int commonpreferences_autoruncategory = 2131689560;
			
			// aapt resource value: 0x7f0e0056
			public const int commonpreferences_autorun_summaryoff = 2131689558;
			
			// aapt resource value: 0x7f0e0057
			public const int commonpreferences_autorun_summaryon = 2131689559;
			
			// aapt resource value: 0x7f0e005c
			public const int commonpreferences_bluetoothscannercategory = 2131689564;
			
			// aapt resource value: 0x7f0e005d
			public const int commonpreferences_bluetoothscannersettings = 2131689565;
			
			// aapt resource value: 0x7f0e005e
			public const int commonpreferences_bluetoothscannersettings_summary = 2131689566;
			
			// aapt resource value: 0x7f0e005f
			public const int commonpreferences_bluetoothscannerusing = 2131689567;
			
			// aapt resource value: 0x7f0e0060
			public const int commonpreferences_bluetoothscannerusing_summaryoff = 2131689568;
			
			// aapt resource value: 0x7f0e0061
			public const int commonpreferences_bluetoothscannerusing_summaryon = 2131689569;
			
			// aapt resource value: 0x7f0e0059
			public const int commonpreferences_bluetoothscanner_customseparator = 2131689561;
			
			// aapt resource value: 0x7f0e005a
			public const int commonpreferences_bluetoothscanner_enddeterminetype = 2131689562;
			
			// aapt resource value: 0x7f0e005b
			public const int commonpreferences_bluetoothscanner_receivingbarcodetimeout = 2131689563;
			
			// aapt resource value: 0x7f0e0062
			public const int commonpreferences_cameracategory = 2131689570;
			
			// aapt resource value: 0x7f0e0063
			public const int commonpreferences_camerafocus = 2131689571;
			
			// aapt resource value: 0x7f0e0064
			public const int commonpreferences_cameraresolution = 2131689572;
			
			// aapt resource value: 0x7f0e0065
			public const int commonpreferences_continuousdelay = 2131689573;
			
			// aapt resource value: 0x7f0e0066
			public const int commonpreferences_continuousdelay_dialogtitle = 2131689574;
			
			// aapt resource value: 0x7f0e0067
			public const int commonpreferences_continuoussamebarcodes = 2131689575;
			
			// aapt resource value: 0x7f0e0068
			public const int commonpreferences_continuoussamebarcodes_dialogtitle = 2131689576;
			
			// aapt resource value: 0x7f0e0069
			public const int commonpreferences_continuousscancategory = 2131689577;
			
			// aapt resource value: 0x7f0e006a
			public const int commonpreferences_continuousstatesettings = 2131689578;
			
			// aapt resource value: 0x7f0e006b
			public const int commonpreferences_continuousstatesettings_dialogtitle = 2131689579;
			
			// aapt resource value: 0x7f0e006c
			public const int commonpreferences_crashask = 2131689580;
			
			// aapt resource value: 0x7f0e006d
			public const int commonpreferences_crashask_summaryoff = 2131689581;
			
			// aapt resource value: 0x7f0e006e
			public const int commonpreferences_crashask_summaryon = 2131689582;
			
			// aapt resource value: 0x7f0e006f
			public const int commonpreferences_debugapppreferences = 2131689583;
			
			// aapt resource value: 0x7f0e0070
			public const int commonpreferences_debugcategory = 2131689584;
			
			// aapt resource value: 0x7f0e0071
			public const int commonpreferences_debugenabled = 2131689585;
			
			// aapt resource value: 0x7f0e0072
			public const int commonpreferences_debugenabled_summaryoff = 2131689586;
			
			// aapt resource value: 0x7f0e0073
			public const int commonpreferences_debugenabled_summaryon = 2131689587;
			
			// aapt resource value: 0x7f0e0074
			public const int commonpreferences_debugipcategory = 2131689588;
			
			// aapt resource value: 0x7f0e0075
			public const int commonpreferences_debugport = 2131689589;
			
			// aapt resource value: 0x7f0e0076
			public const int commonpreferences_debugport_dialogtitle = 2131689590;
			
			// aapt resource value: 0x7f0e0077
			public const int commonpreferences_diagnosticsenabled = 2131689591;
			
			// aapt resource value: 0x7f0e0078
			public const int commonpreferences_diagnosticsenabled_summaryoff = 2131689592;
			
			// aapt resource value: 0x7f0e0079
			public const int commonpreferences_diagnosticsenabled_summaryon = 2131689593;
			
			// aapt resource value: 0x7f0e007a
			public const int commonpreferences_externalrfidcategory = 2131689594;
			
			// aapt resource value: 0x7f0e007b
			public const int commonpreferences_externalrfidmodulesetting = 2131689595;
			
			// aapt resource value: 0x7f0e007c
			public const int commonpreferences_externalrfidmodulesetting_summary = 2131689596;
			
			// aapt resource value: 0x7f0e007d
			public const int commonpreferences_externalrfidmoduleusing = 2131689597;
			
			// aapt resource value: 0x7f0e007e
			public const int commonpreferences_externalrfidmoduleusing_summaryoff = 2131689598;
			
			// aapt resource value: 0x7f0e007f
			public const int commonpreferences_externalrfidmoduleusing_summaryon = 2131689599;
			
			// aapt resource value: 0x7f0e0080
			public const int commonpreferences_fontscategory = 2131689600;
			
			// aapt resource value: 0x7f0e0081
			public const int commonpreferences_hardcategory = 2131689601;
			
			// aapt resource value: 0x7f0e0082
			public const int commonpreferences_hardintegrationinfo = 2131689602;
			
			// aapt resource value: 0x7f0e0083
			public const int commonpreferences_hardintegrationinfo_summary = 2131689603;
			
			// aapt resource value: 0x7f0e0084
			public const int commonpreferences_hardshowsettings = 2131689604;
			
			// aapt resource value: 0x7f0e0085
			public const int commonpreferences_hardshowsettings_summary = 2131689605;
			
			// aapt resource value: 0x7f0e0086
			public const int commonpreferences_intelliworkerscannercategory = 2131689606;
			
			// aapt resource value: 0x7f0e0087
			public const int commonpreferences_intelliworkerscannerusing = 2131689607;
			
			// aapt resource value: 0x7f0e0088
			public const int commonpreferences_intelliworkerscannerusing_summaryoff = 2131689608;
			
			// aapt resource value: 0x7f0e0089
			public const int commonpreferences_intelliworkerscannerusing_summaryon = 2131689609;
			
			// aapt resource value: 0x7f0e008a
			public const int commonpreferences_leftpanelbehavior = 2131689610;
			
			// aapt resource value: 0x7f0e008b
			public const int commonpreferences_leftpanelbehavior_summary = 2131689611;
			
			// aapt resource value: 0x7f0e008c
			public const int commonpreferences_localizecategory = 2131689612;
			
			// aapt resource value: 0x7f0e008d
			public const int commonpreferences_logmode = 2131689613;
			
			// aapt resource value: 0x7f0e008e
			public const int commonpreferences_logmode_dialogtitle = 2131689614;
			
			// aapt resource value: 0x7f0e008f
			public const int commonpreferences_miscapppreferences = 2131689615;
			
			// aapt resource value: 0x7f0e0090
			public const int commonpreferences_orientationvalue21 = 2131689616;
			
			// aapt resource value: 0x7f0e0091
			public const int commonpreferences_orientationvalue21_summaryoff = 2131689617;
			
			// aapt resource value: 0x7f0e0092
			public const int commonpreferences_orientationvalue21_summaryon = 2131689618;
			
			// aapt resource value: 0x7f0e0093
			public const int commonpreferences_orientationvalue22 = 2131689619;
			
			// aapt resource value: 0x7f0e0094
			public const int commonpreferences_preferencedlanguage = 2131689620;
			
			// aapt resource value: 0x7f0e0095
			public const int commonpreferences_qualityimpovecategory = 2131689621;
			
			// aapt resource value: 0x7f0e0096
			public const int commonpreferences_reset = 2131689622;
			
			// aapt resource value: 0x7f0e0097
			public const int commonpreferences_reset_summary = 2131689623;
			
			// aapt resource value: 0x7f0e0098
			public const int commonpreferences_rfidapppreference = 2131689624;
			
			// aapt resource value: 0x7f0e0099
			public const int commonpreferences_scanapppreferences = 2131689625;
			
			// aapt resource value: 0x7f0e009a
			public const int commonpreferences_scanengineext = 2131689626;
			
			// aapt resource value: 0x7f0e009b
			public const int commonpreferences_scanengineext_summaryoff = 2131689627;
			
			// aapt resource value: 0x7f0e009c
			public const int commonpreferences_scanengineext_summaryon = 2131689628;
			
			// aapt resource value: 0x7f0e009d
			public const int commonpreferences_scansending = 2131689629;
			
			// aapt resource value: 0x7f0e009e
			public const int commonpreferences_scansending_summaryoff = 2131689630;
			
			// aapt resource value: 0x7f0e009f
			public const int commonpreferences_scansending_summaryon = 2131689631;
			
			// aapt resource value: 0x7f0e00a0
			public const int commonpreferences_showhidetoolbar = 2131689632;
			
			// aapt resource value: 0x7f0e00a1
			public const int commonpreferences_showhidetoolbar_summary = 2131689633;
			
			// aapt resource value: 0x7f0e00a2
			public const int commonpreferences_visualapppreferences = 2131689634;
			
			// aapt resource value: 0x7f0e00a3
			public const int commonpreferences_visualcategory = 2131689635;
			
			// aapt resource value: 0x7f0e00a4
			public const int contents_contact = 2131689636;
			
			// aapt resource value: 0x7f0e00a5
			public const int contents_email = 2131689637;
			
			// aapt resource value: 0x7f0e00a6
			public const int contents_location = 2131689638;
			
			// aapt resource value: 0x7f0e00a7
			public const int contents_phone = 2131689639;
			
			// aapt resource value: 0x7f0e00a8
			public const int contents_sms = 2131689640;
			
			// aapt resource value: 0x7f0e00a9
			public const int contents_text = 2131689641;
			
			// aapt resource value: 0x7f0e00aa
			public const int copy = 2131689642;
			
			// aapt resource value: 0x7f0e00ab
			public const int copyright_authentication_fail = 2131689643;
			
			// aapt resource value: 0x7f0e00ac
			public const int cup_seset_error = 2131689644;
			
			// aapt resource value: 0x7f0e00ad
			public const int customized_session = 2131689645;
			
			// aapt resource value: 0x7f0e00ae
			public const int cw_on_error = 2131689646;
			
			// aapt resource value: 0x7f0e00af
			public const int error_icon_content_description = 2131689647;
			
			// aapt resource value: 0x7f0e00b0
			public const int expand_button_title = 2131689648;
			
			// aapt resource value: 0x7f0e00b1
			public const int exposed_dropdown_menu_content_description = 2131689649;
			
			// aapt resource value: 0x7f0e00b2
			public const int extensions = 2131689650;
			
			// aapt resource value: 0x7f0e00b3
			public const int fab_transformation_scrim_behavior = 2131689651;
			
			// aapt resource value: 0x7f0e00b4
			public const int fab_transformation_sheet_behavior = 2131689652;
			
			// aapt resource value: 0x7f0e00b5
			public const int fail_to_chieve_desired_output_power = 2131689653;
			
			// aapt resource value: 0x7f0e00b6
			public const int fail_to_get_rn16_from_tag = 2131689654;
			
			// aapt resource value: 0x7f0e00b7
			public const int fail_to_get_rn_from_tag = 2131689655;
			
			// aapt resource value: 0x7f0e00b8
			public const int fast_switch_ant_inv = 2131689656;
			
			// aapt resource value: 0x7f0e00b9
			public const int get_access_epc_match = 2131689657;
			
			// aapt resource value: 0x7f0e00ba
			public const int get_ant_conn = 2131689658;
			
			// aapt resource value: 0x7f0e00bb
			public const int get_ant_reset_inv = 2131689659;
			
			// aapt resource value: 0x7f0e00bc
			public const int get_firmware_version = 2131689660;
			
			// aapt resource value: 0x7f0e00bd
			public const int get_freq_reg = 2131689661;
			
			// aapt resource value: 0x7f0e00be
			public const int get_imping = 2131689662;
			
			// aapt resource value: 0x7f0e00bf
			public const int get_inventory_buff = 2131689663;
			
			// aapt resource value: 0x7f0e00c0
			public const int get_inventory_buffer_tag_count = 2131689664;
			
			// aapt resource value: 0x7f0e00c1
			public const int get_output_power = 2131689665;
			
			// aapt resource value: 0x7f0e00c2
			public const int get_rader_temp = 2131689666;
			
			// aapt resource value: 0x7f0e00c3
			public const int get_reader_identi = 2131689667;
			
			// aapt resource value: 0x7f0e00c4
			public const int get_rf_link_pro = 2131689668;
			
			// aapt resource value: 0x7f0e00c5
			public const int get_rf_port = 2131689669;
			
			// aapt resource value: 0x7f0e00c6
			public const int get_work_ant = 2131689670;
			
			// aapt resource value: 0x7f0e00c7
			public const int hide_bottom_view_on_scroll_behavior = 2131689671;
			
			// aapt resource value: 0x7f0e00c8
			public const int history_clear_one_history_text = 2131689672;
			
			// aapt resource value: 0x7f0e00c9
			public const int history_clear_text = 2131689673;
			
			// aapt resource value: 0x7f0e00ca
			public const int history_email_title = 2131689674;
			
			// aapt resource value: 0x7f0e00cb
			public const int history_empty = 2131689675;
			
			// aapt resource value: 0x7f0e00cc
			public const int history_empty_detail = 2131689676;
			
			// aapt resource value: 0x7f0e00cd
			public const int history_send = 2131689677;
			
			// aapt resource value: 0x7f0e00ce
			public const int history_title = 2131689678;
			
			// aapt resource value: 0x7f0e00cf
			public const int icon_content_description = 2131689679;
			
			// aapt resource value: 0x7f0e00d0
			public const int inventory = 2131689680;
			
			// aapt resource value: 0x7f0e00d1
			public const int inventory_ok_but_access_fail = 2131689681;
			
			// aapt resource value: 0x7f0e00d2
			public const int iso_B_inv = 2131689682;
			
			// aapt resource value: 0x7f0e00d3
			public const int iso_B_read = 2131689683;
			
			// aapt resource value: 0x7f0e00d4
			public const int iso_b_lock_tag = 2131689684;
			
			// aapt resource value: 0x7f0e00d5
			public const int iso_b_query_lock_tag = 2131689685;
			
			// aapt resource value: 0x7f0e00d6
			public const int iso_b_write_tag = 2131689686;
			
			// aapt resource value: 0x7f0e00d7
			public const int item_view_role_description = 2131689687;
			
			// aapt resource value: 0x7f0e00d8
			public const int kill_tag_c = 2131689688;
			
			// aapt resource value: 0x7f0e00d9
			public const int library_name = 2131689689;
			
			// aapt resource value: 0x7f0e00da
			public const int library_version = 2131689690;
			
			// aapt resource value: 0x7f0e00db
			public const int lock_tag_c = 2131689691;
			
			// aapt resource value: 0x7f0e00dc
			public const int material_clock_display_divider = 2131689692;
			
			// aapt resource value: 0x7f0e00dd
			public const int material_clock_toggle_content_description = 2131689693;
			
			// aapt resource value: 0x7f0e00de
			public const int material_hour_selection = 2131689694;
			
			// aapt resource value: 0x7f0e00df
			public const int material_hour_suffix = 2131689695;
			
			// aapt resource value: 0x7f0e00e0
			public const int material_minute_selection = 2131689696;
			
			// aapt resource value: 0x7f0e00e1
			public const int material_minute_suffix = 2131689697;
			
			// aapt resource value: 0x7f0e00e2
			public const int material_motion_easing_accelerated = 2131689698;
			
			// aapt resource value: 0x7f0e00e3
			public const int material_motion_easing_decelerated = 2131689699;
			
			// aapt resource value: 0x7f0e00e4
			public const int material_motion_easing_emphasized = 2131689700;
			
			// aapt resource value: 0x7f0e00e5
			public const int material_motion_easing_linear = 2131689701;
			
			// aapt resource value: 0x7f0e00e6
			public const int material_motion_easing_standard = 2131689702;
			
			// aapt resource value: 0x7f0e00e7
			public const int material_slider_range_end = 2131689703;
			
			// aapt resource value: 0x7f0e00e8
			public const int material_slider_range_start = 2131689704;
			
			// aapt resource value: 0x7f0e00e9
			public const int material_timepicker_am = 2131689705;
			
			// aapt resource value: 0x7f0e00ea
			public const int material_timepicker_clock_mode_description = 2131689706;
			
			// aapt resource value: 0x7f0e00eb
			public const int material_timepicker_hour = 2131689707;
			
			// aapt resource value: 0x7f0e00ec
			public const int material_timepicker_minute = 2131689708;
			
			// aapt resource value: 0x7f0e00ed
			public const int material_timepicker_pm = 2131689709;
			
			// aapt resource value: 0x7f0e00ee
			public const int material_timepicker_select_time = 2131689710;
			
			// aapt resource value: 0x7f0e00ef
			public const int material_timepicker_text_input_mode_description = 2131689711;
			
			// aapt resource value: 0x7f0e00f0
			public const int menu_encode_mecard = 2131689712;
			
			// aapt resource value: 0x7f0e00f1
			public const int menu_encode_vcard = 2131689713;
			
			// aapt resource value: 0x7f0e00f2
			public const int menu_help = 2131689714;
			
			// aapt resource value: 0x7f0e00f3
			public const int menu_history = 2131689715;
			
			// aapt resource value: 0x7f0e00f4
			public const int menu_settings = 2131689716;
			
			// aapt resource value: 0x7f0e00f5
			public const int menu_share = 2131689717;
			
			// aapt resource value: 0x7f0e00f6
			public const int msg_bulk_mode_scanned = 2131689718;
			
			// aapt resource value: 0x7f0e00f7
			public const int msg_camera_framework_bug = 2131689719;
			
			// aapt resource value: 0x7f0e00f8
			public const int msg_default_format = 2131689720;
			
			// aapt resource value: 0x7f0e00f9
			public const int msg_default_meta = 2131689721;
			
			// aapt resource value: 0x7f0e00fa
			public const int msg_default_mms_subject = 2131689722;
			
			// aapt resource value: 0x7f0e00fb
			public const int msg_default_status = 2131689723;
			
			// aapt resource value: 0x7f0e00fc
			public const int msg_default_time = 2131689724;
			
			// aapt resource value: 0x7f0e00fd
			public const int msg_default_type = 2131689725;
			
			// aapt resource value: 0x7f0e00fe
			public const int msg_encode_contents_failed = 2131689726;
			
			// aapt resource value: 0x7f0e00ff
			public const int msg_google_books = 2131689727;
			
			// aapt resource value: 0x7f0e0100
			public const int msg_google_product = 2131689728;
			
			// aapt resource value: 0x7f0e0101
			public const int msg_google_shopper_missing = 2131689729;
			
			// aapt resource value: 0x7f0e0102
			public const int msg_install_google_shopper = 2131689730;
			
			// aapt resource value: 0x7f0e0103
			public const int msg_intent_failed = 2131689731;
			
			// aapt resource value: 0x7f0e0104
			public const int msg_redirect = 2131689732;
			
			// aapt resource value: 0x7f0e0105
			public const int msg_sbc_book_not_searchable = 2131689733;
			
			// aapt resource value: 0x7f0e0106
			public const int msg_sbc_failed = 2131689734;
			
			// aapt resource value: 0x7f0e0107
			public const int msg_sbc_no_page_returned = 2131689735;
			
			// aapt resource value: 0x7f0e0108
			public const int msg_sbc_page = 2131689736;
			
			// aapt resource value: 0x7f0e0109
			public const int msg_sbc_results = 2131689737;
			
			// aapt resource value: 0x7f0e010a
			public const int msg_sbc_searching_book = 2131689738;
			
			// aapt resource value: 0x7f0e010b
			public const int msg_sbc_snippet_unavailable = 2131689739;
			
			// aapt resource value: 0x7f0e010c
			public const int msg_sbc_unknown_page = 2131689740;
			
			// aapt resource value: 0x7f0e010d
			public const int msg_share_explanation = 2131689741;
			
			// aapt resource value: 0x7f0e010e
			public const int msg_share_subject_line = 2131689742;
			
			// aapt resource value: 0x7f0e010f
			public const int msg_share_text = 2131689743;
			
			// aapt resource value: 0x7f0e0110
			public const int msg_sure = 2131689744;
			
			// aapt resource value: 0x7f0e0111
			public const int msg_unmount_usb = 2131689745;
			
			// aapt resource value: 0x7f0e0112
			public const int mtrl_badge_numberless_content_description = 2131689746;
			
			// aapt resource value: 0x7f0e0113
			public const int mtrl_chip_close_icon_content_description = 2131689747;
			
			// aapt resource value: 0x7f0e0114
			public const int mtrl_exceed_max_badge_number_content_description = 2131689748;
			
			// aapt resource value: 0x7f0e0115
			public const int mtrl_exceed_max_badge_number_suffix = 2131689749;
			
			// aapt resource value: 0x7f0e0116
			public const int mtrl_picker_a11y_next_month = 2131689750;
			
			// aapt resource value: 0x7f0e0117
			public const int mtrl_picker_a11y_prev_month = 2131689751;
			
			// aapt resource value: 0x7f0e0118
			public const int mtrl_picker_announce_current_selection = 2131689752;
			
			// aapt resource value: 0x7f0e0119
			public const int mtrl_picker_cancel = 2131689753;
			
			// aapt resource value: 0x7f0e011a
			public const int mtrl_picker_confirm = 2131689754;
			
			// aapt resource value: 0x7f0e011b
			public const int mtrl_picker_date_header_selected = 2131689755;
			
			// aapt resource value: 0x7f0e011c
			public const int mtrl_picker_date_header_title = 2131689756;
			
			// aapt resource value: 0x7f0e011d
			public const int mtrl_picker_date_header_unselected = 2131689757;
			
			// aapt resource value: 0x7f0e011e
			public const int mtrl_picker_day_of_week_column_header = 2131689758;
			
			// aapt resource value: 0x7f0e011f
			public const int mtrl_picker_invalid_format = 2131689759;
			
			// aapt resource value: 0x7f0e0120
			public const int mtrl_picker_invalid_format_example = 2131689760;
			
			// aapt resource value: 0x7f0e0121
			public const int mtrl_picker_invalid_format_use = 2131689761;
			
			// aapt resource value: 0x7f0e0122
			public const int mtrl_picker_invalid_range = 2131689762;
			
			// aapt resource value: 0x7f0e0123
			public const int mtrl_picker_navigate_to_year_description = 2131689763;
			
			// aapt resource value: 0x7f0e0124
			public const int mtrl_picker_out_of_range = 2131689764;
			
			// aapt resource value: 0x7f0e0125
			public const int mtrl_picker_range_header_only_end_selected = 2131689765;
			
			// aapt resource value: 0x7f0e0126
			public const int mtrl_picker_range_header_only_start_selected = 2131689766;
			
			// aapt resource value: 0x7f0e0127
			public const int mtrl_picker_range_header_selected = 2131689767;
			
			// aapt resource value: 0x7f0e0128
			public const int mtrl_picker_range_header_title = 2131689768;
			
			// aapt resource value: 0x7f0e0129
			public const int mtrl_picker_range_header_unselected = 2131689769;
			
			// aapt resource value: 0x7f0e012a
			public const int mtrl_picker_save = 2131689770;
			
			// aapt resource value: 0x7f0e012c
			public const int mtrl_picker_text_input_date_hint = 2131689772;
			
			// aapt resource value: 0x7f0e012d
			public const int mtrl_picker_text_input_date_range_end_hint = 2131689773;
			
			// aapt resource value: 0x7f0e012e
			public const int mtrl_picker_text_input_date_range_start_hint = 2131689774;
			
			// aapt resource value: 0x7f0e012f
			public const int mtrl_picker_text_input_day_abbr = 2131689775;
			
			// aapt resource value: 0x7f0e0130
			public const int mtrl_picker_text_input_month_abbr = 2131689776;
			
			// aapt resource value: 0x7f0e0131
			public const int mtrl_picker_text_input_year_abbr = 2131689777;
			
			// aapt resource value: 0x7f0e0132
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131689778;
			
			// aapt resource value: 0x7f0e0133
			public const int mtrl_picker_toggle_to_day_selection = 2131689779;
			
			// aapt resource value: 0x7f0e0134
			public const int mtrl_picker_toggle_to_text_input_mode = 2131689780;
			
			// aapt resource value: 0x7f0e0135
			public const int mtrl_picker_toggle_to_year_selection = 2131689781;
			
			// aapt resource value: 0x7f0e0137
			public const int not_set = 2131689783;
			
			// aapt resource value: 0x7f0e0136
			public const int no_tag_error = 2131689782;
			
			// aapt resource value: 0x7f0e0138
			public const int output_power_too_low = 2131689784;
			
			// aapt resource value: 0x7f0e0139
			public const int parameter_beeper_mode_out_of_range = 2131689785;
			
			// aapt resource value: 0x7f0e013a
			public const int parameter_epc_match_len_error = 2131689786;
			
			// aapt resource value: 0x7f0e013b
			public const int parameter_epc_match_len_too_long = 2131689787;
			
			// aapt resource value: 0x7f0e013c
			public const int parameter_invaild_antenna_id_out_of_range = 2131689788;
			
			// aapt resource value: 0x7f0e013d
			public const int parameter_invaild_baudrate_out_of_range = 2131689789;
			
			// aapt resource value: 0x7f0e013e
			public const int parameter_invaild_drm_mode = 2131689790;
			
			// aapt resource value: 0x7f0e013f
			public const int parameter_invaild_epc_match_mode = 2131689791;
			
			// aapt resource value: 0x7f0e0140
			public const int parameter_invaild_frequency_range = 2131689792;
			
			// aapt resource value: 0x7f0e0141
			public const int parameter_invaild_frequency_region_out_of_range = 2131689793;
			
			// aapt resource value: 0x7f0e0142
			public const int parameter_invaild_lock_action_out_of_range = 2131689794;
			
			// aapt resource value: 0x7f0e0143
			public const int parameter_invaild_lock_region_out_of_range = 2131689795;
			
			// aapt resource value: 0x7f0e0144
			public const int parameter_invaild_membank_out_of_range = 2131689796;
			
			// aapt resource value: 0x7f0e0145
			public const int parameter_invaild_output_power_out_of_range = 2131689797;
			
			// aapt resource value: 0x7f0e0146
			public const int parameter_invalid = 2131689798;
			
			// aapt resource value: 0x7f0e0147
			public const int parameter_invalid_wordcnt_too_long = 2131689799;
			
			// aapt resource value: 0x7f0e0148
			public const int parameter_reader_address_invaild = 2131689800;
			
			// aapt resource value: 0x7f0e0149
			public const int password_toggle_content_description = 2131689801;
			
			// aapt resource value: 0x7f0e014a
			public const int path_password_eye = 2131689802;
			
			// aapt resource value: 0x7f0e014b
			public const int path_password_eye_mask_strike_through = 2131689803;
			
			// aapt resource value: 0x7f0e014c
			public const int path_password_eye_mask_visible = 2131689804;
			
			// aapt resource value: 0x7f0e014d
			public const int path_password_strike_through = 2131689805;
			
			// aapt resource value: 0x7f0e014e
			public const int pll_lock_fail = 2131689806;
			
			// aapt resource value: 0x7f0e014f
			public const int preference_copied = 2131689807;
			
			// aapt resource value: 0x7f0e0150
			public const int preferences_actions_title = 2131689808;
			
			// aapt resource value: 0x7f0e0151
			public const int preferences_auto_focus_title = 2131689809;
			
			// aapt resource value: 0x7f0e0152
			public const int preferences_bulk_mode_summary = 2131689810;
			
			// aapt resource value: 0x7f0e0153
			public const int preferences_bulk_mode_title = 2131689811;
			
			// aapt resource value: 0x7f0e0154
			public const int preferences_copy_to_clipboard_title = 2131689812;
			
			// aapt resource value: 0x7f0e0155
			public const int preferences_custom_product_search_summary = 2131689813;
			
			// aapt resource value: 0x7f0e0156
			public const int preferences_custom_product_search_title = 2131689814;
			
			// aapt resource value: 0x7f0e0157
			public const int preferences_decode_1D_title = 2131689815;
			
			// aapt resource value: 0x7f0e0158
			public const int preferences_decode_Data_Matrix_title = 2131689816;
			
			// aapt resource value: 0x7f0e0159
			public const int preferences_decode_QR_title = 2131689817;
			
			// aapt resource value: 0x7f0e015a
			public const int preferences_device_bug_workarounds_title = 2131689818;
			
			// aapt resource value: 0x7f0e015b
			public const int preferences_disable_continuous_focus_summary = 2131689819;
			
			// aapt resource value: 0x7f0e015c
			public const int preferences_disable_continuous_focus_title = 2131689820;
			
			// aapt resource value: 0x7f0e015d
			public const int preferences_disable_exposure_title = 2131689821;
			
			// aapt resource value: 0x7f0e015e
			public const int preferences_front_light_auto = 2131689822;
			
			// aapt resource value: 0x7f0e015f
			public const int preferences_front_light_off = 2131689823;
			
			// aapt resource value: 0x7f0e0160
			public const int preferences_front_light_on = 2131689824;
			
			// aapt resource value: 0x7f0e0161
			public const int preferences_front_light_summary = 2131689825;
			
			// aapt resource value: 0x7f0e0162
			public const int preferences_front_light_title = 2131689826;
			
			// aapt resource value: 0x7f0e0163
			public const int preferences_general_title = 2131689827;
			
			// aapt resource value: 0x7f0e0164
			public const int preferences_invert_scan_summary = 2131689828;
			
			// aapt resource value: 0x7f0e0165
			public const int preferences_invert_scan_title = 2131689829;
			
			// aapt resource value: 0x7f0e0166
			public const int preferences_name = 2131689830;
			
			// aapt resource value: 0x7f0e0167
			public const int preferences_play_beep_title = 2131689831;
			
			// aapt resource value: 0x7f0e0168
			public const int preferences_remember_duplicates_summary = 2131689832;
			
			// aapt resource value: 0x7f0e0169
			public const int preferences_remember_duplicates_title = 2131689833;
			
			// aapt resource value: 0x7f0e016a
			public const int preferences_result_title = 2131689834;
			
			// aapt resource value: 0x7f0e016b
			public const int preferences_scanning_title = 2131689835;
			
			// aapt resource value: 0x7f0e016c
			public const int preferences_search_country = 2131689836;
			
			// aapt resource value: 0x7f0e016d
			public const int preferences_supplemental_summary = 2131689837;
			
			// aapt resource value: 0x7f0e016e
			public const int preferences_supplemental_title = 2131689838;
			
			// aapt resource value: 0x7f0e016f
			public const int preferences_try_bsplus = 2131689839;
			
			// aapt resource value: 0x7f0e0170
			public const int preferences_try_bsplus_summary = 2131689840;
			
			// aapt resource value: 0x7f0e0171
			public const int preferences_vibrate_title = 2131689841;
			
			// aapt resource value: 0x7f0e0172
			public const int printer_driver = 2131689842;
			
			// aapt resource value: 0x7f0e0173
			public const int query_reader_status = 2131689843;
			
			// aapt resource value: 0x7f0e0174
			public const int read_gpio_value = 2131689844;
			
			// aapt resource value: 0x7f0e0175
			public const int read_tag_c = 2131689845;
			
			// aapt resource value: 0x7f0e0176
			public const int reading_nfc = 2131689846;
			
			// aapt resource value: 0x7f0e0001
			public const int Read_flash_error = 2131689473;
			
			// aapt resource value: 0x7f0e0177
			public const int real_time_inventory = 2131689847;
			
			// aapt resource value: 0x7f0e0178
			public const int reload = 2131689848;
			
			// aapt resource value: 0x7f0e0179
			public const int reset = 2131689849;
			
			// aapt resource value: 0x7f0e017a
			public const int reset_inventory_buff = 2131689850;
			
			// aapt resource value: 0x7f0e017b
			public const int result_address_book = 2131689851;
			
			// aapt resource value: 0x7f0e017c
			public const int result_calendar = 2131689852;
			
			// aapt resource value: 0x7f0e017d
			public const int result_email_address = 2131689853;
			
			// aapt resource value: 0x7f0e017e
			public const int result_geo = 2131689854;
			
			// aapt resource value: 0x7f0e017f
			public const int result_isbn = 2131689855;
			
			// aapt resource value: 0x7f0e0180
			public const int result_product = 2131689856;
			
			// aapt resource value: 0x7f0e0181
			public const int result_sms = 2131689857;
			
			// aapt resource value: 0x7f0e0182
			public const int result_tel = 2131689858;
			
			// aapt resource value: 0x7f0e0183
			public const int result_text = 2131689859;
			
			// aapt resource value: 0x7f0e0184
			public const int result_uri = 2131689860;
			
			// aapt resource value: 0x7f0e0185
			public const int result_wifi = 2131689861;
			
			// aapt resource value: 0x7f0e0187
			public const int rfidcontroltext = 2131689863;
			
			// aapt resource value: 0x7f0e0186
			public const int rf_chip_fail_to_response = 2131689862;
			
			// aapt resource value: 0x7f0e0188
			public const int sbc_name = 2131689864;
			
			// aapt resource value: 0x7f0e0189
			public const int scankit_confirm = 2131689865;
			
			// aapt resource value: 0x7f0e018a
			public const int scankit_light = 2131689866;
			
			// aapt resource value: 0x7f0e018b
			public const int scankit_light_off = 2131689867;
			
			// aapt resource value: 0x7f0e018c
			public const int scankit_no_code_tip = 2131689868;
			
			// aapt resource value: 0x7f0e018d
			public const int scankit_scan_tip = 2131689869;
			
			// aapt resource value: 0x7f0e018e
			public const int scankit_talkback_back = 2131689870;
			
			// aapt resource value: 0x7f0e018f
			public const int scankit_talkback_photo = 2131689871;
			
			// aapt resource value: 0x7f0e0190
			public const int scankit_title = 2131689872;
			
			// aapt resource value: 0x7f0e0191
			public const int search_menu_title = 2131689873;
			
			// aapt resource value: 0x7f0e0192
			public const int select_device = 2131689874;
			
			// aapt resource value: 0x7f0e0193
			public const int select_warehouse = 2131689875;
			
			// aapt resource value: 0x7f0e0194
			public const int set_access_epc_match = 2131689876;
			
			// aapt resource value: 0x7f0e0195
			public const int set_and_save_impinj = 2131689877;
			
			// aapt resource value: 0x7f0e0196
			public const int set_ant_conn = 2131689878;
			
			// aapt resource value: 0x7f0e0197
			public const int set_beeper_mode = 2131689879;
			
			// aapt resource value: 0x7f0e0198
			public const int set_freq_reg = 2131689880;
			
			// aapt resource value: 0x7f0e0199
			public const int set_impinj = 2131689881;
			
			// aapt resource value: 0x7f0e019a
			public const int set_output_power = 2131689882;
			
			// aapt resource value: 0x7f0e019b
			public const int set_output_power_error = 2131689883;
			
			// aapt resource value: 0x7f0e019c
			public const int set_reader_add = 2131689884;
			
			// aapt resource value: 0x7f0e019d
			public const int set_reader_identi = 2131689885;
			
			// aapt resource value: 0x7f0e019e
			public const int set_reader_status = 2131689886;
			
			// aapt resource value: 0x7f0e019f
			public const int set_rf_link_pro = 2131689887;
			
			// aapt resource value: 0x7f0e01a0
			public const int set_temp_output_power = 2131689888;
			
			// aapt resource value: 0x7f0e01a1
			public const int set_uart_baudrate = 2131689889;
			
			// aapt resource value: 0x7f0e01a2
			public const int set_work_ant = 2131689890;
			
			// aapt resource value: 0x7f0e01a3
			public const int spectrum_regulation_error = 2131689891;
			
			// aapt resource value: 0x7f0e01a4
			public const int splash_wait = 2131689892;
			
			// aapt resource value: 0x7f0e01a5
			public const int status_bar_notification_info_overflow = 2131689893;
			
			// aapt resource value: 0x7f0e01a6
			public const int summary_collapsed_preference_list = 2131689894;
			
			// aapt resource value: 0x7f0e01a7
			public const int tag_inventory_error = 2131689895;
			
			// aapt resource value: 0x7f0e01a8
			public const int tag_kill_error = 2131689896;
			
			// aapt resource value: 0x7f0e01a9
			public const int tag_lock_error = 2131689897;
			
			// aapt resource value: 0x7f0e01aa
			public const int tag_read_error = 2131689898;
			
			// aapt resource value: 0x7f0e01ab
			public const int tag_write_error = 2131689899;
			
			// aapt resource value: 0x7f0e01ac
			public const int text_bt_not_on = 2131689900;
			
			// aapt resource value: 0x7f0e01ad
			public const int text_cancel = 2131689901;
			
			// aapt resource value: 0x7f0e01ae
			public const int text_location_not_on = 2131689902;
			
			// aapt resource value: 0x7f0e01af
			public const int text_paired = 2131689903;
			
			// aapt resource value: 0x7f0e01b0
			public const int text_scan = 2131689904;
			
			// aapt resource value: 0x7f0e01b1
			public const int text_scanning = 2131689905;
			
			// aapt resource value: 0x7f0e0002
			public const int Title = 2131689474;
			
			// aapt resource value: 0x7f0e01b2
			public const int unknown_error = 2131689906;
			
			// aapt resource value: 0x7f0e01b3
			public const int unknown_operate = 2131689907;
			
			// aapt resource value: 0x7f0e01b4
			public const int v7_preference_off = 2131689908;
			
			// aapt resource value: 0x7f0e01b5
			public const int v7_preference_on = 2131689909;
			
			// aapt resource value: 0x7f0e01b6
			public const int waiting_nfc = 2131689910;
			
			// aapt resource value: 0x7f0e01b7
			public const int wifi_changing_network = 2131689911;
			
			// aapt resource value: 0x7f0e01b8
			public const int wifi_ssid_label = 2131689912;
			
			// aapt resource value: 0x7f0e01b9
			public const int wifi_type_label = 2131689913;
			
			// aapt resource value: 0x7f0e01ba
			public const int write_flash_error = 2131689914;
			
			// aapt resource value: 0x7f0e01bb
			public const int write_gpio_value = 2131689915;
			
			// aapt resource value: 0x7f0e01bc
			public const int write_tag_c = 2131689916;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
