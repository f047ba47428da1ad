/*
 * A drop-down control that paints an arrow button and, optionally, a text area showing the current
 * choice, and opens PopupControl in a popup when the button is clicked. The text comes from
 * DefaultText or from a dotted property path read by reflection from PopupControl, and is
 * refreshed on load and by UpdateText. OnPaint recomputes the button and content rectangles that
 * the click handler later tests against. IsExtended is true while the popup is shown and blocks a
 * second popup until the Closed event clears it.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.Common
{
    public class ExtendedDropDown : UserControl
    {
        private bool _showText = true;
        private Image _icon;
        private Popup _popup;
        private string _selectedText;

        public Control PopupControl { get; set; }
        public bool IsExtended { get; set; }
        public string DefaultText { get; set; }
        public string PopupControlTextPropertyName { get; set; }
        public bool AlwaysUseDefaultText { get; set; }
        private Rectangle ButtonRect { get; set; }
        private Rectangle ContentRect { get; set; }

        public Image Icon
        {
            get { return _icon; }
            set
            {
                if (value == _icon)
                    return;

                _icon = value;
                Invalidate();
            }
        }

        public bool ShowText
        {
            get { return _showText; }
            set
            {
                if (value == _showText)
                    return;

                _showText = value;
                Invalidate();
            }
        }

        public event EventHandler PopupClosed;
        public event EventHandler WillShowPopup;

        /// <summary>
        /// Falls back to DefaultText when the default is forced, there is no popup control, or no
        /// property path is set. Otherwise it reads the path. Either way it repaints the control
        /// and its children.
        /// </summary>
        public void UpdateText()
        {
            if (AlwaysUseDefaultText || PopupControl == null || string.IsNullOrEmpty(PopupControlTextPropertyName))
            {
                _selectedText = DefaultText;
                Invalidate(true);
            }
            else
            {
                _selectedText = GetDisplayText();
                Invalidate(true);
            }
        }

        /// <summary>
        /// Walks the dotted path one property at a time, starting from PopupControl. For
        /// "SelectedItem.Text" it reads PopupControl.SelectedItem and then that object's Text. If a
        /// step yields null, the loop stops and DefaultText is returned.
        /// </summary>
        private string GetDisplayText()
        {
            var splitProperty = PopupControlTextPropertyName.Split('.');

            object control = PopupControl;
            PropertyInfo pi = null;
            foreach (var prop in splitProperty)
            {
                if (control == null)
                    break;

                pi = control.GetType().GetProperty(prop);
                control = pi.GetValue(control, null);
            }

            // Only a completed walk with a non-null final value is used as the display text.
            if (pi != null && control != null)
                return (string)control;

            return DefaultText;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateText();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(EvmeVioStyle.Background);

            // With text shown, the button is a square at the right edge. For example, a 200 by 24
            // control gives a button at (176, 0, 23, 23) and content at (1, 0, 177, 23). Without
            // text, the button covers the whole control.
            ButtonRect = ShowText
                             ? new Rectangle(Width - Height, 0, Height - 1, Height - 1)
                             : new Rectangle(0, 0, Width, Height);
            ContentRect = new Rectangle(1, 0, Width - ButtonRect.Width, Height - 1);

            PaintButton(e.Graphics, ButtonRect);
            if (ShowText)
            {
                PaintContent(e.Graphics, ContentRect);

                using (Pen p = new Pen(EvmeVioStyle.Gray_20))
                {
                    var rectangle = new Rectangle(0, 0, Width - 1, Height - 1);
                    e.Graphics.DrawRectangle(p, rectangle);
                }
            }
        }

        private void PaintButton(Graphics graphics, Rectangle bounds)
        {
            EvmeVioRenderer.ButtonRenderer.RenderActionButton(graphics, bounds,
                                                                ColorGraduations.Gray_100,
                                                                Icon ?? GUI.Style.Properties.Resources.icon_arrow_down_white, Enabled);
        }

        private void PaintContent(Graphics graphics, Rectangle bounds)
        {
            // An empty selection also shows DefaultText, so the text area never goes blank while a
            // default exists.
            string displayString = string.IsNullOrEmpty(_selectedText) ? DefaultText : _selectedText;
            GUITools.DrawText(graphics, bounds, ContentAlignment.MiddleLeft, displayString, Font, false, EvmeVioStyle.Gray_50, EvmeVioStyle.Background);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // ButtonRect is only set during painting, so before the first paint it is empty and
            // clicks are ignored.
            if (!ButtonRect.Contains(e.Location))
                return;

            if (!IsExtended)
                ShowPopup(ModifierKeys == (Keys.Control));
        }

        private void ShowPopup(bool showHiddenContent)
        {
            if (PopupControl == null)
                return;

            if (PopupControl is EvmeVioListBox)
            {
                ((EvmeVioListBox)PopupControl).ShowHiddenItems = showHiddenContent;

                // The list is sized to 62 pixels per item, so 5 items give 310. Pinning the
                // minimum and maximum to that value keeps the popup from resizing it.
                var hei = ((EvmeVioListBox)PopupControl).Items.Count * 62;
                PopupControl.MinimumSize = new Size(PopupControl.Width, hei);
                PopupControl.MaximumSize = new Size(PopupControl.Width, hei);

                PopupControl.Height = hei;
            }

            _popup = new Popup(PopupControl) { Height = PopupControl.Height };
            _popup.Closed += (s, args) =>
                                 {
                                     IsExtended = false;
                                     if (PopupClosed != null)
                                         PopupClosed(this, new EventArgs());
                                 };

            if (WillShowPopup != null)
                WillShowPopup(this, EventArgs.Empty);

            // Set before showing so a click during the popup cannot open another one. The Closed
            // handler resets it.
            IsExtended = true;
            _popup.Show(this);
        }

        /// <summary>
        /// Does nothing if no popup has been shown yet.
        /// </summary>
        public void ClosePopup()
        {
            if (_popup != null)
                _popup.Close();

        }
    }
}
