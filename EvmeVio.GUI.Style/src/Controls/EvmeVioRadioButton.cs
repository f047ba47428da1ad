/*
 * Draws a radio button in one of three looks chosen by RadioButtonStyle: a toolbar button with an
 * image, or a tab drawn with or without tab styling. Its images come from ImageId or ButtonStyle.
 * Both look up a base image, a "_white" variant used when checked, and a hover variant keyed by
 * the current license's product identifier. Mouse enter and leave switch CurrentState between
 * Pushed and Normal, and painting reads that state to pick the pressed look and the hover image.
 * Shortcut handling comes from the base class, and the bracketed shortcut is added to the label
 * when one is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Style.Controls
{
    public class EvmeVioRadioButton : GlobalEventListenerRadioButton
    {
        private IContainer components;

        private EvmeVioButtonStyle _buttonStyle;
        private Image _checkedImage;
        private string _imageId;
        private Image _overImage;
        private ToolTip _tooltip;

        /// <summary>
        /// Appearance.Button and user painting make OnPaint draw the whole control. ResizeRedraw
        /// repaints it on every size change.
        /// </summary>
        public EvmeVioRadioButton()
        {
            InitializeComponent();
            Appearance = Appearance.Button;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// This overload adds the control to the given container first, then applies the same setup
        /// as the parameterless constructor.
        /// </summary>
        public EvmeVioRadioButton(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            Appearance = Appearance.Button;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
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

        public Image CheckedImage
        {
            get { return _checkedImage; }
            set {
                _checkedImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Pushed while the mouse is over the control and Normal after it leaves. OnPaint uses it
        /// for the pressed flag and for choosing OverImage.
        /// </summary>
        protected ButtonState CurrentState { get; set; }

        public EvmeVioRadioButtonStyle RadioButtonStyle { get; set; }

        /// <summary>
        /// Setting the style reloads all three images from the current ImageId. A null id
        /// concatenates as empty, so the lookups become "internal::" plus only the suffixes.
        /// </summary>
        public virtual EvmeVioButtonStyle ButtonStyle
        {
            get { return _buttonStyle; }
            set {
                _buttonStyle = value;
                SetStyledImage(_imageId);
                Invalidate();
            }
        }

        public bool AlwaysShowChecked { get; set; }

        public bool ShowText { get; set; }

        public string ImageId {
            get { return _imageId; }

            set
            {
                _imageId = value;
                // A null id is passed on as empty. The CheckedImage and OverImage setters each
                // invalidate the control as they are assigned.
                SetStyledImage(_imageId ?? string.Empty);
            }
        }


        /// <summary>
        /// Each previous image is disposed before it is replaced. For an id "save", the lookups are
        /// "internal::save", "internal::save_white", and "internal::save_" plus the license product
        /// identifier. The last one becomes "internal::save_reha" when there is no application
        /// instance or the license lookup throws. An exception in the base or checked lookup is
        /// swallowed and skips the steps after it.
        /// </summary>
        private void SetStyledImage(string id)
        {
            try
            {
                Image?.Dispose();
                Image = EvmeVioRendererHelper.GetImage("internal::" + id);
                CheckedImage?.Dispose();
                CheckedImage = EvmeVioRendererHelper.GetImage("internal::" + id + "_white");
                try
                {
                    OverImage?.Dispose();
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

        protected override void OnMouseEnter(System.EventArgs eventargs)
        {
            CurrentState = ButtonState.Pushed;
            base.OnMouseEnter(eventargs);
        }

        protected override void OnMouseLeave(System.EventArgs eventargs)
        {
            CurrentState = ButtonState.Normal;
            base.OnMouseLeave(eventargs);
        }

        /// <summary>
        /// This hides Control.Dispose(), so the images are disposed here only when Dispose is
        /// called through a EvmeVioRadioButton reference.
        /// </summary>
        public new void Dispose()
        {
            Image?.Dispose();
            OverImage?.Dispose();
            CheckedImage?.Dispose();

            base.Dispose();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            try
            {

            
                Graphics g = pevent.Graphics;
                // Clearing to the style background first means no earlier frame shows through the
                // styles that draw less than the full area.
                g.Clear(EvmeVioStyle.Background);
                switch (RadioButtonStyle)
                {
                    case EvmeVioRadioButtonStyle.Toolbar:
                        // Text appears only when ShowText is set, with any shortcut in brackets,
                        // for example "Save [F5]". When checked or AlwaysShowChecked is set,
                        // CheckedImage is used, falling back to Image. Otherwise hover uses
                        // OverImage (falling back to Image) and the normal state uses Image.
                        EvmeVioRenderer.ToolbarRenderer.RenderToolBarButton(g,
                            new Rectangle(0, 0, Width, Height),
                            ShowText ? (GlobalShortCut == Keys.None ? Text : string.Format("{0} [{1}]", Text, GlobalShortCut)) : null,
                            CurrentState == ButtonState.Pushed,
                            AlwaysShowChecked || Checked,
                            AlwaysShowChecked || Checked
                                ? CheckedImage ?? Image
                                : (CurrentState == ButtonState.Pushed ? OverImage ?? Image : Image),
                                FindForm(), ButtonStyle, ContentAlignment.MiddleLeft, 9.25f);
                        // A disabled toolbar button is greyed out by a white overlay with alpha
                        // 200 of 255, drawn over everything already painted.
                        if (!Enabled)
                        {
                            using (var brush = new SolidBrush(Color.FromArgb(200, Color.White)))
                            {
                                g.FillRectangle(brush, new Rectangle(0, 0, Width, Height));
                            }
                        }
                        break;
                    // The tab and button styles both call RenderTab and differ only in its last
                    // argument. Both always include the shortcut in the label, ignore ShowText,
                    // and draw within the clip rectangle rather than the full bounds.
                    case EvmeVioRadioButtonStyle.TabPage:
                        EvmeVioRenderer.TabRenderer.RenderTab(g, pevent.ClipRectangle, 
                            GlobalShortCut == Keys.None ? Text : string.Format("{0} [{1}]", Text, GlobalShortCut) , Checked, Enabled, true);
                        break;
                    case EvmeVioRadioButtonStyle.Button:
                        EvmeVioRenderer.TabRenderer.RenderTab(g, pevent.ClipRectangle, GlobalShortCut == Keys.None ? Text : string.Format("{0} [{1}]", Text, GlobalShortCut), Checked, Enabled, false);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The container disposed here owns the tooltip created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _tooltip = new ToolTip(components);
            SuspendLayout();
            ResumeLayout(false);
        }
    }
}
