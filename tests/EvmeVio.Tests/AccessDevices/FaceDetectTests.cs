using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvmeVio.Application.Interfaces.FaceDetect;
using Xunit;

namespace EvmeVio.Tests.AccessDevices
{
    // The face detection interface's capture frame (EvmeVio.Application.Interfaces.FaceDetect) with the stand-in camera (stubs/DShowNET,
    // stubs/Emgu.CV: it draws a face-like oval that moves a little from frame to frame), run under
    // Xvfb.
    public class FaceDetectTests
    {
        [Fact]
        public void CaptureFrameShowsTheCameraAndRecordsFacesTheSelectorPicksFrom()
        {
            using (var form = new Form { Size = new Size(800, 600) })
            {
                var capture = new CaptureFrame { FaceDetection = new FaceDetection(), Dock = DockStyle.Fill };
                form.Controls.Add(capture);
                var picture = AccessDeviceTests.Field<PictureBox>(capture, "_captureImage");
                Image shown = null;
                var watch = Stopwatch.StartNew();
                // Frames come while the message loop is idle; once the picture shows, the record
                // button is pressed: faces are collected until sixteen pictures close the frame with OK.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    if (shown == null && picture.Image != null)
                    {
                        shown = picture.Image;
                        typeof(CaptureFrame).GetMethod("CollectImages", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(capture, null);
                    }
                    if (watch.ElapsedMilliseconds > 30000)
                        form.Close();
                };
                timer.Start();
                System.Windows.Forms.Application.Run(form);
                timer.Dispose();

                Assert.NotNull(shown);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                var faces = capture.Images.ToArray();
                Assert.True(faces.Length >= 16);

                using (var selector = new ImageSelector { Images = faces.Take(3).ToArray() })
                {
                    Assert.Same(faces[0], selector.SelectedImage);
                    var third = selector.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<ImageSelectorItem>().ElementAt(2);
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(third, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
                    Assert.Same(faces[2], selector.SelectedImage);

                    // Other faces given to the same selector replace the ones shown.
                    selector.Images = faces.Skip(3).Take(2).ToArray();
                    Assert.Equal(2, selector.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<ImageSelectorItem>().Count());
                    Assert.Same(faces[3], selector.SelectedImage);
                }
                capture.Dispose();
            }
        }
    }
}
