/*
 * Shows a live camera preview and gathers cropped face images for a dialog. On load it lists the
 * video input devices, and choosing one in the combo box opens a Capture for it. Each
 * Application.Idle tick grabs a frame, runs FaceDetection on it and shows it; once the Aufnahme
 * button has started collection, each found face also goes to ExtractFace, which appends to
 * _images. After more than 15 images the parent form closes with DialogResult.OK, and the caller
 * reads Images. The idle handler, the combo handler and Dispose share the camera object under a
 * static lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DShowNET;
using Emgu.CV;
using Emgu.CV.Structure;
using log4net;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;

namespace EvmeVio.Application.Interfaces.FaceDetect
{
    public partial class CaptureFrame : System.Windows.Forms.UserControl, IDialogContainer
    {
        #region Private fields
        /// <summary>
        /// Current camera. It stays null until a device is selected, so frame ticks do nothing
        /// while no camera exists.
        /// </summary>
        private Capture _cap;
        /// <summary>
        /// Collected face bitmaps. They are not disposed here, so whoever reads Images after the
        /// dialog closes can still use them after this control is disposed.
        /// </summary>
        private readonly IList<System.Drawing.Image> _images = new List<System.Drawing.Image>();
        /// <summary>
        /// Static, so one lock is shared by every CaptureFrame instance.
        /// </summary>
        private static readonly object Lock = new object();
        /// <summary>
        /// Set by the capture button. Once it is true, frames feed face crops into _images until
        /// the limit is reached.
        /// </summary>
        private bool _collectImages = false;
        #endregion

        public FaceDetection FaceDetection { get; set; }
        public IEnumerable<System.Drawing.Image> Images
        {
            get { return _images; }
        }

        #region Construction 

        public CaptureFrame()
        {
            InitializeComponent();
            _progress.ForeColor = EvmeVioStyle.MainProductColor;
        }

        #endregion
        #region Call back

        public List<ButtonDeclaration> GetButtons()
        {
            return new List<ButtonDeclaration>
            {
                new ButtonDeclaration.Builder()
                    .DialogResult(DialogResult.Cancel)
                    .Icon(ButtonDeclaration.IconType.Cancel)
                    .ButtonStyle(EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.CancelButton)
                    .Index(1)
                    .IsDefault(false)
                    .Text("Abbrechen")
                    .Build(),

                new ButtonDeclaration.Builder()
                    .Click(CollectImages)
                    .CloseOnClock(false)
                    .Icon(ButtonDeclaration.IconType.Ok)
                    .Index(2)
                    .IsDefault(true)
                    .Text("Aufnahme")
                    .Build()

            };
        }

        public void Initialize(IWizzardDialog wizzard)
        {

        }
        #endregion

        /// <summary>
        /// Cameras are enumerated before the idle hook is attached, and selecting index 0 there
        /// already opens the first device.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SearchForCameras();

            System.Windows.Forms.Application.Idle += DoCaptureFrame;
            base.OnLoad(e);
        }

        private void SearchForCameras()
        {
            ArrayList devices;
            if (!DShowNET.Device.DsDev.GetDevicesOfCat(FilterCategory.VideoInputDevice, out devices))
            {
                return;
            }

            _comboCamera.Items.Clear();
            // Combo positions follow device enumeration order, because the selected index is
            // passed straight to the Capture constructor.
            devices.ToArray().Cast<DShowNET.Device.DsDevice>().ToList()
                .ForEach(device => _comboCamera.Items.Add(device.Name));

            if (_comboCamera.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which creates the Capture for
                // device 0. The list stays enabled only when there is more than one camera to
                // choose from.
                _comboCamera.SelectedIndex = 0;
                _comboCamera.Enabled = _comboCamera.Items.Count > 1;
            }
            else
            {
                _comboCamera.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Idle is unhooked first so that no further frame tick touches the capture after it is
            // disposed.
            System.Windows.Forms.Application.Idle -= DoCaptureFrame;
            lock (Lock)
            {
                if (_cap != null) _cap.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void DoCaptureFrame(object sender, EventArgs eventArgs)
        {
            // Each extracted face adds two images, so eight faces give 16 images, which passes the
            // limit of 15. The next tick then closes the parent form with OK. Without a parent
            // form the tick just returns without capturing.
            if (_collectImages && _images.Count > 15)
            {
                if (ParentForm != null)
                {
                    _collectImages = false;

                    ParentForm.DialogResult = DialogResult.OK;
                    ParentForm.Close();
                }

                return;
            }

            lock (Lock)
            {
                if (_cap == null) return;
                using (var img = _cap.QueryFrame())
                {
                    if (img != null && FaceDetection != null)
                    {
                        var results = FaceDetection.GetFaces(img);

                        foreach (var face in results)
                        {
                            if (_collectImages)
                            {
                                try
                                {
                                    // Each face is cut from its own clone of the frame. Exceptions
                                    // are logged and the loop goes on with the next face, pausing
                                    // 200 ms on the UI thread after each extraction.
                                    using (var faceImage = img.Clone())
                                    {
                                        FaceDetection.ExtractFace(face, faceImage, _images);
                                        Thread.Sleep(200);
                                    }
                                }
                                catch (Exception e)
                                {
                                    LogManager.GetLogger(typeof(CaptureFrame)).Error(e);
                                }
                            }
                        }

                        if (results.Length > 0) //we only display dection stats if a face is found
                        {
                            // Draws a 10-pixel border 5 pixels inside the frame edges to show that
                            // a face was found. For a 640x480 frame the rectangle is 630x470 at
                            // (5,5). It is drawn after extraction, so the crops never contain it.
                            img.Draw(new Rectangle(5, 5, img.Width - 10, img.Height - 10), new Bgr(EvmeVioStyle.Green), 10);
                        }

                        var oldImage = _captureImage != null ? _captureImage.Image : null;

                        // The new bitmap is assigned before the old one is disposed, so the
                        // picture box never holds a disposed image.
                        _captureImage.Image = img.ToBitmap();

                        if (oldImage != null)
                        {
                            oldImage.Dispose();
                        }
                    }

                    // Forces a garbage collection after every tick, including ticks without a face
                    // or without a detector.
                    GC.Collect();
                }
            }
        }

        private void _comboCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            lock (Lock)
            {
                if (_cap != null) _cap.Dispose();
                // The previous capture is released before the newly selected device is opened.
                // Both steps run under the shared lock, so a frame tick never uses a disposed
                // capture.
                _cap = new Capture(_comboCamera.SelectedIndex);
            }
        }


        private void CollectImages()
        {
            // Repeated clicks are ignored. The progress bar takes the place of the camera list,
            // since both sit at the top, so the device can't be changed while collecting.
            if (_collectImages)
            {
                return;
            }

            _progress.Visible = true;
            _comboCamera.Visible = false;
            _collectImages = true;
        }
    }
}
