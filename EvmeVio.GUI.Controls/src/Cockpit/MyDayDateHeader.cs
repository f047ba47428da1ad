/*
 * Paints a toolbar-style header with the weekday and the day with abbreviated month of a stored
 * date, plus a calendar-link icon on the right. While the link is enabled, the pointer entering
 * the control makes it hot: text switches to the product colour, the icon to a product-specific
 * variant and the cursor to a hand. A click while hot opens the "organization" main menu entry.
 * RefreshDate replaces the date and repaints.
 */
using EvmeVio.Application;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Cockpit
{
    public class MyDayDateHeader : Control
    {
        /// <summary>
        /// True while the pointer is over the control with the link enabled; it picks the text
        /// colour and icon and gates the click.
        /// </summary>
        private bool _mouseIconOver = false;
        private DateTime _currentDate;
        private System.ComponentModel.IContainer components;

        public bool CalendarLinkEnabled { get; set; } = true;

        public MyDayDateHeader() {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            _currentDate = DateTime.Now;
        }

        protected override void OnMouseEnter(EventArgs e) {
            // With the link disabled, enter and leave return before the base handlers, so
            // MouseEnter and MouseLeave are not raised and the hot state is left unchanged.
            if (!CalendarLinkEnabled) {
                return;
            }
            _mouseIconOver = true;
            this.Cursor = Cursors.Hand;
            Cursor.Current = Cursors.Hand;
            base.OnMouseEnter(e);
            this.Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e) {
            if (!CalendarLinkEnabled) {
                return;
            }
            _mouseIconOver = false;
            this.Cursor = Cursors.Default;
            Cursor.Current = Cursors.Default;
            base.OnMouseLeave(e);
            this.Invalidate();
        }
        protected override void OnMouseClick(MouseEventArgs e) {
            if (_mouseIconOver && CalendarLinkEnabled) {
                // Navigation happens only when both flags hold, so clicks with the link disabled
                // just reach the base handler.
                EvmeVioUI.Instance.GoToMainMenu("organization", null);
            }
            base.OnMouseClick(e);
        }

        protected override void OnPaint(PaintEventArgs pe) {
            Graphics grfx = pe.Graphics;
            grfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            EvmeVioRenderer.ToolbarRenderer.RenderToolbar(grfx, new Rectangle(0, 0, Width, Height), true, true);

            DateTime date = _currentDate.Date;

            using (SolidBrush txtBrush = new SolidBrush(_mouseIconOver ? EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100) : EvmeVioStyle.Gray_90)) {
                using (Font txtFontBig = new Font(EvmeVioStyle.DefaultText.FontFamily, 14, FontStyle.Bold)) {
                    using (Font txtFontSmall = new Font(EvmeVioStyle.DefaultText.FontFamily, 8, FontStyle.Regular)) {
                        // The weekday is drawn small at (10, 18), then the day with a dot and the
                        // upper-cased abbreviated month large and bold at (10, 30), e.g. "05. MAR"
                        // in an English culture.
                        grfx.DrawString(date.ToString("dddd", LocalizationProperties.CurrentCulture), txtFontSmall, txtBrush, 10, 18);
                        grfx.DrawString(date.ToString("dd.") + " " + date.ToString("MMM", LocalizationProperties.CurrentCulture).ToUpper(), txtFontBig, txtBrush, 10, 30);
                    }
                }
            }

            if (CalendarLinkEnabled) {
                // The hot icon name adds an underscore and the licence's product identifier to the
                // base name; the icon is drawn only when the lookup returns an image, 50 pixels in
                // from the right edge.
                Image expandImage = GUITools.GetImage("internal::icon_calendarlink" + (_mouseIconOver ? "_" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier : string.Empty), false);
                if (expandImage != null) {
                    grfx.DrawImage(expandImage, Width - 50, 20);
                }
            }
        }

        internal void RefreshDate(DateTime newDate) {
            // Any new value is stored and a repaint requested, with no day or hour comparison.
            _currentDate = newDate;
            this.Invalidate();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
