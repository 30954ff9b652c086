#pragma warning disable 1591

namespace RalraBex.Droid
{
	public partial class Resource
	{
		
		public partial class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Boolean
		{
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_embed_tabs = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_config_actionMenuItemAllCaps = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int default_circle_indicator_centered = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int default_circle_indicator_snap = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int default_title_indicator_selected_bold = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int enable_system_alarm_service_default = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int enable_system_foreground_service_default = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int enable_system_job_service_default = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int mtrl_btn_textappearance_all_caps = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int workmanager_test_configuration = 2130968585;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
	}
}
namespace RalraBex.Droid
{
	public partial class Resource
	{
		public partial class Animation
		{
			// aapt resource value: 0x7f010000
			public const int abc_slide_in_bottom = 2130771968;

			// aapt resource value: 0x7f010001
			public const int abc_slide_out_top = 2130771969;

			// aapt resource value: 0x7f010002
			public const int left_out_easeinout = 2130771970;

			// aapt resource value: 0x7f010003
			public const int push_down_out = 2130771971;

			// aapt resource value: 0x7f010004
			public const int push_up_in = 2130771972;

			// aapt resource value: 0x7f010005
			public const int right_in_easeinout = 2130771973;

			// aapt resource value: 0x7f010006
			public const int slide_in_left = 2130771974;

			// aapt resource value: 0x7f010007
			public const int slide_in_right = 2130771975;

			// aapt resource value: 0x7f010008
			public const int slide_left_normal = 2130771976;

			// aapt resource value: 0x7f010009
			public const int slide_out_left = 2130771977;

			// aapt resource value: 0x7f01000a
			public const int slide_out_right = 2130771978;

			// aapt resource value: 0x7f01000b
			public const int slide_right_end = 2130771979;

			// aapt resource value: 0x7f01000c
			public const int slide_right_in = 2130771980;

			// aapt resource value: 0x7f01000d
			public const int slide_right_out = 2130771981;
		}

		public partial class Attribute
		{
			// aapt resource value: 0x7f030000
			public const int actionBarSize = 2130903040;
		}

		public partial class Color
		{
			// aapt resource value: 0x7f050000
			public const int menu_icons_color = 2131034112;

			// aapt resource value: 0x7f050001
			public const int home_top_info_hour_color = 2131034113;
		}

		public partial class Drawable
		{
			// aapt resource value: 0x7f080000
			public const int arrow_back = 2131230720;

			// aapt resource value: 0x7f080001
			public const int delete_button_orange_bg = 2131230721;

			// aapt resource value: 0x7f080002
			public const int search_news = 2131230722;

			// aapt resource value: 0x7f080003
			public const int user = 2131230723;
		}

		public partial class Id
		{
			// aapt resource value: 0x7f0a0000
			public const int authorInfoLayout = 2131361792;

			// aapt resource value: 0x7f0a0001
			public const int authorTextView = 2131361793;

			// aapt resource value: 0x7f0a0002
			public const int base_content = 2131361794;

			// aapt resource value: 0x7f0a0003
			public const int bodyContent = 2131361795;

			// aapt resource value: 0x7f0a0004
			public const int btn_forgot_password_submit = 2131361796;

			// aapt resource value: 0x7f0a0005
			public const int btn_login = 2131361797;

			// aapt resource value: 0x7f0a0006
			public const int btn_login_continue = 2131361798;

			// aapt resource value: 0x7f0a0007
			public const int btn_register = 2131361799;

			// aapt resource value: 0x7f0a0008
			public const int categoryTextView = 2131361800;

			// aapt resource value: 0x7f0a0009
			public const int chk_activarNotificaciones = 2131361801;

			// aapt resource value: 0x7f0a000a
			public const int chk_category = 2131361802;

			// aapt resource value: 0x7f0a000b
			public const int chk_receive_all = 2131361803;

