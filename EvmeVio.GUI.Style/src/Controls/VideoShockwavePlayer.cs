/*
 * Hosts a Shockwave Flash ActiveX control that fills the user control and loads YouTube videos by
 * their id.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls
{
    /// <summary>
    /// Video-Player, in dem mit Hilfe des Shockwave-Flash-Controls ggf. YouTube-Videos eingebunden werden können
    /// </summary>
    public class VideoShockwavePlayer : UserControl
    {
        public VideoShockwavePlayer()
        {
            InitializeComponent();
        }

        public void PlayYoutubeVideo(string id)
        {
            // The playlist holds only the same id, so together with loop=1 the single video
            // repeats; controls=0 hides the player controls.
            _shockwave.FlashVars = "controls=0&autoplay=1&loop=1&playlist=" + id;
            _shockwave.Movie = "https://www.youtube.com/v/" + id;
        }

        /// <summary>
        /// After this call the Flash control is gone, so PlayYoutubeVideo must not be called again
        /// on this instance.
        /// </summary>
        public void DisposeYoutubeVideo()
        {
            this.Controls.Remove(_shockwave);
            _shockwave.Dispose();
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private AxShockwaveFlashObjects.AxShockwaveFlash _shockwave;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoShockwavePlayer));
            this._shockwave = new AxShockwaveFlashObjects.AxShockwaveFlash();
            ((System.ComponentModel.ISupportInitialize)(this._shockwave)).BeginInit();
            this.SuspendLayout();
            // 
            // _shockwave
            // 
            this._shockwave.Dock = DockStyle.Fill;
            this._shockwave.Enabled = true;
            this._shockwave.Location = new Point(0, 0);
            this._shockwave.Name = "_shockwave";
            this._shockwave.OcxState = ((AxHost.State)(resources.GetObject("_shockwave.OcxState")));
            this._shockwave.Size = new Size(598, 335);
            this._shockwave.TabIndex = 0;
            // 
            // VideoShockwavePlayer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this._shockwave);
            this.Name = "VideoShockwavePlayer";
            this.Size = new Size(598, 335);
            ((System.ComponentModel.ISupportInitialize)(this._shockwave)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
