/*
 * Shows a set of images as a flow of ImageSelectorItem tiles, with the first tile selected at the
 * start. Selecting another tile clears the previous one, and SelectedImage reads back the image of
 * the chosen tile. Setting Images rebuilds all tiles. Disposing the selector disposes the tiles
 * and, through them, their images.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.Application.Interfaces.FaceDetect
{
    public partial class ImageSelector : UserControl
    {
        private Image[] _images;

        public ImageSelector()
        {
            InitializeComponent();
        }

        #region Properties

        public Image[] Images
        {
            get { return _images; }
            set
            {
                // A null list is treated as empty, which just clears the panel.
                _images = value ?? new Image[0];
                InitalizeControls();
            }
        }

        public Image SelectedImage
        {
            get
            {
                // Returns null when the panel has no tiles.
                var selectedItem = _ImagePanel.Controls.Cast<ImageSelectorItem>().FirstOrDefault(i => i.Selected);
                return selectedItem == null ? null : selectedItem.Image;
            }
        }

        #endregion

        private void InitalizeControls()
        {
            // Disposing a child removes it from the collection, so the loop runs from the end.
            for (int i = _ImagePanel.Controls.Count - 1; i >= 0; i--)
            {
                _ImagePanel.Controls[i].Dispose();
            }

            foreach (var image in Images)
            {
                CreateImageItem(image);
            }
        }

        private void CreateImageItem(Image image)
        {
            var imageItem = new ImageSelectorItem
                                {
                                    Image = image,
                                    Width = 200,
                                    Height = 200,
                                    Margin = new Padding(20, 10, 20, 10)

                                };

            // The panel is empty only for the first image after a rebuild, so that tile starts
            // selected. This happens before the handler is attached, so no other tile is touched.
            if (_ImagePanel.Controls.Count == 0)
            {
                imageItem.Selected = true;
            }

            imageItem.SelectionChanged += ItemOnSelectionChanged;
            _ImagePanel.Controls.Add(imageItem);
        }

        /// <summary>
        /// When one tile becomes selected, all others are cleared. Their own SelectionChanged calls
        /// also land here but return early, because those tiles are unselected.
        /// </summary>
        private void ItemOnSelectionChanged(object sender, EventArgs eventArgs)
        {
            // if item is unselected, nothing to do
            if (!((ImageSelectorItem)sender).Selected)
            {
                return;
            }

            // uncheck other items
            foreach (ImageSelectorItem i in _ImagePanel.Controls)
            {
                if (i != sender)
                {
                    i.Selected = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