			// aapt resource value: 0x7f0a000c
			public const int container = 2131361804;

			// aapt resource value: 0x7f0a000d
			public const int drawerLayout = 2131361805;

			// aapt resource value: 0x7f0a000e
			public const int editprofile_submit = 2131361806;

			// aapt resource value: 0x7f0a000f
			public const int forgot_password = 2131361807;

			// aapt resource value: 0x7f0a0010
			public const int forgotpasswordActivityRootRelativeLayout = 2131361808;

			// aapt resource value: 0x7f0a0011
			public const int from = 2131361809;

			// aapt resource value: 0x7f0a0012
			public const int home = 2131361810;

			// aapt resource value: 0x7f0a0013
			public const int ifRadio = 2131361811;

			// aapt resource value: 0x7f0a0014
			public const int ImageLive = 2131361812;

			// aapt resource value: 0x7f0a0015
			public const int imgRegister = 2131361813;

			// aapt resource value: 0x7f0a0016
			public const int itemsContainer = 2131361814;

			// aapt resource value: 0x7f0a0017
			public const int iv_back = 2131361815;

			// aapt resource value: 0x7f0a0018
			public const int iv_find = 2131361816;

			// aapt resource value: 0x7f0a0019
			public const int iv_live = 2131361817;

			// aapt resource value: 0x7f0a001a
			public const int iv_user = 2131361818;

			// aapt resource value: 0x7f0a001b
			public const int lbl_correo = 2131361819;

			// aapt resource value: 0x7f0a001c
			public const int ll = 2131361820;

			// aapt resource value: 0x7f0a001d
			public const int llCategoryElements = 2131361821;

			// aapt resource value: 0x7f0a001e
			public const int loading_view = 2131361822;

			// aapt resource value: 0x7f0a001f
			public const int mainRecyclerView = 2131361823;

			// aapt resource value: 0x7f0a0020
			public const int menu_header = 2131361824;

			// aapt resource value: 0x7f0a0021
			public const int menu_items_separator = 2131361825;

			// aapt resource value: 0x7f0a0022
			public const int menu_navigation = 2131361826;

			// aapt resource value: 0x7f0a0023
			public const int nameProgram = 2131361827;

			// aapt resource value: 0x7f0a0024
			public const int newsDetailAuthor = 2131361828;

			// aapt resource value: 0x7f0a0025
			public const int newsDetailCategory = 2131361829;

			// aapt resource value: 0x7f0a0026
			public const int newsDetailContent = 2131361830;

			// aapt resource value: 0x7f0a0027
			public const int newsDetailDate = 2131361831;

			// aapt resource value: 0x7f0a0028
			public const int newsDetailDescription = 2131361832;

			// aapt resource value: 0x7f0a0029
			public const int newsDetailGallery = 2131361833;

			// aapt resource value: 0x7f0a002a
			public const int newsDetailImage = 2131361834;

			// aapt resource value: 0x7f0a002b
			public const int newsDetailMainImage = 2131361835;

			// aapt resource value: 0x7f0a002c
			public const int newsDetailTitle = 2131361836;

			// aapt resource value: 0x7f0a002d
			public const int newsDetailVideoBtn = 2131361837;

			// aapt resource value: 0x7f0a002e
			public const int newsImageBtnLeft = 2131361838;

			// aapt resource value: 0x7f0a002f
			public const int newsImageBtnRight = 2131361839;

			// aapt resource value: 0x7f0a0030
			public const int newsItemDescription = 2131361840;

			// aapt resource value: 0x7f0a0031
			public const int newsItemImage = 2131361841;

			// aapt resource value: 0x7f0a0032
			public const int newsItemTagPhotoId = 2131361842;

			// aapt resource value: 0x7f0a0033
			public const int newsItemTitle = 2131361843;

			// aapt resource value: 0x7f0a0034
			public const int newsItemVideoIcon = 2131361844;

