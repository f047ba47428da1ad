/*
 * One row of a training split: a set's name and icon, a text box for its percentage, and a "%"
 * label. SetConfig fills in the label, the icon and the colour that Value attaches to the parsed
 * number. Any edit of the text, and any SetValue call, raises ValueChanged so the owner can react,
 * while the label colour marks text that does not parse as a number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Params;

using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.GUI.Workout.Params
{
    public partial class TrainingsaufteilungItem : UserControl
    {
        #region Components

        private IContainer components = null;
        private Label _labelUnit;
        private OskTextBox _text;
        private Label _labelText;
        private ImageList _images;
        private Label _labelImage;

        private WorkoutSetConfiguration _config;
        /// <summary>
        /// Stays black until SetConfig receives a non-null configuration.
        /// </summary>
        private Color _color = Color.Black;

        #endregion

        #region Construction

        public TrainingsaufteilungItem()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }    

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingsaufteilungItem));
            this._labelUnit = new System.Windows.Forms.Label();
            this._text = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelText = new System.Windows.Forms.Label();
            this._images = new System.Windows.Forms.ImageList(this.components);
            this._labelImage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelUnit
            // 
            this._labelUnit.Location = new System.Drawing.Point(254, 5);
            this._labelUnit.Name = "_labelUnit";
            this._labelUnit.Size = new System.Drawing.Size(26, 25);
            this._labelUnit.TabIndex = 0;
            this._labelUnit.Text = "%";
            this._labelUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text
            // 
            this._text.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._text.Location = new System.Drawing.Point(176, 5);
            this._text.Name = "_text";
            this._text.Size = new System.Drawing.Size(74, 23);
            this._text.TabIndex = 1;
            this._text.TextChanged += new System.EventHandler(this._text_TextChanged);
            // 
            // labelText
            // 
            this._labelText.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._labelText.ImageIndex = 0;
            this._labelText.Location = new System.Drawing.Point(2, 1);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(123, 32);
            this._labelText.TabIndex = 2;
            this._labelText.Text = "Name";
            this._labelText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _images
            // 
            this._images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_images.ImageStream")));
            this._images.TransparentColor = System.Drawing.Color.Transparent;
            this._images.Images.SetKeyName(0, "Ausdauer_S2.png");
            this._images.Images.SetKeyName(1, "Dehnung_Ak.png");
            this._images.Images.SetKeyName(2, "warmup_M.png");
            this._images.Images.SetKeyName(3, "Koordination_S.png");
            this._images.Images.SetKeyName(4, "Kraft_M.png");
            this._images.Images.SetKeyName(5, "Uebung_Sonst_S.png");
            // 
            // _labelImage
            // 
            this._labelImage.ImageIndex = 0;
            this._labelImage.ImageList = this._images;
            this._labelImage.Location = new System.Drawing.Point(131, 0);
            this._labelImage.Name = "_labelImage";
            this._labelImage.Size = new System.Drawing.Size(39, 32);
            this._labelImage.TabIndex = 3;
            this._labelImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TrainingsaufteilungItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelImage);
            this.Controls.Add(this._labelText);
            this.Controls.Add(this._text);
            this.Controls.Add(this._labelUnit);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TrainingsaufteilungItem";
            this.Size = new System.Drawing.Size(306, 33);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        #endregion

        #region Public Properties

        public WorkoutSetConfiguration SetConfig
        {
            get
            {
                return _config;
            }

            set
            {
                _config = value;

                if (_config != null)
                {
                    _labelText.Text = _config.GetSetName();
                    _labelImage.ImageIndex = _config.IconId;
                    // The text after the first character, such as "FF8800" from "#FF8800", is read
                    // as a hexadecimal integer and passed to Color.FromArgb, here giving
                    // 0x00FF8800.
                    _color = Color.FromArgb(Convert.ToInt32(_config.Color.Substring(1), 16));
                }
            }
        }

        /// <summary>
        /// Requires SetConfig to have been given a non-null configuration first.
        /// </summary>
        public string SetId
        {
            get
            {
                return _config.Id;
            }
        }

        /// <summary>
        /// Returns a new value each time it is read, or null when the text is empty or does not
        /// parse as a double. For example, "25" becomes 25 in the set's colour.
        /// </summary>
        public DiagrammValue Value
        {
            get
            {
                double val = -1;

                if (Double.TryParse(_text.Text, out val))
                {
                    return new DiagrammValue(val, _color);
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// -1 stands for no value and shows as an empty box, the same state in which Value returns
        /// null.
        /// </summary>
        public void SetValue(double v)
        {
            _text.Text = v == -1 ? "" : v.ToString();

            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        #endregion

        #region Events

        public event EventHandler ValueChanged;

        /// <summary>
        /// The label turns to the highlight colour only when the text is not empty and does not
        /// parse. Empty or numeric text restores the default colour. ValueChanged is raised in
        /// every case.
        /// </summary>
        private void _text_TextChanged(object sender, EventArgs e)
        {
            if (_text.Text != string.Empty)
            {
                double v = 0;
                if (Double.TryParse(_text.Text, out v))
                {
                    _labelText.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                }
                else
                {
                    _labelText.ForeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                }
            }
            else
            {
                _labelText.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }

            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        #endregion
    }
}
