#pragma warning disable 1591

namespace RenvoNor {
	
	
	/// <summary>
	///  Class containing all references to resources in your project
	/// </summary>
	public partial class Resource {
		public class Id {
		
				   	public const int action_update = 2131361792;
		
				   	public const int btn_try = 2131361793;
		
				   	public const int content_frame = 2131361794;
		
				   	public const int description = 2131361795;
		
				   	public const int drawer_layout = 2131361796;
		
				   	public const int gridView = 2131361797;
		
				   	public const int journalvb_view_layout = 2131361798;
		
				   	public const int title = 2131361799;
		
				   	public const int webView = 2131361800;
		
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			   	public const int abc_action_bar_title_item = 2131558400;
		
				   	public const int abc_action_bar_up_container = 2131558401;
		
				   	public const int abc_action_menu_item_layout = 2131558402;
		
				   	public const int abc_action_menu_layout = 2131558403;
		
				   	public const int abc_action_mode_bar = 2131558404;
		
				   	public const int abc_action_mode_close_item_material = 2131558405;
		
				   	public const int abc_activity_chooser_view = 2131558406;
		
				   	public const int abc_activity_chooser_view_list_item = 2131558407;
		
				   	public const int abc_alert_dialog_button_bar_material = 2131558408;
		
				   	public const int abc_alert_dialog_material = 2131558409;
		
				   	public const int abc_alert_dialog_title_material = 2131558410;
		
				   	public const int abc_cascading_menu_item_layout = 2131558411;
		
				   	public const int abc_dialog_title_material = 2131558412;
		
				   	public const int abc_expanded_menu_layout = 2131558413;
		
				   	public const int abc_list_menu_item_checkbox = 2131558414;
		
				   	public const int abc_list_menu_item_icon = 2131558415;
		
				   	public const int abc_list_menu_item_layout = 2131558416;
		
				   	public const int abc_list_menu_item_radio = 2131558417;
		
				   	public const int abc_popup_menu_header_item_layout = 2131558418;
		
				   	public const int abc_popup_menu_item_layout = 2131558419;
		
				   	public const int abc_screen_content_include = 2131558420;
		
				   	public const int abc_screen_simple = 2131558421;
		
				   	public const int abc_screen_simple_overlay_action_mode = 2131558422;
		
				   	public const int abc_screen_toolbar = 2131558423;
		
				   	public const int abc_search_dropdown_item_icons_2line = 2131558424;
		
				   	public const int abc_search_view = 2131558425;
		
				   	public const int abc_select_dialog_material = 2131558426;
		
				   	public const int abc_tooltip = 2131558427;
		
				   	public const int AboutView = 2131558428;
		
				   	public const int activity_main = 2131558429;
		
				   	public const int AlertDialog = 2131558430;
		
				   	public const int BrowserInetView = 2131558433;
		
				   	public const int BrowserLocView = 2131558434;
		
				   	public const int browser_actions_context_menu_page = 2131558431;
		
				   	public const int browser_actions_context_menu_row = 2131558432;
		
				   	public const int custom_dialog = 2131558435;
		
				   	public const int design_bottom_navigation_item = 2131558436;
		
				   	public const int design_bottom_sheet_dialog = 2131558437;
		
				   	public const int design_layout_snackbar = 2131558438;
		
				   	public const int design_layout_snackbar_include = 2131558439;
		
				   	public const int design_layout_tab_icon = 2131558440;
		
				   	public const int design_layout_tab_text = 2131558441;
		
				   	public const int design_menu_item_action_area = 2131558442;
		
				   	public const int design_navigation_item = 2131558443;
		
				   	public const int design_navigation_item_header = 2131558444;
		
				   	public const int design_navigation_item_separator = 2131558445;
		
				   	public const int design_navigation_item_subheader = 2131558446;
		
				   	public const int design_navigation_menu = 2131558447;
		
				   	public const int design_navigation_menu_item = 2131558448;
		
				   	public const int design_text_input_end_icon = 2131558449;
		
				   	public const int design_text_input_start_icon = 2131558450;
		
				   	public const int drawer_list_item = 2131558451;
		
