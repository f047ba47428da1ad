/*
 * Couples the main menu and sub menu of an EvmeVioApplicationControl to its action panel. Before
 * either menu changes, both menus are disabled and the panel's current form is saved
 * asynchronously. The save callback then either shows the main form of the newly chosen main-menu
 * item or lets the sub menu finish its pending change, and it re-enables the menus. Main forms are
 * created by reflection from a type name and cached by that name, so going back to a menu item
 * reuses the same instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation;

namespace EvmeVio.GUI.Controls
{
    /// <summary>
    /// handle events between main navigation and application panel
    /// </summary>
    public class EvmeVioApplicationNavigationEventHandler
    {
        private readonly EvmeVioApplicationControl _control;
        /// <summary>
        /// Keyed by type name. If instance creation yields no ActionForm, the null is cached as
        /// well.
        /// </summary>
        public Dictionary<string, ActionForm> _mainForms;

        public EvmeVioApplicationNavigationEventHandler(EvmeVioApplicationControl control)
        {
            _mainForms = new Dictionary<string, ActionForm>();

            _control = control;

            // handle both events for main menu (on the right) -> groups menu items!
            _control.MainMenu.SubNavigationChanged += MainMenuSelectedItemChanged;
            _control.SubMenu.SubnavigationActionWillChange += SubMenuActionWillChange;
            _control.SubMenu.SubnavigationActionChanged += SubMenuActionChanged;
        }

		#region Main Menu

        private void MainMenuSelectedItemChanged(object sender, EventArgs e)
        {
            /* Disable Menus until action form is saved */
            _control.MainMenu.Enabled = false;
            _control.SubMenu.Enabled = false;
            _control.ActionPanel.SaveActionFormDataAsync(OnActionPanelDataFinishedBeforeMainMenuChange);
        }

        /// <summary>
        /// A null form makes SetMainActionPanel show the home control. MenuChangeFinished receives
        /// the form the panel actually shows, falling back to the created one.
        /// </summary>
        private void OnActionPanelDataFinishedBeforeMainMenuChange(object context)
        {
            ActionForm form = CreateActionFormForMainMenuItem(_control.MainMenu.GetSelectedActionForm());
            _control.ActionPanel.SetMainActionPanel(form);

            /* Show menus again */
            _control.SubMenu.SubNavigationId = _control.MainMenu.SubNavigationId;
            _control.MainMenu.MenuChangeFinished(_control.ActionPanel.CurrentActionForm ?? form);
            _control.MainMenu.Enabled = true;
            _control.SubMenu.Enabled = true;
        }

        private ActionForm CreateActionFormForMainMenuItem(string actionFormTypeName)
        {
            if (actionFormTypeName == null)
                return null;
            if (_mainForms.ContainsKey(actionFormTypeName))
            {
                return _mainForms[actionFormTypeName];
            }

            // Type.GetType resolves a non-qualified name only in the calling assembly or mscorlib.
            // An unresolved name is not cached, so it is retried on the next selection.
            Type t = Type.GetType(actionFormTypeName);
            if (t == null)
            {
                return null;
            }

            ActionForm form = t.TryCreateInstance() as ActionForm;
            _mainForms.Add(actionFormTypeName, form);
            return form;
        }

        #endregion

        public bool ShowSubnavigation
        {
            get { return _control.SubMenu.Visible; }
            set
            {
                _control.SubMenu.Visible = value;
                if (value)
                {
                    // The sub menu occupies a strip 90 units wide, scaled through AutoScaleWidth,
                    // and the panel fills the remaining width.
                    _control.ActionPanel.Left = _control.AutoScaleWidth(90, _control.AutoScaleDimensions);
                    _control.ActionPanel.Width = _control.Width - _control.AutoScaleWidth(90, _control.AutoScaleDimensions);
                }
                else
                {
                    _control.ActionPanel.Left = 0;
                    _control.ActionPanel.Width = _control.Width;
                }
            }
        }

        private void SubMenuActionWillChange(object sender, SubnavigationActionWillChangeEventArgs args)
        {
            /* Disable Menus until action form is saved */
            _control.MainMenu.Enabled = false;
            _control.SubMenu.Enabled = false;
            // The event args are passed as context so the callback can complete the sub menu's
            // pending change after saving.
            _control.ActionPanel.SaveActionFormDataAsync(OnActionPanelDataFinishedBeforeSubMenuChange, args);
        }

        private void OnActionPanelDataFinishedBeforeSubMenuChange(object context)
        {
            _control.MainMenu.Enabled = true;
            _control.SubMenu.Enabled = true;
            ((SubnavigationActionWillChangeEventArgs) context).FinishPreparingActionChange();
        }
        
        /// <summary>
        /// When the registry has no such action, the sub menu is reset.
        /// </summary>
        private void SubMenuActionChanged(object sender, string action, bool isModal)
        {
            /* action == null continues with a panel, that was there before */
            if (action != null)
            {
                /* run action */
                if (!_control.ActionPanel.InitAndStartUpAction(action, isModal))
                {
                    _control.SubMenu.Reset();
                    return;
                }
            }
        }

        internal void ResetMenus()
        {
            _control.SubMenu.Reset();
        }
	}
}
