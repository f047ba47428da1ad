/*
 * Builds a vertical list of headlines and navigation buttons from a subnavigation configuration,
 * keeping only items the current user has rights for, and tracks which button's action is current.
 * Setting the subnavigation id or the user rebuilds the whole menu. A rebuild disposes the
 * existing child controls, then lays out new items top to bottom using a running y position scaled
 * for DPI. When a button's activation changes, the other buttons are disabled or re-enabled. If
 * the button became active, its action id becomes the current action, which raises
 * CurrentActionChanged. The rights check reads the stored user, which is null until SetUser is
 * called.
 */
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.Navigation;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation;

namespace EvmeVio.GUI.Controls.Navigation
{
    public class SubnavigationControl : UserControl
    {
        /// <summary>
        /// Top offset for the next headline or button; each rebuild resets it, and each added item
        /// advances it by the item's height plus a scaled 5-pixel gap.
        /// </summary>
        private int _currentPosition = 5;

        private string _subnaviId;
        private string _currentAction;

        private NaviButton _activeButton;

        /// <summary>
        /// Buttons from the last rebuild, in creation order; null until the first rebuild, which
        /// the F1 handling checks for.
        /// </summary>
        private List<NaviButton> _buttonList;


        public event EventHandler CurrentActionChanged;

        /// <summary>
        /// User passed to the rights check for every headline and button.
        /// </summary>
        EvmeVio.Application.DataObjects.User _currentUser;
        public SubnavigationControl()
        {
            this.InitializeComponent();
            this.Initialize();
        }
        private void Initialize()
        {
            if (!this.DesignMode)
            {
                this.SuspendLayout();


                this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);


                this.ResumeLayout();
            }

        }
        public string SubNavigationId
        {
            get
            {
                return this._subnaviId;
            }
            // Stores the id and, outside the designer, rebuilds the menu at once; setting the same
            // id again still rebuilds.
            set
            {
                this._subnaviId = value;
                if (!this.DesignMode)
                {
                    this.CreateMenu();
                }
            }
        }


        public string CurrentAction
        {
            get
            {
                return _currentAction;
            }
            // Every assignment raises CurrentActionChanged, even when the value does not change;
            // assigning null also clears IsActive on the last active button.
            set
            {
                _currentAction = value;

                if (_currentAction == null && _activeButton != null)
                {
                    _activeButton.IsActive = false;
                }
                if (CurrentActionChanged != null)
                {
                    this.CurrentActionChanged.Invoke(this, new EventArgs());

                }
            }
        }

        private void CreateMenu()
        {
            // Reapplies the theme colours before rebuilding.
            this.Initialize();
            this._buttonList = new List<NaviButton>();
            SubNavigationConfiguration subnave = NavigationFactory.GetSubnavigation(this._subnaviId);
            // Layout starts 5 pixels from the top, scaled through AutoScaleHeight with the
            // control's design dimensions.
            this._currentPosition = this.AutoScaleHeight(5, this.AutoScaleDimensions);
            // Removes and disposes the existing headlines and buttons before the new ones are added.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }
            this.Controls.Clear();
            // A missing configuration or item list leaves the control empty; items of any other
            // type are skipped, and the configuration order sets the vertical order.
            if (subnave != null && subnave.Items != null)
            {
                foreach (object item in subnave.Items)
                {
                    if (item is HeadlineConfiguration)
                    {
                        this.CreateHeadline(item as HeadlineConfiguration);
                    }
                    else if (item is SubnavigationItem)
                    {
                        this.CreateButton(item as SubnavigationItem);
                    }

                }
            }
        }