				   	public const int FontResize = 2131558452;
		
				   	public const int FontSizePopup = 2131558453;
		
				   	public const int journalvb_view_layout = 2131558531;
		
				   	public const int logosvg = 2131558455;
		
				   	public const int logo_znak = 2131558454;
		
				   	public const int m3_alert_dialog = 2131558456;
		
				   	public const int m3_alert_dialog_actions = 2131558457;
		
				   	public const int m3_alert_dialog_title = 2131558458;
		
				   	public const int m3_auto_complete_simple_item = 2131558459;
		
				   	public const int Main = 2131558460;
		
				   	public const int material_chip_input_combo = 2131558461;
		
				   	public const int material_clockface_textview = 2131558466;
		
				   	public const int material_clockface_view = 2131558467;
		
				   	public const int material_clock_display = 2131558462;
		
				   	public const int material_clock_display_divider = 2131558463;
		
				   	public const int material_clock_period_toggle = 2131558464;
		
				   	public const int material_clock_period_toggle_land = 2131558465;
		
				   	public const int material_radial_view_group = 2131558468;
		
				   	public const int material_textinput_timepicker = 2131558469;
		
				   	public const int material_timepicker = 2131558472;
		
				   	public const int material_timepicker_dialog = 2131558473;
		
				   	public const int material_timepicker_textinput_display = 2131558474;
		
				   	public const int material_time_chip = 2131558470;
		
				   	public const int material_time_input = 2131558471;
		
				   	public const int mtrl_alert_dialog = 2131558475;
		
				   	public const int mtrl_alert_dialog_actions = 2131558476;
		
				   	public const int mtrl_alert_dialog_title = 2131558477;
		
				   	public const int mtrl_alert_select_dialog_item = 2131558478;
		
				   	public const int mtrl_alert_select_dialog_multichoice = 2131558479;
		
				   	public const int mtrl_alert_select_dialog_singlechoice = 2131558480;
		
				   	public const int mtrl_auto_complete_simple_item = 2131558481;
		
				   	public const int mtrl_calendar_day = 2131558482;
		
				   	public const int mtrl_calendar_days_of_week = 2131558484;
		
				   	public const int mtrl_calendar_day_of_week = 2131558483;
		
				   	public const int mtrl_calendar_horizontal = 2131558485;
		
				   	public const int mtrl_calendar_month = 2131558486;
		
				   	public const int mtrl_calendar_months = 2131558489;
		
				   	public const int mtrl_calendar_month_labeled = 2131558487;
		
				   	public const int mtrl_calendar_month_navigation = 2131558488;
		
				   	public const int mtrl_calendar_vertical = 2131558490;
		
				   	public const int mtrl_calendar_year = 2131558491;
		
				   	public const int mtrl_layout_snackbar = 2131558492;
		
				   	public const int mtrl_layout_snackbar_include = 2131558493;
		
				   	public const int mtrl_navigation_rail_item = 2131558494;
		
				   	public const int mtrl_picker_actions = 2131558495;
		
				   	public const int mtrl_picker_dialog = 2131558496;
		
				   	public const int mtrl_picker_fullscreen = 2131558497;
		
				   	public const int mtrl_picker_header_dialog = 2131558498;
		
				   	public const int mtrl_picker_header_fullscreen = 2131558499;
		
				   	public const int mtrl_picker_header_selection_text = 2131558500;
		
				   	public const int mtrl_picker_header_title_text = 2131558501;
		
				   	public const int mtrl_picker_header_toggle = 2131558502;
		
				   	public const int mtrl_picker_text_input_date = 2131558503;
		
				   	public const int mtrl_picker_text_input_date_range = 2131558504;
		
				   	public const int no_net_connection_popup = 2131558532;
		
				   	public const int notification_action = 2131558505;
		
				   	public const int notification_action_tombstone = 2131558506;
		
				   	public const int notification_media_action = 2131558507;
		
				   	public const int notification_media_cancel_action = 2131558508;
		
				   	public const int notification_template_big_media = 2131558509;
		
				   	public const int notification_template_big_media_custom = 2131558510;
		