			// aapt resource value: 0x7f0a0035
			public const int newsSeparator = 2131361845;

			// aapt resource value: 0x7f0a0036
			public const int password = 2131361846;

			// aapt resource value: 0x7f0a0037
			public const int password_layout = 2131361847;

			// aapt resource value: 0x7f0a0038
			public const int profile_rbtsex = 2131361848;

			// aapt resource value: 0x7f0a0039
			public const int profile_user_image = 2131361849;

			// aapt resource value: 0x7f0a003a
			public const int promotionsItemCoverPhoto = 2131361850;

			// aapt resource value: 0x7f0a003b
			public const int promotionsItemLayout = 2131361851;

			// aapt resource value: 0x7f0a003c
			public const int publicationDateTextView = 2131361852;

			// aapt resource value: 0x7f0a003d
			public const int rbtFemenino = 2131361853;

			// aapt resource value: 0x7f0a003e
			public const int rbtMasculino = 2131361854;

			// aapt resource value: 0x7f0a003f
			public const int rbtNoAplica = 2131361855;

			// aapt resource value: 0x7f0a0040
			public const int rootEditProfileRelativeLayout = 2131361856;

			// aapt resource value: 0x7f0a0041
			public const int rootRelativeLayout = 2131361857;

			// aapt resource value: 0x7f0a0042
			public const int search_news = 2131361858;

			// aapt resource value: 0x7f0a0043
			public const int searchRecycler = 2131361859;

			// aapt resource value: 0x7f0a0044
			public const int separatorTextView = 2131361860;

			// aapt resource value: 0x7f0a0045
			public const int swipeContainer = 2131361861;

			// aapt resource value: 0x7f0a0046
			public const int terminos_uso_login = 2131361862;

			// aapt resource value: 0x7f0a0047
			public const int toolbar = 2131361863;

			// aapt resource value: 0x7f0a0048
			public const int toolbar_title = 2131361864;

			// aapt resource value: 0x7f0a0049
			public const int try_login = 2131361865;

			// aapt resource value: 0x7f0a004a
			public const int tv_mis_evaluaciones = 2131361866;

			// aapt resource value: 0x7f0a004b
			public const int tv_mis_notas = 2131361867;

			// aapt resource value: 0x7f0a004c
			public const int tv_preferencia_de_usuario = 2131361868;

			// aapt resource value: 0x7f0a004d
			public const int tv_username = 2131361869;

			// aapt resource value: 0x7f0a004e
			public const int txt_category = 2131361870;

			// aapt resource value: 0x7f0a004f
			public const int txt_confirm_user_password = 2131361871;

			// aapt resource value: 0x7f0a0050
			public const int txt_forgot_password_email = 2131361872;

			// aapt resource value: 0x7f0a0051
			public const int txt_forgot_password_email_layout = 2131361873;

			// aapt resource value: 0x7f0a0052
			public const int txt_pass = 2131361874;

			// aapt resource value: 0x7f0a0053
			public const int txt_profile_birthdate = 2131361875;

			// aapt resource value: 0x7f0a0054
			public const int txt_profile_birthdate_layout = 2131361876;

			// aapt resource value: 0x7f0a0055
			public const int txt_profile_last_name = 2131361877;

			// aapt resource value: 0x7f0a0056
			public const int txt_profile_name = 2131361878;

			// aapt resource value: 0x7f0a0057
			public const int txt_title = 2131361879;

			// aapt resource value: 0x7f0a0058
			public const int txt_user_email = 2131361880;

			// aapt resource value: 0x7f0a0059
			public const int txt_user_password = 2131361881;

			// aapt resource value: 0x7f0a005a
			public const int txtNameProgram = 2131361882;

			// aapt resource value: 0x7f0a005b
			public const int url = 2131361883;

			// aapt resource value: 0x7f0a005c
			public const int user_avatar = 2131361884;

			// aapt resource value: 0x7f0a005d
			public const int username = 2131361885;

