using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Configuration {
    /// <summary>
    /// Diese Konfiguration repräsentiert ein Icon
    /// Wird die Konfiguration ausgewählt, so öffnet sich der IconPicker um ein anderes Icon auszuwählen.
    /// </summary>
    /// <code>
    /// IconConfigurationControl iconConfiguration = new IconConfigurationControl();
    /// iconConfiguration.SelectedIcon = IconConfigurationControl.Icons.IconAdmin;
    /// </code>
    public class IconConfigurationControl : ConfigurationItemControl {
        /// <summary>
        /// Resource key of the current icon; the SelectedIconKey setter keeps it non-null.
        /// </summary>
        private string _selectedIconKey;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _buttonIcon;

        /// <summary>
        /// Benutzer gibt ein anderes Icon frei.
        /// Ist der neue Wert in der Konifguration verfügbar
        /// </summary>
        public event EventHandler SelectedIconChanged = (object sender, EventArgs args) => { };

        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public IconConfigurationControl() {
            this.InitializeComponent();
        }
        #endregion

        #region Public Access
        /// <summary>
        /// Zugriff über Icon-Key (Liste in Icons)
        /// </summary>
        public string SelectedIconKey {
            get {
                return this._selectedIconKey;
            }
            // null is stored as an empty string, so the getter never returns null. A key without a
            // matching resource leaves the button without an image. Setting the key in code does
            // not raise SelectedIconChanged.
            set {
                this._selectedIconKey = value;
                if(value == null) {
                    this._selectedIconKey = string.Empty;
                }
                this._buttonIcon.Image = (Bitmap)ResourceIcons.ResourceManager.GetObject(this._selectedIconKey);
                this._buttonIcon.ImageAlign = ContentAlignment.MiddleCenter;
                this._buttonIcon.BackColor = Color.Transparent;
            }
        }
        #endregion

        #region UI Event Handler
        /// <summary>
        /// Zeigt den IconPicker Dialog an und wartet auf die Auswahl eines neuen Icons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonIconClick(object sender, EventArgs e) {
            // A new picker is created for every click.
            IconPicker iconPicker = new IconPicker();
            iconPicker.IconSelected += new EventHandler<ImageSelectedEventArgs>((object s, ImageSelectedEventArgs args) => {
                this._buttonIcon.Image = args.Image;
                // Setting the key reloads the image from the resources by Id, replacing the image
                // assigned just above.
                this.SelectedIconKey = args.Id;
                // Raised after the key is stored, so handlers read the new SelectedIconKey.
                this.SelectedIconChanged?.Invoke(this, new EventArgs());
            });
            EvmeVioUI.Instance.ShowDialog(iconPicker, "Icon auswählen", 550, 450, true, true);
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this._buttonIcon = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _buttonIcon
            // 
            this._buttonIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._buttonIcon.Location = new System.Drawing.Point(390, 10);
            this._buttonIcon.Name = "_buttonIcon";
            this._buttonIcon.Size = new System.Drawing.Size(50, 50);
            this._buttonIcon.TabIndex = 1;
            this._buttonIcon.UseVisualStyleBackColor = true;
            this._buttonIcon.Click += new System.EventHandler(this.ButtonIconClick);
            // 
            // IconConfigurationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonIcon);
            this.Name = "IconConfigurationControl";
            this.Controls.SetChildIndex(this._buttonIcon, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