				   	public const int notification_template_big_media_narrow = 2131558511;
		
				   	public const int notification_template_big_media_narrow_custom = 2131558512;
		
				   	public const int notification_template_custom_big = 2131558513;
		
				   	public const int notification_template_icon_group = 2131558514;
		
				   	public const int notification_template_lines_media = 2131558515;
		
				   	public const int notification_template_media = 2131558516;
		
				   	public const int notification_template_media_custom = 2131558517;
		
				   	public const int notification_template_part_chronometer = 2131558518;
		
				   	public const int notification_template_part_time = 2131558519;
		
				   	public const int RssListHeader = 2131558520;
		
				   	public const int RssListItem = 2131558521;
		
				   	public const int RssListItemJournal = 2131558522;
		
				   	public const int RssListItemNews = 2131558523;
		
				   	public const int RssListItemSeminar = 2131558524;
		
				   	public const int RssMainPool = 2131558525;
		
				   	public const int select_dialog_item_material = 2131558526;
		
				   	public const int select_dialog_multichoice_material = 2131558527;
		
				   	public const int select_dialog_singlechoice_material = 2131558528;
		
				   	public const int SettingsView = 2131558529;
		
				   	public const int support_simple_spinner_dropdown_item = 2131558530;
		
				   	static Layout() {
						global::Android.Runtime.ResourceIdManager.UpdateIdValues();
					}
					private Layout() {
					}
		}
		
		public class Menu {
			
				   	public const int fontsize = 2131689472;
		
				   	public const int refresh = 2131689473;
		
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Menu() {
			}
		}
		
		public class Mipmap {
			
				   	public const int ic_launcher = 2131755008;
		
				   	public const int ic_launcher_foreground = 2131755009;
		
				   	public const int ic_launcher_round = 2131755010;
		
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Mipmap() {
			}
		}
		
		public class Raw {
			
				   	public const int firebase_common_keep = 2131886080;
		
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Raw() {
			}
		}
		
		public class Plurals {
			
				   	public const int mtrl_badge_content_description = 2131820544;
		
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Plurals() {
			}
		}
		
		public class String {
			
				   	public const int abc_action_bar_home_description = 2131951636;
		
				   	public const int abc_action_bar_up_description = 2131951637;
		
				   	public const int abc_action_menu_overflow_description = 2131951638;
		
				   	public const int abc_action_mode_done = 2131951639;
		
				   	public const int abc_activitychooserview_choose_application = 2131951641;
		
				   	public const int abc_activity_chooser_view_see_all = 2131951640;
		
				   	public const int abc_capital_off = 2131951642;
		
				   	public const int abc_capital_on = 2131951643;
		
				   	public const int abc_menu_alt_shortcut_label = 2131951644;
		
				   	public const int abc_menu_ctrl_shortcut_label = 2131951645;
		
				   	public const int abc_menu_delete_shortcut_label = 2131951646;
		
				   	public const int abc_menu_enter_shortcut_label = 2131951647;
		
				   	public const int abc_menu_function_shortcut_label = 2131951648;
		
				   	public const int abc_menu_meta_shortcut_label = 2131951649;
		
				   	public const int abc_menu_shift_shortcut_label = 2131951650;
		
				   	public const int abc_menu_space_shortcut_label = 2131951651;
		
				   	public const int abc_menu_sym_shortcut_label = 2131951652;
		
				   	public const int abc_prepend_shortcut_label = 2131951653;
		
				   	public const int abc_searchview_description_clear = 2131951655;
		
				   	public const int abc_searchview_description_query = 2131951656;
		
				   	public const int abc_searchview_description_search = 2131951657;
		
				   	public const int abc_searchview_description_submit = 2131951658;
		
				   	public const int abc_searchview_description_voice = 2131951659;
		
				   	public const int abc_search_hint = 2131951654;
		
				   	public const int abc_shareactionprovider_share_with = 2131951660;
		
				   	public const int abc_shareactionprovider_share_with_application = 2131951661;
		
				   	public const int abc_toolbar_collapse_description = 2131951662;
		
				   	public const int AboutString = 2131951616;
		
				   	public const int AboutTitle = 2131951617;
		
