/*
 * Exposes face detection as an application module, which is active only when DsUtils reports a
 * suitable DirectX version. Once active, it is published to the module broker under
 * "facedetection". It offers two ways to get a face image: cropping faces out of a given bitmap,
 * or capturing them live through a CaptureFrame dialog. Both paths can end in an ImageSelector
 * dialog, and the chosen image is copied before the selector is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DShowNET;
using log4net;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.FaceDetect
{
    public class FaceDetectInterface : BaseEvmeVioInterface, IFaceDetect
    {
        #region Private fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(FaceDetectInterface));

        /// <summary>
        /// Decided in StartUpService, and stays false when the DirectX check fails.
        /// </summary>
        private bool _isActive = false;

        #endregion

        #region Properties

        public override bool IsActive
        {
            get { return _isActive; }
        }

        #endregion

        #region BaseEvmeVio implementation

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
        }

        protected override void StartUpService()
        {
            if (DsUtils.IsCorrectDirectXVersion())
            {
                _isActive = true;
                return;
            }

            _isActive = false;
            Logger.Warn("Direct X not found or wrong version");
        }

        /// <summary>
        /// Returns null while inactive, so consumers of the broker service get no detector in that
        /// state.
        /// </summary>
        private IFaceDetect GetFaceDetect()
        {
            return IsActive ? this : null;
        }

        protected override void ProcessUserConfiguration(string userConfig)
        {
        }

        public override void RegisterWatchers(IModuleBroker broker)
        {
            base.RegisterWatchers(broker);
            // A factory is registered rather than the instance, so IsActive is checked each time a
            // consumer asks for the service.
            broker.AddModuleService("facedetection", new Func<IFaceDetect>(GetFaceDetect));
        }

        protected override void ShutDownService()
        {
        }

        protected override void CleanUp()
        {
        }

        #endregion

        #region IFaceDetect implementation

        /// <summary>
        /// Extracts faces from the current image. 
        /// If faces are found, the image selector will be presented.
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public System.Drawing.Image FaceImageFromBitmap(System.Drawing.Bitmap original)
        {
            try
            {
                // add original
                var faces = new List<System.Drawing.Image> { original };

                // The original bitmap is the first entry. The selector therefore offers the
                // uncropped picture next to two images per found face, a color crop and a
                // contrast-stretched one.
                var emguImg = new Emgu.CV.Image<Emgu.CV.Structure.Bgr, byte>(original);
                var detect = new FaceDetection();

                var detectedFaces = new FaceDetection().GetFaces(emguImg);
                // When no face is found, the original instance itself is returned without a
                // dialog.
                if (detectedFaces.Length == 0)
                {
                    return faces[0];
                }

                foreach (var face in detectedFaces)
                {
                    // Each face is cut from its own clone of the converted image.
                    using (var frame = emguImg.Clone())
                    {
                        detect.ExtractFace(face, frame, faces);
                    }
                }

                var selector = new ImageSelector { Images = faces.ToArray(), Dock = DockStyle.Fill };

                if (EvmeVioUI.Instance.ShowDialog(selector, EvmeVio.Localization.Application.FaceDetectInterface_SelectImage, 1024, 768, true, true) ==
                    DialogResult.OK)
                {
                    // The selection is copied before the selector is disposed, because disposing
                    // the selector disposes its tiles, and each tile disposes its image.
                    var selectedImage = ImageTools.CopyImage(selector.SelectedImage);
                    selector.Dispose();
                    return selectedImage;
                }

                selector.Dispose();
            }
            catch (Exception)
            {
                // Any exception during detection, cropping or the dialog yields null, and so does
                // a dialog closed without OK.
                return null;
            }

            return null;
        }

        public System.Drawing.Image CaptureFaceImage()
        {
            // The capture dialog gets its own FaceDetection, which loads the cascade file when it
            // is constructed.
            var capture = new CaptureFrame
            {
                FaceDetection = new FaceDetection(),
                Dock = DockStyle.Fill

            };

            if (EvmeVioUI.Instance.ShowDialog(capture, EvmeVio.Localization.Application.FaceDetectInterface_CaptureImage, 1024, 768, true, true) == DialogResult.OK)
            {
                // Images is read before Dispose. CaptureFrame does not dispose the collected
                // bitmaps, so they stay valid for SelectFace.
                var faces = capture.Images;
                capture.Dispose();

                return SelectFace(faces);
            }
            capture.Dispose();

            return null;
        }

        private System.Drawing.Image SelectFace(IEnumerable<System.Drawing.Image> faces)
        {
            var faceArray = (faces as System.Drawing.Image[]) ?? faces.ToArray();
            var imageEnumeration = (faces as System.Drawing.Image[]) ?? faceArray.ToArray();
            // A single image is returned directly, without showing the selector.
            if (imageEnumeration.Count() == 1)
            {
                return imageEnumeration.First();
            }

            // Cancelling the selector returns null; on OK the chosen image is copied as in
            // FaceImageFromBitmap.
            var selector = new ImageSelector { Images = faceArray.ToArray(), Dock = DockStyle.Fill };

            if (EvmeVioUI.Instance.ShowDialog(selector, EvmeVio.Localization.Application.FaceDetectInterface_SelectImage, 1024, 768, true, true) == DialogResult.OK)
            {
                var selectedImage = ImageTools.CopyImage(selector.SelectedImage);
                selector.Dispose();
                return selectedImage;
            }

            selector.Dispose();
            return null;
        }

        #endregion
    }
}