        void CreateButton(SubnavigationItem subnavigationItem)
        {
            // Items the user lacks the right or licence for are not created and take no vertical
            // space.
            if (NavigationRights.HasRight(this._currentUser, subnavigationItem.MinRight, subnavigationItem.LicenseType))
            {
                NaviButton button = new NaviButton();
                // Width is the control width minus a scaled 5-pixel margin on each side; the right
                // anchor keeps that margin when the control is resized.
                button.Width = this.Width - this.AutoScaleWidth(10, this.AutoScaleDimensions);

                button.Left = this.AutoScaleWidth(5, this.AutoScaleDimensions);
                button.Height = this.AutoScaleHeight(60, this.AutoScaleDimensions);
                button.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                button.Top = _currentPosition;
                button.Text = GlobalizationManager.Instance.GetString("navigation", DictionaryType.UI, subnavigationItem.Text);
                button.Description = GlobalizationManager.Instance.GetString("navigation", DictionaryType.UI, subnavigationItem.DescriptionKey);

                button.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                button.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                button.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                button.BorderColorOver = GUITools.GetColor(EvmeVioColors.Gray);
                button.BorderColorActive = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                button.FillColorActive = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
                button.FillColorOver = GUITools.GetColor(EvmeVioColors.GrayLightLight);
                button.DescriptionColor = GUITools.GetColor(EvmeVioColors.LightText);
                button.DescriptionFont = new System.Drawing.Font(button.Font.FontFamily, 8f);
                button.Image = GUITools.GetImage(subnavigationItem.IconKey, false);
                // The selected image is looked up under the icon key with an _INV suffix.
                button.SelectedImage = GUITools.GetImage(subnavigationItem.IconKey + "_INV", false);
                button.ActionId = subnavigationItem.Action;
                // Each new button reports its activation changes to this control, which
                // coordinates all the buttons.
                button.ActivationChanged += new EventHandler(button_ActivationChanged);
                _buttonList.Add(button);
                this.Controls.Add(button);
                // With scaling that leaves values unchanged, a button at top 5 is 60 high, so the
                // next item starts at 5 + 60 + 5 = 70.
                _currentPosition += button.Height + this.AutoScaleHeight(5, this.AutoScaleDimensions);

            }
        }

        void button_ActivationChanged(object sender, EventArgs e)
        {
            NaviButton button = sender as NaviButton;

            foreach (Control item in this.Controls)
            {
                if (item is NaviButton)
                {
                    NaviButton currentButton = item as NaviButton;
                    // A button stays enabled if it is the active sender, or if the sender is not
                    // active. So activating one button disables all the others, and deactivating
                    // the sender re-enables every button.
                    currentButton.Enabled = currentButton == button && currentButton.IsActive || !button.IsActive;
                }
            }

            // Only activation updates the current action; deactivation leaves CurrentAction and
            // _activeButton unchanged.
            if (button.IsActive)
            {
                this._activeButton = button;
                this.CurrentAction = button.ActionId;
            }

        }

        void CreateHeadline(HeadlineConfiguration headlineConfiguration)
        {
            if (NavigationRights.HasRight(this._currentUser, headlineConfiguration.MinRight, headlineConfiguration.LicenseType))
            {
                ContentHeader headline = new ContentHeader();
                headline.Text = GlobalizationManager.Instance.GetString("navigation", DictionaryType.UI, headlineConfiguration.TextKey);
                // Headlines are 20 scaled pixels high and use the client width minus the same
                // 10-pixel total margin; like buttons, they are left out when the rights check
                // fails.
                headline.Width = this.ClientRectangle.Width - this.AutoScaleWidth(10, this.AutoScaleDimensions);
                headline.Left = this.AutoScaleWidth(5, this.AutoScaleDimensions);
                headline.Height = this.AutoScaleHeight(20, this.AutoScaleDimensions);
                headline.Top = _currentPosition;
                headline.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                headline.ForeColor = GUITools.GetColor(EvmeVioColors.ButtonText);
                headline.Font = new System.Drawing.Font(this.Font.FontFamily, 8.25f);
                headline.LineColor = GUITools.GetColor(EvmeVioColors.Gray);
                headline.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this.Controls.Add(headline);
                _currentPosition += headline.Height + this.AutoScaleHeight(5, this.AutoScaleDimensions);
            }


        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Passes the first created button to the activation handler as if it had changed. This
            // applies that button's current IsActive state to the Enabled flags and, if it is
            // active, makes its action current; it does not toggle the button itself.
            if (e.KeyCode == Keys.F1 && this._buttonList != null && this._buttonList.Count > 0)
            {
                this.button_ActivationChanged(this._buttonList[0], new EventArgs());
            }

            base.OnKeyDown(e);
        }


        /// <summary>
        /// Replaces the user and rebuilds, so the visible items follow the new user's rights.
        /// </summary>
        public void SetUser(Application.DataObjects.User user)
        {
            this._currentUser = user;
            this.CreateMenu();
        }

 

        /// <summary>
        /// Disposes the designer container and then the base control, which also disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SubnavigationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "SubnavigationControl";
            this.Size = new System.Drawing.Size(328, 455);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