				   	public const int action_refresh = 2131951663;
		
				   	public const int androidx_startup = 2131951664;
		
				   	public const int appbar_scrolling_view_behavior = 2131951665;
		
				   	public const int ApplicationName = 2131951618;
		
				   	public const int battery_saver_theme = 2131951666;
		
				   	public const int bottomsheet_action_collapse = 2131951668;
		
				   	public const int bottomsheet_action_expand = 2131951669;
		
				   	public const int bottomsheet_action_expand_halfway = 2131951670;
		
				   	public const int bottomsheet_drag_handle_clicked = 2131951671;
		
				   	public const int bottomsheet_drag_handle_content_description = 2131951672;
		
				   	public const int bottom_sheet_behavior = 2131951667;
		
				   	public const int character_counter_content_description = 2131951673;
		
				   	public const int character_counter_overflowed_content_description = 2131951674;
		
				   	public const int character_counter_pattern = 2131951675;
		
				   	public const int clear_text_end_icon_content_description = 2131951676;
		
				   	public const int common_google_play_services_enable_button = 2131951677;
		
				   	public const int common_google_play_services_enable_text = 2131951678;
		
				   	public const int common_google_play_services_enable_title = 2131951679;
		
				   	public const int common_google_play_services_install_button = 2131951680;
		
				   	public const int common_google_play_services_install_text = 2131951681;
		
				   	public const int common_google_play_services_install_title = 2131951682;
		
				   	public const int common_google_play_services_notification_channel_name = 2131951683;
		
				   	public const int common_google_play_services_notification_ticker = 2131951684;
		
				   	public const int common_google_play_services_unknown_issue = 2131951685;
		
				   	public const int common_google_play_services_unsupported_text = 2131951686;
		
				   	public const int common_google_play_services_update_button = 2131951687;
		
				   	public const int common_google_play_services_update_text = 2131951688;
		
				   	public const int common_google_play_services_update_title = 2131951689;
		
				   	public const int common_google_play_services_updating_text = 2131951690;
		
				   	public const int common_google_play_services_wear_update_text = 2131951691;
		
				   	public const int common_open_on_phone = 2131951692;
		
				   	public const int common_signin_button_text = 2131951693;
		
				   	public const int common_signin_button_text_long = 2131951694;
		
				   	public const int copy_toast_msg = 2131951695;
		
				   	public const int dark_theme = 2131951696;
		
				   	public const int default_web_client_id = 2131951697;
		
				   	public const int drawer_close = 2131951698;
		
				   	public const int drawer_open = 2131951699;
		
				   	public const int error_a11y_label = 2131951700;
		
				   	public const int error_icon_content_description = 2131951701;
		
				   	public const int exposed_dropdown_menu_content_description = 2131951702;
		
				   	public const int fab_transformation_scrim_behavior = 2131951703;
		
				   	public const int fab_transformation_sheet_behavior = 2131951704;
		
				   	public const int fallback_menu_item_copy_link = 2131951705;
		
				   	public const int fallback_menu_item_open_in_browser = 2131951706;
		
				   	public const int fallback_menu_item_share_link = 2131951707;
		
				   	public const int fcm_fallback_notification_channel_label = 2131951708;
		
				   	public const int firebase_database_url = 2131951709;
		
				   	public const int gcm_defaultSenderId = 2131951710;
		
				   	public const int google_api_key = 2131951711;
		
				   	public const int google_app_id = 2131951712;
		
				   	public const int google_crash_reporting_api_key = 2131951713;
		
				   	public const int google_storage_bucket = 2131951714;
		
				   	public const int hide_bottom_view_on_scroll_behavior = 2131951715;
		
				   	public const int icon_content_description = 2131951716;
		
				   	public const int item_view_role_description = 2131951717;
		
				   	public const int JournalVBCheckUrl = 2131951619;
		
				   	public const int JournalVBFile = 2131951620;
		
				   	public const int JournalVBNtf = 2131951621;
		
				   	public const int JournalVBUrl = 2131951622;
		
				   	public const int JournalVJCheckUrl = 2131951623;
		