			// aapt resource value: 0x7f0a005e
			public const int username_layout = 2131361886;

			// aapt resource value: 0x7f0a005f
			public const int videoView = 2131361887;

			// aapt resource value: 0x7f0a0060
			public const int weatherCities = 2131361888;

			// aapt resource value: 0x7f0a0061
			public const int weatherCity = 2131361889;

			// aapt resource value: 0x7f0a0062
			public const int weatherDate = 2131361890;

			// aapt resource value: 0x7f0a0063
			public const int weatherDays = 2131361891;

			// aapt resource value: 0x7f0a0064
			public const int weatherDescription = 2131361892;

			// aapt resource value: 0x7f0a0065
			public const int weatherTemperature = 2131361893;
		}

		public partial class Layout
		{
			// aapt resource value: 0x7f0d0000
			public const int CheckBoxCatView = 2131558400;

			// aapt resource value: 0x7f0d0001
			public const int PreferencesView = 2131558401;

			// aapt resource value: 0x7f0d0002
			public const int RegisterView = 2131558402;

			// aapt resource value: 0x7f0d0003
			public const int SearchView = 2131558403;

			// aapt resource value: 0x7f0d0004
			public const int activity_main = 2131558404;

			// aapt resource value: 0x7f0d0005
			public const int base_layout = 2131558405;

			// aapt resource value: 0x7f0d0006
			public const int edit_profile_layout = 2131558406;

			// aapt resource value: 0x7f0d0007
			public const int forgot_password_layout = 2131558407;

			// aapt resource value: 0x7f0d0008
			public const int image_detail_view_fragment = 2131558408;

			// aapt resource value: 0x7f0d0009
			public const int live_item_layout = 2131558409;

			// aapt resource value: 0x7f0d000a
			public const int live_layout = 2131558410;

			// aapt resource value: 0x7f0d000b
			public const int loading_item = 2131558411;

			// aapt resource value: 0x7f0d000c
			public const int login_layout = 2131558412;

			// aapt resource value: 0x7f0d000d
			public const int news_detail_layout = 2131558413;

			// aapt resource value: 0x7f0d000e
			public const int news_item = 2131558414;

			// aapt resource value: 0x7f0d000f
			public const int small_news_item = 2131558415;

			// aapt resource value: 0x7f0d0010
			public const int video_layout = 2131558416;

			// aapt resource value: 0x7f0d0011
			public const int weather_item = 2131558417;

			// aapt resource value: 0x7f0d0012
			public const int weather_layout = 2131558418;
		}

		public partial class String
		{
			// aapt resource value: 0x7f120000
			public const int app_name = 2131886080;

			// aapt resource value: 0x7f120001
			public const int cancelar = 2131886081;

			// aapt resource value: 0x7f120002
			public const int conectate = 2131886082;

			// aapt resource value: 0x7f120003
			public const int connection_error = 2131886083;

			// aapt resource value: 0x7f120004
			public const int connection_error_title = 2131886084;

			// aapt resource value: 0x7f120005
			public const int forgot_password_button = 2131886085;

			// aapt resource value: 0x7f120006
			public const int live_title = 2131886086;

			// aapt resource value: 0x7f120007
			public const int login_button = 2131886087;

			// aapt resource value: 0x7f120008
			public const int login_continue = 2131886088;

			// aapt resource value: 0x7f120009
			public const int login_email = 2131886089;

			// aapt resource value: 0x7f12000a
			public const int login_forgot_password = 2131886090;

			// aapt resource value: 0x7f12000b
			public const int login_password = 2131886091;

			// aapt resource value: 0x7f12000c
			public const int login_register = 2131886092;

			// aapt resource value: 0x7f12000d
			public const int login_terms = 2131886093;

			// aapt resource value: 0x7f12000e
			public const int menu_my_notes = 2131886094;

