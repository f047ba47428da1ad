using System;
using System.Drawing;
using System.Windows.Forms;
using Emgu.CV;

namespace EvmeVio.GUI.Controls.Customer
{
    /// <summary>
    /// Snapshot dialog of the customer form: shows the picture of the first camera and, on "take
    /// photo", keeps the current picture in Photo and closes with OK.
    /// </summary>
    public class ImageGrabber : Form
    {
        private readonly PictureBox _preview;
        private readonly Timer _timer;
        private Capture _capture;

        public ImageGrabber()
        {
            Text = EvmeVio.Localization.Application.CustomerData_GrabImage;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(660, 540);

            _preview = new PictureBox { Location = new Point(10, 10), Size = new Size(640, 480), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            var buttonTake = new Button { Text = EvmeVio.Localization.Common.Ok, Location = new Point(480, 500), Size = new Size(80, 30) };
            var buttonCancel = new Button { Text = EvmeVio.Localization.Common.Cancel, Location = new Point(570, 500), Size = new Size(80, 30), DialogResult = DialogResult.Cancel };
            buttonTake.Click += (sender, args) =>
            {
                if (Photo == null)
                    return;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(_preview);
            Controls.Add(buttonTake);
            Controls.Add(buttonCancel);
            CancelButton = buttonCancel;

            _timer = new Timer { Interval = 100 };
            _timer.Tick += (sender, args) => GrabFrame();
        }

        /// <summary>
        /// The picture taken; null until one was grabbed.
        /// </summary>
        public Image Photo { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                _capture = new Capture(0);
                GrabFrame();
                _timer.Start();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(typeof(ImageGrabber)).Error("no camera", ex);
            }
        }

        private void GrabFrame()
        {
            using (var frame = _capture?.QueryFrame())
            {
                if (frame == null)
                    return;
                var old = Photo;
                Photo = frame.ToBitmap();
                _preview.Image = Photo;
                old?.Dispose();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _timer.Stop();
            _capture?.Dispose();
            _capture = null;
            base.OnFormClosed(e);
        }
    }
}
