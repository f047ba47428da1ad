/*
 * Gives the GUI named images for toolbar and list actions. Each property is a read-only getter
 * that returns a resource from the project's Properties.Resources. The class holds no state, so
 * any instance serves the same images.
 */
using System.Drawing;


namespace EvmeVio.GUI.Style
{
    public class EvmeVioIcons
    {
        #region Action Icons

        /// <summary>
        /// Most icons here are the white variants; Ok is the one green image.
        /// </summary>
        public Image ActionDelete
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_delete_20_white ; }
        }

        public Image ActionEdit
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_edit_20_white ; }
        }

        public Image ActionPrint
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_print_20_white ; }
        }

        public Image ActionEmail
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_email_20_white ; }
        }

        public Image ActionSave
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_save_20_white ; }
        }

        public Image ActionShowList
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_list_20_white ; }
        }

        /// <summary>
        /// Note the pairing: ActionUploadToApp returns icon_app_white, and ActionFileToApp returns
        /// icon_appUpload_white.
        /// </summary>
        public Image ActionUploadToApp
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_app_white ; }
        }

        public Image ActionFileToApp
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_appUpload_white ; }
        }

        public Image ActionShowCalendar
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_calendar_white ; }
        }

        public Image ActionCopy
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_copy_white ; }
        }

        public Image ActionPaste
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_paste_white ; }
        }

        public Image ActionOpenInAcrobatReader
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_acrobat_white ; }
        }

        /// <summary>
        /// ZoomIn and ZoomOut use the magnifier plus and minus images.
        /// </summary>
        public Image ActionZoomIn
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_magnifier_plus_white ; }
        }

        public Image ActionZoomOut
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_magnifier_minus_white; }
        }

        public Image ActionMoveUp
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_up_white ; }
        }

        public Image ActionMoveDown
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_down_white; }
        }

        /// <summary>
        /// Team returns the calendar-team image.
        /// </summary>
        public Image Team
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_showcalendarteam_white; }
        }

        public Image Ok
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_okay_green; }
        }

        /// <summary>
        /// Settings maps to icon_settingsgeneral_white, and ActionTemplate maps to
        /// icon_templatenew_white.
        /// </summary>
        public Image Settings
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_settingsgeneral_white; }
        }

        public Image ActionShowStatistics
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_statistics_white; }
        }

        public Image ActionTemplate
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_templatenew_white; }
        }

        /// <summary>
        /// ActionNew is backed by the add image, icon_add_20_white.
        /// </summary>
        public Image ActionNew
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_add_20_white; }
        }

        /// <summary>
        /// ActionToggleGrod returns the grid image.
        /// </summary>
        public Image ActionToggleGrod
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_grid_white; }
        }

        /// <summary>
        /// This is the identification pair: adding shows the unlocked id image and denying shows
        /// the locked one, both from the _25_40 set.
        /// </summary>
        public Image ActionAddIdentification
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_id_unlocked_white_25_40;}
        }

        public Image ActionDenyIdentification
        {
            get { return global::EvmeVio.GUI.Style.Properties.Resources.icon_id_locked_white_25_40; }
        }
        #endregion
    }
}
