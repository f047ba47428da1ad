namespace EvmeVio.GUI.Style.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvmeVio.GUI.Style.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static System.Drawing.Bitmap CalendarNormal {
            get {
                object obj = ResourceManager.GetObject("CalendarNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CalendarSlim {
            get {
                object obj = ResourceManager.GetObject("CalendarSlim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap background_box {
            get {
                object obj = ResourceManager.GetObject("background_box", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap background_raster {
            get {
                object obj = ResourceManager.GetObject("background_raster", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap background_toolbar {
            get {
                object obj = ResourceManager.GetObject("background_toolbar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_acrobat_white {
            get {
                object obj = ResourceManager.GetObject("icon_acrobat_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_add_20 {
            get {
                object obj = ResourceManager.GetObject("icon_add_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_add_20_white {
            get {
                object obj = ResourceManager.GetObject("icon_add_20_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_app {
            get {
                object obj = ResourceManager.GetObject("icon_app", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_appUpload_white {
            get {
                object obj = ResourceManager.GetObject("icon_appUpload_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_app_white {
            get {
                object obj = ResourceManager.GetObject("icon_app_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_appointment {
            get {
                object obj = ResourceManager.GetObject("icon_appointment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_arrow_down {
            get {
                object obj = ResourceManager.GetObject("icon_arrow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_arrow_down_white {
            get {
                object obj = ResourceManager.GetObject("icon_arrow_down_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_arrowback {
            get {
                object obj = ResourceManager.GetObject("icon_arrowback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_arrowcontinue {
            get {
                object obj = ResourceManager.GetObject("icon_arrowcontinue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_arrowleft_greydark {
            get {
                object obj = ResourceManager.GetObject("icon_arrowleft_greydark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_arrowright_greydark {
            get {
                object obj = ResourceManager.GetObject("icon_arrowright_greydark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_bill {
            get {
                object obj = ResourceManager.GetObject("icon_bill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_bullet_10_white {
            get {
                object obj = ResourceManager.GetObject("icon_bullet_10_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_calendar {
            get {
                object obj = ResourceManager.GetObject("icon_calendar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_calendar_white {
            get {
                object obj = ResourceManager.GetObject("icon_calendar_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_calendarcopytoday {
            get {
                object obj = ResourceManager.GetObject("icon_calendarcopytoday", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_calendarcopyweek {
            get {
                object obj = ResourceManager.GetObject("icon_calendarcopyweek", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_calendartoday {
            get {
                object obj = ResourceManager.GetObject("icon_calendartoday", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_cancel {
            get {
                object obj = ResourceManager.GetObject("icon_cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_cancel_red {
            get {
                object obj = ResourceManager.GetObject("icon_cancel_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_chat {
            get {
                object obj = ResourceManager.GetObject("icon_chat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_checkup {
            get {
                object obj = ResourceManager.GetObject("icon_checkup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_circleexclamationmark {
            get {
                object obj = ResourceManager.GetObject("icon_circleexclamationmark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_clientpresenceno {
            get {
                object obj = ResourceManager.GetObject("icon_clientpresenceno", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_clientpresenceno_big {
            get {
                object obj = ResourceManager.GetObject("icon_clientpresenceno_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_clientpresenceyes {
            get {
                object obj = ResourceManager.GetObject("icon_clientpresenceyes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_clientpresenceyes_big {
            get {
                object obj = ResourceManager.GetObject("icon_clientpresenceyes_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_copy {
            get {
                object obj = ResourceManager.GetObject("icon_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_copy_white {
            get {
                object obj = ResourceManager.GetObject("icon_copy_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_delete {
            get {
                object obj = ResourceManager.GetObject("icon_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_delete_20_white {
            get {
                object obj = ResourceManager.GetObject("icon_delete_20_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_delete_white {
            get {
                object obj = ResourceManager.GetObject("icon_delete_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_down_white {
            get {
                object obj = ResourceManager.GetObject("icon_down_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_edit {
            get {
                object obj = ResourceManager.GetObject("icon_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_edit_20 {
            get {
                object obj = ResourceManager.GetObject("icon_edit_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_edit_20_white {
            get {
                object obj = ResourceManager.GetObject("icon_edit_20_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_email_20_white {
            get {
                object obj = ResourceManager.GetObject("icon_email_20_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_export {
            get {
                object obj = ResourceManager.GetObject("icon_export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_filter_all {
            get {
                object obj = ResourceManager.GetObject("icon_filter_all", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_filter_green {
            get {
                object obj = ResourceManager.GetObject("icon_filter_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_filter_red {
            get {
                object obj = ResourceManager.GetObject("icon_filter_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_filter_yellow {
            get {
                object obj = ResourceManager.GetObject("icon_filter_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_grid_white {
            get {
                object obj = ResourceManager.GetObject("icon_grid_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_group {
            get {
                object obj = ResourceManager.GetObject("icon_group", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_id_locked_white_25_40 {
            get {
                object obj = ResourceManager.GetObject("icon_id_locked_white_25_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_id_unlocked_white_25_40 {
            get {
                object obj = ResourceManager.GetObject("icon_id_unlocked_white_25_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_list_20_white {
            get {
                object obj = ResourceManager.GetObject("icon_list_20_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_listitem_selected {
            get {
                object obj = ResourceManager.GetObject("icon_listitem_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_load {
            get {
                object obj = ResourceManager.GetObject("icon_load", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_magnifier_minus_white {
            get {
                object obj = ResourceManager.GetObject("icon_magnifier_minus_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_magnifier_plus_white {
            get {
                object obj = ResourceManager.GetObject("icon_magnifier_plus_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_magnifierselection {
            get {
                object obj = ResourceManager.GetObject("icon_magnifierselection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_mail {
            get {
                object obj = ResourceManager.GetObject("icon_mail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_mobilephone {
            get {
                object obj = ResourceManager.GetObject("icon_mobilephone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_newEntry {
            get {
                object obj = ResourceManager.GetObject("icon_newEntry", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_news {
            get {
                object obj = ResourceManager.GetObject("icon_news", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_noImage_white {
            get {
                object obj = ResourceManager.GetObject("icon_noImage_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_okay {
            get {
                object obj = ResourceManager.GetObject("icon_okay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_okay_green {
            get {
                object obj = ResourceManager.GetObject("icon_okay_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_paste23 {
            get {
                object obj = ResourceManager.GetObject("icon_paste23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_paste_white {
            get {
                object obj = ResourceManager.GetObject("icon_paste_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_pause {
            get {
                object obj = ResourceManager.GetObject("icon_pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_personalcontact {
            get {
                object obj = ResourceManager.GetObject("icon_personalcontact", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_phone {
            get {
                object obj = ResourceManager.GetObject("icon_phone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_print {
            get {
                object obj = ResourceManager.GetObject("icon_print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_print_20_white {
            get {
                object obj = ResourceManager.GetObject("icon_print_20_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_resetlocationfilter {
            get {
                object obj = ResourceManager.GetObject("icon_resetlocationfilter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_save {
            get {
                object obj = ResourceManager.GetObject("icon_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_save_20_white {
            get {
                object obj = ResourceManager.GetObject("icon_save_20_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_setlocationfilter {
            get {
                object obj = ResourceManager.GetObject("icon_setlocationfilter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_settingsgeneral {
            get {
                object obj = ResourceManager.GetObject("icon_settingsgeneral", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_settingsgeneral_white {
            get {
                object obj = ResourceManager.GetObject("icon_settingsgeneral_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_showcalendaroff {
            get {
                object obj = ResourceManager.GetObject("icon_showcalendaroff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_showcalendarprivate {
            get {
                object obj = ResourceManager.GetObject("icon_showcalendarprivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_showcalendarteam {
            get {
                object obj = ResourceManager.GetObject("icon_showcalendarteam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_showcalendarteam_white {
            get {
                object obj = ResourceManager.GetObject("icon_showcalendarteam_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_sortalphabeticalorder {
            get {
                object obj = ResourceManager.GetObject("icon_sortalphabeticalorder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_sortcategoryorder {
            get {
                object obj = ResourceManager.GetObject("icon_sortcategoryorder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_sortfemale {
            get {
                object obj = ResourceManager.GetObject("icon_sortfemale", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_sortmale {
            get {
                object obj = ResourceManager.GetObject("icon_sortmale", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_sortmaleandfemale {
            get {
                object obj = ResourceManager.GetObject("icon_sortmaleandfemale", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_statistics {
            get {
                object obj = ResourceManager.GetObject("icon_statistics", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_statistics_white {
            get {
                object obj = ResourceManager.GetObject("icon_statistics_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_tasks {
            get {
                object obj = ResourceManager.GetObject("icon_tasks", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_templatenew {
            get {
                object obj = ResourceManager.GetObject("icon_templatenew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_templatenew_white {
            get {
                object obj = ResourceManager.GetObject("icon_templatenew_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_tile_selected_white {
            get {
                object obj = ResourceManager.GetObject("icon_tile_selected_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_up_white {
            get {
                object obj = ResourceManager.GetObject("icon_up_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_update {
            get {
                object obj = ResourceManager.GetObject("icon_update", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_update2 {
            get {
                object obj = ResourceManager.GetObject("icon_update2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap icon_workout {
            get {
                object obj = ResourceManager.GetObject("icon_workout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap informationen {
            get {
                object obj = ResourceManager.GetObject("informationen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap informationen_grey {
            get {
                object obj = ResourceManager.GetObject("informationen_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap noImage_customer {
            get {
                object obj = ResourceManager.GetObject("noImage_customer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap person_leer {
            get {
                object obj = ResourceManager.GetObject("person_leer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap person_leer_grey {
            get {
                object obj = ResourceManager.GetObject("person_leer_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap person_voll {
            get {
                object obj = ResourceManager.GetObject("person_voll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap person_voll_grey {
            get {
                object obj = ResourceManager.GetObject("person_voll_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap serientermin {
            get {
                object obj = ResourceManager.GetObject("serientermin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap serientermin_grey {
            get {
                object obj = ResourceManager.GetObject("serientermin_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap uhr_termindauer {
            get {
                object obj = ResourceManager.GetObject("uhr_termindauer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap uhr_termindauer_grey {
            get {
                object obj = ResourceManager.GetObject("uhr_termindauer_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