			// aapt resource value: 0x7f12000f
			public const int menu_my_ratings = 2131886095;

			// aapt resource value: 0x7f120010
			public const int message_error_login = 2131886096;

			// aapt resource value: 0x7f120011
			public const int message_forgot_password_success = 2131886097;

			// aapt resource value: 0x7f120012
			public const int message_forgot_password_success_title = 2131886098;

			// aapt resource value: 0x7f120013
			public const int message_user_not_found = 2131886099;

			// aapt resource value: 0x7f120014
			public const int navigation_drawer_close = 2131886100;

			// aapt resource value: 0x7f120015
			public const int navigation_drawer_open = 2131886101;

			// aapt resource value: 0x7f120016
			public const int prefs_confirm_msg_title = 2131886102;

			// aapt resource value: 0x7f120017
			public const int prefs_enable_push = 2131886103;

			// aapt resource value: 0x7f120018
			public const int prefs_header = 2131886104;

			// aapt resource value: 0x7f120019
			public const int prefs_receive_all = 2131886105;

			// aapt resource value: 0x7f12001a
			public const int prefs_save_done_msg = 2131886106;

			// aapt resource value: 0x7f12001b
			public const int prefs_save_error_msg = 2131886107;

			// aapt resource value: 0x7f12001c
			public const int prefs_title = 2131886108;

			// aapt resource value: 0x7f12001d
			public const int profile_birthdate = 2131886109;

			// aapt resource value: 0x7f12001e
			public const int profile_edit_profile_title = 2131886110;

			// aapt resource value: 0x7f12001f
			public const int profile_error_update_profile = 2131886111;

			// aapt resource value: 0x7f120020
			public const int profile_female = 2131886112;

			// aapt resource value: 0x7f120021
			public const int profile_last_name = 2131886113;

			// aapt resource value: 0x7f120022
			public const int profile_male = 2131886114;

			// aapt resource value: 0x7f120023
			public const int profile_name = 2131886115;

			// aapt resource value: 0x7f120024
			public const int profile_not_applicable = 2131886116;

			// aapt resource value: 0x7f120025
			public const int profile_save = 2131886117;

			// aapt resource value: 0x7f120026
			public const int profile_success_update_profile = 2131886118;

			// aapt resource value: 0x7f120027
			public const int profile_success_update_profile_title = 2131886119;

			// aapt resource value: 0x7f120028
			public const int register_back_to_login = 2131886120;

			// aapt resource value: 0x7f120029
			public const int register_button = 2131886121;

			// aapt resource value: 0x7f12002a
			public const int register_confirm_password = 2131886122;

			// aapt resource value: 0x7f12002b
			public const int register_confirmation_msg = 2131886123;

			// aapt resource value: 0x7f12002c
			public const int register_confirmation_title = 2131886124;

			// aapt resource value: 0x7f12002d
			public const int register_email = 2131886125;

			// aapt resource value: 0x7f12002e
			public const int register_password = 2131886126;

			// aapt resource value: 0x7f12002f
			public const int register_title = 2131886127;

			// aapt resource value: 0x7f120030
			public const int reintentar_conexion = 2131886128;

			// aapt resource value: 0x7f120031
			public const int search_hint = 2131886129;

			// aapt resource value: 0x7f120032
			public const int search_title = 2131886130;

			// aapt resource value: 0x7f120033
			public const int transitionName = 2131886131;

			// aapt resource value: 0x7f120034
			public const int update_msg = 2131886132;

			// aapt resource value: 0x7f120035
			public const int update_title = 2131886133;

			// aapt resource value: 0x7f120036
			public const int weather_title = 2131886134;
		}

		public partial class Style
		{
			// aapt resource value: 0x7f130000
			public const int AppTheme = 2131951616;

			// aapt resource value: 0x7f130001
			public const int AlertDialogStyle = 2131951617;
		}
	}
}
#pragma warning restore 1591
