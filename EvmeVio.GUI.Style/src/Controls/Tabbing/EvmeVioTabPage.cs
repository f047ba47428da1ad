using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls.Tabbing
{
    /// <summary>
    /// Page of an <see cref="EvmeVioTabControl"/>; with an image its tab shows the image instead
    /// of the text.
    /// </summary>
    public class EvmeVioTabPage : TabPage
    {
        private string _imageId;

        public Image Image { get; set; }

        /// <summary>
        /// Loads the tab image "internal::&lt;id&gt;" from the style resources.
        /// </summary>
        public string ImageId
        {
            get { return _imageId; }
            set
            {
                _imageId = value;
                this.Image = EvmeVioRendererHelper.GetImage("internal::" + value);
                if (this.Parent != null)
                    this.Parent.Invalidate();
            }
        }
    }
}