				   	public const int JournalVJFile = 2131951624;
		
				   	public const int JournalVJNtf = 2131951625;
		
				   	public const int JournalVJUrl = 2131951626;
		
				   	public const int light_theme = 2131951718;
		
				   	public const int m3_sys_motion_easing_emphasized = 2131951719;
		
				   	public const int m3_sys_motion_easing_emphasized_accelerate = 2131951720;
		
				   	public const int m3_sys_motion_easing_emphasized_decelerate = 2131951721;
		
				   	public const int m3_sys_motion_easing_emphasized_path_data = 2131951722;
		
				   	public const int m3_sys_motion_easing_legacy = 2131951723;
		
				   	public const int m3_sys_motion_easing_legacy_accelerate = 2131951724;
		
				   	public const int m3_sys_motion_easing_legacy_decelerate = 2131951725;
		
				   	public const int m3_sys_motion_easing_linear = 2131951726;
		
				   	public const int m3_sys_motion_easing_standard = 2131951727;
		
				   	public const int m3_sys_motion_easing_standard_accelerate = 2131951728;
		
				   	public const int m3_sys_motion_easing_standard_decelerate = 2131951729;
		
				   	public const int material_clock_display_divider = 2131951730;
		
				   	public const int material_clock_toggle_content_description = 2131951731;
		
				   	public const int material_hour_selection = 2131951732;
		
				   	public const int material_hour_suffix = 2131951733;
		
				   	public const int material_minute_selection = 2131951734;
		
				   	public const int material_minute_suffix = 2131951735;
		
				   	public const int material_motion_easing_accelerated = 2131951736;
		
				   	public const int material_motion_easing_decelerated = 2131951737;
		
				   	public const int material_motion_easing_emphasized = 2131951738;
		
				   	public const int material_motion_easing_linear = 2131951739;
		
				   	public const int material_motion_easing_standard = 2131951740;
		
				   	public const int material_slider_range_end = 2131951741;
		
				   	public const int material_slider_range_start = 2131951742;
		
				   	public const int material_timepicker_am = 2131951743;
		
				   	public const int material_timepicker_clock_mode_description = 2131951744;
		
				   	public const int material_timepicker_hour = 2131951745;
		
				   	public const int material_timepicker_minute = 2131951746;
		
				   	public const int material_timepicker_pm = 2131951747;
		
				   	public const int material_timepicker_select_time = 2131951748;
		
				   	public const int material_timepicker_text_input_mode_description = 2131951749;
		
				   	public const int mtrl_badge_numberless_content_description = 2131951750;
		
				   	public const int mtrl_checkbox_button_icon_path_checked = 2131951751;
		
				   	public const int mtrl_checkbox_button_icon_path_group_name = 2131951752;
		
				   	public const int mtrl_checkbox_button_icon_path_indeterminate = 2131951753;
		
				   	public const int mtrl_checkbox_button_icon_path_name = 2131951754;
		
				   	public const int mtrl_checkbox_button_path_checked = 2131951755;
		
				   	public const int mtrl_checkbox_button_path_group_name = 2131951756;
		
				   	public const int mtrl_checkbox_button_path_name = 2131951757;
		
				   	public const int mtrl_checkbox_button_path_unchecked = 2131951758;
		
				   	public const int mtrl_checkbox_state_description_checked = 2131951759;
		
				   	public const int mtrl_checkbox_state_description_indeterminate = 2131951760;
		
				   	public const int mtrl_checkbox_state_description_unchecked = 2131951761;
		
				   	public const int mtrl_chip_close_icon_content_description = 2131951762;
		
				   	public const int mtrl_exceed_max_badge_number_content_description = 2131951763;
		
				   	public const int mtrl_exceed_max_badge_number_suffix = 2131951764;
		
				   	public const int mtrl_picker_a11y_next_month = 2131951765;
		
				   	public const int mtrl_picker_a11y_prev_month = 2131951766;
		
				   	public const int mtrl_picker_announce_current_selection = 2131951767;
		
				   	public const int mtrl_picker_cancel = 2131951768;
		
				   	public const int mtrl_picker_confirm = 2131951769;
		
