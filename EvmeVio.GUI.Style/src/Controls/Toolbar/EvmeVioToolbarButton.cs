using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DPIAwarenessTools;

namespace EvmeVio.GUI.Style.Controls.Toolbar
{
    /// <summary>
    /// Button of a toolbar, drawn by the toolbar renderer. Its normal, selected and hover images
    /// are loaded by ImageId, the same way as those of the radio button.
    /// </summary>
    public class EvmeVioToolbarButton : GlobalKeyEventListenerButton
    {
        private EvmeVioButtonStyle _buttonStyle;
        private bool _centerText;
        private string _imageId;
        private bool _isMouseOver;
        private bool _isSelected;
        private Image _overImage;
        private Image _selectedImage;
        private bool _suppressHotkeyDisplay;

        public EvmeVioToolbarButton()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Initialised from the screen DPI, as for the toolbar; used to scale the paint rectangle.
        /// </summary>
        public SizeF AutoScaleDimensions { get; set; } = DPIAwarenessTools.GetDPI();

        public virtual EvmeVioButtonStyle ButtonStyle
        {
            get { return _buttonStyle; }
            set
            {
                _buttonStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Centres text and image in the button; otherwise both sit on the left.
        /// </summary>
        public bool CenterText
        {
            get { return _centerText; }
            set
            {
                _centerText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Hides the shortcut that is otherwise appended to the text, e.g. "Save [F5]".
        /// </summary>
        public bool SuppressHotkeyDisplay
        {
            get { return _suppressHotkeyDisplay; }
            set
            {
                _suppressHotkeyDisplay = value;
                Invalidate();
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                Invalidate();
            }
        }

        public bool IsMouseOver
        {
            get { return _isMouseOver; }
            protected set
            {
                _isMouseOver = value;
                Invalidate();
            }
        }

        public Image SelectedImage
        {
            get { return _selectedImage; }
            set
            {
                _selectedImage = value;
                Invalidate();
            }
        }

        public Image OverImage
        {
            get { return _overImage; }
            set
            {
                _overImage = value;
                Invalidate();
            }
        }

        public string ImageId
        {
            get { return _imageId; }
            set
            {
                _imageId = value;
                SetStyledImage(_imageId);
            }
        }

        /// <summary>
        /// Loads "internal::&lt;id&gt;", "internal::&lt;id&gt;_white" for the selected button and
        /// "internal::&lt;id&gt;_&lt;product&gt;" for hover. A null or empty id leaves the images as
        /// they are, so an image set by the designer stays.
        /// </summary>
        private void SetStyledImage(string id)
        {
            if (string.IsNullOrEmpty(id))
                return;
            try
            {
                Image = EvmeVioRendererHelper.GetImage("internal::" + id);
                SelectedImage = EvmeVioRendererHelper.GetImage("internal::" + id + "_white");
                try
                {
                    OverImage = EvmeVioRendererHelper.GetImage("internal::" + id + "_" + (EvmeVioApplication.Instance == null ? "reha" : EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier));
                }
                catch
                {
                    OverImage = EvmeVioRendererHelper.GetImage("internal::" + id + "_reha");
                }
            }
            catch
            {
                // ignored
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            IsMouseOver = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            IsMouseOver = false;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Selected image wins over hover; both fall back to Image when null. A disabled button is
        /// covered with a 200-alpha white fill.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.Clear(EvmeVioStyle.Background);
            string text = SuppressHotkeyDisplay || GlobalShortCut == Keys.None ? Text : string.Format("{0} [{1}]", Text, GlobalShortCut);
            Image image = IsSelected ? SelectedImage ?? Image : (IsMouseOver ? OverImage ?? Image : Image);
            EvmeVioRenderer.ToolbarRenderer.RenderToolBarButton(g,
                this.AutoScaleRectangle(new Rectangle(0, 0, Width, Height), AutoScaleDimensions),
                text, IsMouseOver, IsSelected, image, FindForm(), ButtonStyle,
                CenterText ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft, Font.Size);
            if (!Enabled)
            {
                using (var brush = new SolidBrush(Color.FromArgb(200, Color.White)))
                {
                    g.FillRectangle(brush, new Rectangle(0, 0, Width, Height));
                }
            }
        }
    }
}
