/*
 * Draws one list-box row for a provider and handles the mouse on it. The row shows the provider's
 * Id and Description as text, a send checkbox and a receive checkbox, and a logo looked up in the
 * resources by Id. The constructor copies the Send and Receive flags from the given configuration,
 * or from a fresh one built from the provider when none is passed. `Move`, `Click` and
 * `DrawContent` all place both checkboxes as 16×16 squares centred vertically in the row, at
 * `Width - 105` for send and `Width - 40` for receive. `Config` writes the current checkbox states
 * back into the configuration object before returning it.
 */
namespace EvmeVio.GUI.Controls.Configuration.Thedex
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    using Application.Interfaces.Thedex;
    using Properties;
    using Style;
    using Style.Controls.ListBox;
    using System.Drawing;
    using System.Windows.Forms;

    public class ThedexProviderListItem : EvmeVioListItem
    {
        private readonly EvmeVioListBox _box;
        private readonly EvmeVio.Application.Interfaces.Thedex.ThedexProviderConfiguration _config;
        private readonly ThedexInterface.ThedexProvider _provider;
        /// <summary>
        /// The `true` initializers on these two flags are always replaced by the constructor with
        /// the configuration's Send and Receive values.
        /// </summary>
        private bool _checkStateReceive = true;

        private bool _checkStateSend = true;

        public ThedexProviderListItem(ThedexInterface.ThedexProvider provider, EvmeVio.Application.Interfaces.Thedex.ThedexProviderConfiguration config, EvmeVioListBox box)
        {
            _box = box;
            _provider = provider;
            _config = config;
            if (_config == null)
            {
                // With no stored configuration, a new one gets the provider's Id and Verification,
                // so `Config` still returns a usable object for this provider.
                _config = new EvmeVio.Application.Interfaces.Thedex.ThedexProviderConfiguration { Id = _provider.Id, Verification = _provider.Verification };
            }
            _checkStateReceive = _config.Receive;
            _checkStateSend = _config.Send;
        }

        public ThedexInterface.ThedexProvider Provider
        {
            get { return _provider; }
        }

        public bool CheckStateSend
        {
            get { return _checkStateSend; }
            set
            {
                _checkStateSend = value;
                // Invalidating the owning box repaints the checkbox in its new state.
                _box.Invalidate();
            }
        }

        public bool CheckStateReceive
        {
            get { return _checkStateReceive; }
            set
            {
                _checkStateReceive = value;
                _box.Invalidate();
            }
        }

        public EvmeVio.Application.Interfaces.Thedex.ThedexProviderConfiguration Config
        {
            get
            {
                // The getter updates and returns the same configuration instance each time, so the
                // caller sees the checkbox states at the moment of the call.
                _config.Send = _checkStateSend;
                _config.Receive = _checkStateReceive;
                return _config;
            }
        }

        public void Move(Rectangle rect, Point p)
        {
            // The hit tests use strict inequalities, so the edge pixels of each square don't
            // count. For example, with X=0, Width=300 and Height=44, the send box is hit for x
            // between 195 and 211 and y between 14 and 30, both bounds exclusive.
            if ((p.X > (rect.X + rect.Width - 105))
                && (p.X < ((rect.X + rect.Width - 105) + 16))
                && (p.Y > ((rect.Y + (rect.Height / 2)) - 8))
                && (p.Y < ((rect.Y + (rect.Height / 2)) + 8)))
            {
                _box.Cursor = Cursors.Hand;
            }
            else if ((p.X > (rect.X + rect.Width - 40))
                && (p.X < ((rect.X + rect.Width - 40) + 16))
                && (p.Y > ((rect.Y + (rect.Height / 2)) - 8))
                && (p.Y < ((rect.Y + (rect.Height / 2)) + 8)))
            {
                _box.Cursor = Cursors.Hand;
            }
            else
            {
                _box.Cursor = Cursors.Default;
            }
        }

        public void Click(Rectangle rect, Point p)
        {
            if ((p.X > (rect.X + rect.Width - 105))
                && (p.X < ((rect.X + rect.Width - 105) + 16))
                && (p.Y > ((rect.Y + (rect.Height / 2)) - 8))
                && (p.Y < ((rect.Y + (rect.Height / 2)) + 8)))
            {
                CheckStateSend = !CheckStateSend;
            }
            // The two squares are 65 pixels apart and never overlap, so one click toggles at most
            // one of them.
            if ((p.X > (rect.X + rect.Width - 40))
                && (p.X < ((rect.X + rect.Width - 40) + 16))
                && (p.Y > ((rect.Y + (rect.Height / 2)) - 8))
                && (p.Y < ((rect.Y + (rect.Height / 2)) + 8)))
            {
                CheckStateReceive = !CheckStateReceive;
            }
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            // The Id is drawn just above the row's vertical centre and the Description just below
            // it, both 95 pixels from the left edge so they clear the logo.
            g.DrawString(_provider.Id, box.Font, new SolidBrush(GUITools.GetColor(EvmeVioColors.DefaultText)),
                clip.X + 95, clip.Y + (clip.Height / 2) - box.Font.Height - 1);
            g.DrawString(_provider.Description, box.Font, new SolidBrush(GUITools.GetColor(EvmeVioColors.LightText)),
                clip.X + 95, clip.Y + (clip.Height / 2) + 1);

            ControlPaint.DrawCheckBox(g, clip.X + clip.Width - 105, clip.Y + (clip.Height / 2) - 8, 16, 16,
                ButtonState.Flat | (_checkStateSend == true ? ButtonState.Checked : ButtonState.Normal));

            ControlPaint.DrawCheckBox(g, clip.X + clip.Width - 40, clip.Y + (clip.Height / 2) - 8, 16, 16,
                ButtonState.Flat | (_checkStateReceive == true ? ButtonState.Checked : ButtonState.Normal));

            // When no resource has this Id, `GetObject` returns null and the row has no logo.
            var image = Resources.ResourceManager.GetObject(_provider.Id) as Image;
            if (image != null)
            {
                // The whole source image is scaled into a fixed 75×40 area at (5,2).
                g.DrawImage(image, new Rectangle(5, 2, 75, 40), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            }
        }
    }
}