				   	public const int mtrl_picker_date_header_selected = 2131951770;
		
				   	public const int mtrl_picker_date_header_title = 2131951771;
		
				   	public const int mtrl_picker_date_header_unselected = 2131951772;
		
				   	public const int mtrl_picker_day_of_week_column_header = 2131951773;
		
				   	public const int mtrl_picker_invalid_format = 2131951774;
		
				   	public const int mtrl_picker_invalid_format_example = 2131951775;
		
				   	public const int mtrl_picker_invalid_format_use = 2131951776;
		
				   	public const int mtrl_picker_invalid_range = 2131951777;
		
				   	public const int mtrl_picker_navigate_to_year_description = 2131951778;
		
				   	public const int mtrl_picker_out_of_range = 2131951779;
		
				   	public const int mtrl_picker_range_header_only_end_selected = 2131951780;
		
				   	public const int mtrl_picker_range_header_only_start_selected = 2131951781;
		
				   	public const int mtrl_picker_range_header_selected = 2131951782;
		
				   	public const int mtrl_picker_range_header_title = 2131951783;
		
				   	public const int mtrl_picker_range_header_unselected = 2131951784;
		
				   	public const int mtrl_picker_save = 2131951785;
		
				   	public const int mtrl_picker_text_input_date_hint = 2131951786;
		
				   	public const int mtrl_picker_text_input_date_range_end_hint = 2131951787;
		
				   	public const int mtrl_picker_text_input_date_range_start_hint = 2131951788;
		
				   	public const int mtrl_picker_text_input_day_abbr = 2131951789;
		
				   	public const int mtrl_picker_text_input_month_abbr = 2131951790;
		
				   	public const int mtrl_picker_text_input_year_abbr = 2131951791;
		
				   	public const int mtrl_picker_toggle_to_calendar_input_mode = 2131951792;
		
				   	public const int mtrl_picker_toggle_to_day_selection = 2131951793;
		
				   	public const int mtrl_picker_toggle_to_text_input_mode = 2131951794;
		
				   	public const int mtrl_picker_toggle_to_year_selection = 2131951795;
		
				   	public const int mtrl_switch_thumb_group_name = 2131951796;
		
				   	public const int mtrl_switch_thumb_path_checked = 2131951797;
		
				   	public const int mtrl_switch_thumb_path_morphing = 2131951798;
		
				   	public const int mtrl_switch_thumb_path_name = 2131951799;
		
				   	public const int mtrl_switch_thumb_path_pressed = 2131951800;
		
				   	public const int mtrl_switch_thumb_path_unchecked = 2131951801;
		
				   	public const int mtrl_switch_track_decoration_path = 2131951802;
		
				   	public const int mtrl_switch_track_path = 2131951803;
		
				   	public const int mtrl_timepicker_cancel = 2131951804;
		
				   	public const int mtrl_timepicker_confirm = 2131951805;
		
				   	public const int NewsCheckUrl = 2131951627;
		
				   	public const int NewsFile = 2131951628;
		
				   	public const int NewsNtf = 2131951629;
		
				   	public const int NewsUrl = 2131951630;
		
				   	public const int password_toggle_content_description = 2131951806;
		
				   	public const int path_password_eye = 2131951807;
		
				   	public const int path_password_eye_mask_strike_through = 2131951808;
		
				   	public const int path_password_eye_mask_visible = 2131951809;
		
				   	public const int path_password_strike_through = 2131951810;
		
				   	public const int project_id = 2131951811;
		
				   	public const int SbornikCheckUrl = 2131951631;
		
				   	public const int SbornikFile = 2131951632;
		
				   	public const int SbornikNtf = 2131951633;
		
				   	public const int SbornikUrl = 2131951634;
		
				   	public const int search_menu_title = 2131951812;
		
				   	public const int SettingsTitle = 2131951635;
		
				   	public const int spb_default_speed = 2131951813;
		
				   	public const int status_bar_notification_info_overflow = 2131951814;
		
				   	public const int system_theme = 2131951815;
		
				   	public const int theme_title = 2131951816;
		
				   	public const int title_home = 2131951817;
		
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
