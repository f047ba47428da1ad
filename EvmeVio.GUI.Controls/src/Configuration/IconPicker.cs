/*
 * Fills a flow panel with one 50x50 button for each icon resource that has a matching "_40x40"
 * variant, showing the larger image on the button. Clicking a button raises IconSelected with the
 * resource key and clones of both images, then closes the hosting form. IconSelected needs a
 * subscriber before the click: with none, the click does nothing and the form stays open.
 * ImageSelectedEventArgs carries the key and the two images to the subscriber.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Configuration {
    /// <summary>
    /// UserControl zur Auswahl von Icons im IconConfigurationControl
    /// 
    /// <seealso cref="IconConfigurationControl"/>
    /// </summary>
    public partial class IconPicker : UserControl {
        /// <summary>
        /// Event to External Event of UserConfigurationControl
        /// </summary>
        public event EventHandler<ImageSelectedEventArgs> IconSelected;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public IconPicker() {
            this.InitializeComponent();
            this.SetIcons();
        }
        #endregion

        #region Private Access  
        private void SetIcons() {        
            ResourceSet resourceSet = ResourceIcons.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);//all icons of resource file as ResourceSet
            SortedDictionary<string, Button> iconButtons = new SortedDictionary<string, Button>();//automatically sorting iconButtons after key value of entry in ResourceSet
            foreach (System.Collections.DictionaryEntry dictionaryEntry in resourceSet) {
                // Large variants are not listed as icons of their own: a key "X" is kept and
                // looked up again as "X_40x40", while "X_40x40" itself is skipped here.
                if(((string)dictionaryEntry.Key).Contains("_40x40"))
                    continue;
                Bitmap icon = (Bitmap)dictionaryEntry.Value;
                Bitmap bigIcon = (Bitmap)ResourceIcons.ResourceManager.GetObject((string)dictionaryEntry.Key + "_40x40");
                // An icon without a large variant gets no button.
                if(bigIcon == null) 
                    continue;

                Button iconButton = new Button {
                    Image = bigIcon,
                    ImageAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    BackColor = Color.Transparent,
                    Width = 50,
                    Height = 50,
                    Margin = new Padding(5),
                    Tag = icon.Clone()
                };
                iconButton.Click += new EventHandler((object s, EventArgs args) => {
                    if (this.IconSelected != null) {
                        // New clones are handed out on each click, so the receiver can keep or
                        // dispose them without touching the images held by this picker's buttons.
                        this.IconSelected(this, new ImageSelectedEventArgs((string)dictionaryEntry.Key, (Image)icon.Clone(), (Image)bigIcon.Clone()));
                        this.ParentForm?.Close();
                    }
                });
                iconButtons.Add((string)dictionaryEntry.Key, iconButton);
            }
            // Buttons appear in key order because the SortedDictionary enumerates its values
            // sorted by key.
            this._flowLayoutPanelIcons.Controls.AddRange(iconButtons.Values.ToArray());
        }
        #endregion
    }


    ///<exclude/>
    public class ImageSelectedEventArgs : EventArgs {
        public ImageSelectedEventArgs(string id, Image image, Image bigImage) {
            this.Id = id;
            this.Image = image;
            this.BigImage = bigImage;
        }

        public string Id {
            get; private set;
        }
        public Image Image {
            get; private set;
        }
        public Image BigImage {
            get; private set;
        }
    }
}
