/*
 * Lets the user enter a visceral fat level as a whole number and shows a rating for it on a scale,
 * then stores and reports that entry. Each text change is validated by CheckDataValid, and
 * ProcessData then turns the accepted value into a scale value through ViszeralFettCalculator.
 * CollectData writes the box text and the scale's shown value into the first ModuleData record,
 * and FillData restores both with processing switched off. ModuleData turns the record into XML
 * attributes and, when a scale value is present, adds a rendered scale image to the shared
 * dictionary. The module itself registers no watchers and ignores its configuration node.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Controls.Modules;
using System.Windows.Forms;
using EvmeVio.Application.Statistics;
using EvmeVio.Application;

namespace EvmeVio.Modules.OptionalModules.ViszeralFett
{
    public class Module : AbstractModule
    {
        /// <summary>
        /// Created once in the constructor, so every CreateUserInterface call returns the same
        /// control.
        /// </summary>
        private readonly ModuleUI _ui;

        public Module()
        {
            _ui = new ModuleUI();
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {

        }

        #region Implementation of IModule

        /// <summary>
        /// The same value, 8482, is returned by the circumference module.
        /// </summary>
        public override long ActivationCode
        {
            get
            {
                return 8482;
            }
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {

        }

        #endregion

        /// <summary>
        /// The configuration node is ignored, so this module has no settings.
        /// </summary>
        protected override void Configure(XmlNode config)
        {

        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        public override bool Required
        {
            get
            {
                return false;
            }
        }
    }

    [DataTable("ViszeralesFett")]
    public class ModuleData : AbstractModuleData
    {
        /// <summary>
        /// CollectData writes -1 for an empty box, and FillData shows an empty box for -1, although
        /// a new record starts at 0.
        /// </summary>
        [DataField("ScoreValue", false, DataFieldTypes.Integer)]
        public int ScoreValue = 0;

        /// <summary>
        /// Holds the value the scale control showed when collected; -1 means no rating, which
        /// AbstractContentAsXmlNode tests before drawing.
        /// </summary>
        [DataField("ScaleValue", false, DataFieldTypes.Integer)]
        public int ScaleValue = 0;

        /// <summary>
        /// Passed to the calculator together with the score when the report image is rendered.
        /// </summary>
        [DataField("Unit", false, DataFieldTypes.VarChar, 10)]
        public string Unit = "";

        protected override System.Xml.XmlNode AbstractContentAsXmlNode(IModule module, System.Xml.XmlDocument doc, Dictionary<string, Image> images)
        {
            var xmlElem = doc.CreateElement("dataitem");
            xmlElem.SetAttribute("scoreValue", ScoreValue.ToString());
            xmlElem.SetAttribute("scaleValue", ScaleValue.ToString());
            xmlElem.SetAttribute("unit", Unit);

            // No image is made when the scale value is negative, so a report for an empty entry
            // carries no scaleId.
            if (ScaleValue > -1)
            {
                // The key includes DBId so several records can put images into the same
                // dictionary; Add throws if a key is already present.
                string scaleId = "ViszeralesFett.image." + DBId;
                xmlElem.SetAttribute("scaleId", scaleId);
                // The rating is worked out again from score and unit here instead of reading the
                // stored ScaleValue.
                var r = new ScaleRenderer(ScaleType.RedYellowGreen, ViszeralFettCalculator.GetScaleValue(ScoreValue, Unit));
                var img = new Bitmap(900, 60);
                Graphics gr = Graphics.FromImage(img);
                gr.Clear(Color.White);
                // The target rectangle is a third of the bitmap in each direction, matching the
                // factor 3 passed to the render calls.
                var rect = new Rectangle(0, 0, img.Width / 3, img.Height / 3);
                var scaleRect = r.RenderScale(gr, rect, true, 0xFF, 3);
                r.RenderValue(gr, scaleRect, 0xFF, 3);
                gr.Dispose();
                images.Add(scaleId, img);
            }
            return xmlElem;
        }
    }

    public class ModuleUI : ModuleUIBase
    {
        private System.ComponentModel.IContainer components = null;
        private ScaleControl _pictureScale;
        private System.Windows.Forms.PictureBox _pictureError;
        private OskTextBox _enteredValue;
        private System.Windows.Forms.Label _labelName;

        /// <summary>
        /// While false, text changes raised by code (reset, fill) skip validation and rescaling.
        /// </summary>
        private bool _processData = true;
        /// <summary>
        /// Last accepted entry; -1 means empty or invalid.
        /// </summary>
        private int _checkedData = -1;
        /// <summary>
        /// The unit handed to the calculator with each accepted entry in ProcessData.
        /// </summary>
        private string _unit = "";

        /// <summary>
        /// Validation must run first because it sets _checkedData, which ProcessData reads; the
        /// other order would rate the previous entry.
        /// </summary>
        private void EnteredValueTextChanged(object sender, System.EventArgs e)
        {
            if (_processData == false) return;
            CheckDataValid();
            ProcessData();
        }

        private void ProcessData()
        {
            // An empty or invalid entry clears the scale instead of showing a rating.
            if (_checkedData == -1)
            { 
                _pictureScale.Value = -1;
                return;
            }
            // For example, entering 12 stores 12 in _checkedData, and the scale shows the
            // calculator's result for 12 and the unit.
            _pictureScale.Value = ViszeralFettCalculator.GetScaleValue(_checkedData, _unit);
        }

        public ModuleUI()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty input counts as valid and stores -1; otherwise only whole numbers from 1 to 59 are
        /// accepted.
        /// </summary>
        public override bool CheckDataValid()
        {
            // While processing is suppressed this reports invalid without updating the error icon
            // or the text colour.
            if (_processData == false) return false;

            bool check;
            if (_enteredValue.Text == string.Empty)
            {
                check = true;
                _checkedData = -1;
            }
            else
            {
                // TryParse sets _checkedData to 0 when parsing fails, so it can be 0 here and not
                // -1.
                check = int.TryParse(_enteredValue.Text, out _checkedData);
                if (check == true)
                {
                    if (_checkedData <= 0 || _checkedData > 59)
                    {
                        _checkedData = -1;
                        check = false;
                    }
                }
            }

            // The error icon and the red text both follow the same check result, so they appear
            // and clear together.
            _pictureError.Visible = !check;
            _enteredValue.ForeColor = GUITools.GetColor(check == true ? EvmeVioColors.DefaultText : EvmeVioColors.ErrorText);

            return check;
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            // Blocks the text-change handler while the fields are cleared.
            _processData = false;
            ResetFields();
            _processData = true;
            // The base reset runs only after the fields are empty and the flag is back to true.
            return base.Reset(id, info);
        }

        /// <summary>
        /// Because it ends by setting the flag to true, a call from inside FillData turns
        /// processing back on for any dataset handled after it in the same loop.
        /// </summary>
        private void ResetFields()
        {
            _processData = false;
            _checkedData = -1;
            _enteredValue.Text = string.Empty;
            _pictureScale.Value = -1;
            _pictureError.Visible = false;
            _processData = true;
        }

        /// <summary>
        /// Only the first record of each matching dataset is written, and one is created when the
        /// set is empty; for example, the text "12" gives ScoreValue 12 and the scale's current
        /// value.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            foreach (var dataset in datasets)
            {
                if (dataset.DataType == typeof(ModuleData))
                {
                    if (dataset.DataSet.Count == 0)
                        dataset.DataSet.Add(new ModuleData());
                    var mdf = (ModuleData)(dataset.DataSet[0]);
                    // int.Parse throws if the box holds text that is not a whole number.
                    mdf.ScoreValue = _enteredValue.Text == string.Empty ? -1 : int.Parse(_enteredValue.Text);
                    // Saves what the scale currently shows, so an invalid entry leaves the scale
                    // value that was last shown.
                    mdf.ScaleValue = _pictureScale.Value;
                }
            }

            return base.CollectData(datasets);
        }

        /// <summary>
        /// A stored ScoreValue of -1 restores an empty box, and any other value is shown as its
        /// number.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            // Text set while filling must not trigger validation and rescaling; the stored scale
            // value is restored directly.
            _processData = false;
            foreach (var dataset in datasets)
            {
                if (dataset.DataType == typeof(ModuleData))
                {
                    if (dataset.DataSet.Count == 0)
                        ResetFields();
                    else
                    {
                        var mdf = (ModuleData)dataset.DataSet[0];
                        _checkedData = mdf.ScoreValue;
                        if (_checkedData == -1)
                            _enteredValue.Text = "";
                        else
                            _enteredValue.Text = mdf.ScoreValue.ToString();
                        _pictureError.Visible = false;
                        // The stored scale value is shown as it is and not recomputed, so the
                        // screen matches what was saved.
                        _pictureScale.Value = mdf.ScaleValue;
                    }
                }
            }
            _processData = true;
            return base.FillData(datasets);
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and it exists, then lets
        /// the base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one row of controls near y = 47: label, text box, error icon and a
        /// red-yellow-green scale with six default blocks. The scale starts at -1, so nothing is
        /// rated until a value is entered or filled.
        /// </summary>
        private void InitializeComponent()
        {
            ScaleStructure scaleStructure1 = new ScaleStructure();
            DefaultScaleBlock defaultScaleBlock1 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock2 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock3 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock4 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock5 = new DefaultScaleBlock();
            DefaultScaleBlock defaultScaleBlock6 = new DefaultScaleBlock();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModuleUI));
            this._pictureScale = new ScaleControl();
            this._enteredValue = new OskTextBox();
            this._labelName = new System.Windows.Forms.Label();
            this._pictureError = new System.Windows.Forms.PictureBox();
            ((ISupportInitialize)(this._pictureError)).BeginInit();
            this.SuspendLayout();
            // 
            // _pictureScale
            // 
            this._pictureScale.Anchor = AnchorStyles.Top;
            this._pictureScale.Animate = true;
            scaleStructure1.Blocks = new ScaleBlock[] {
                defaultScaleBlock1,
                defaultScaleBlock2,
                defaultScaleBlock3,
                defaultScaleBlock4,
                defaultScaleBlock5,
                defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScale.CustomStructure = scaleStructure1;
            this._pictureScale.Location = new Point(354, 47);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = ScaleType.RedYellowGreen;
            this._pictureScale.Size = new Size(197, 21);
            this._pictureScale.TabIndex = 69;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // _enteredValue
            // 
            this._enteredValue.Anchor = AnchorStyles.Top;
            this._enteredValue.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._enteredValue.Location = new Point(222, 46);
            this._enteredValue.Name = "_enteredValue";
            this._enteredValue.Size = new Size(75, 23);
            this._enteredValue.TabIndex = 66;
            this._enteredValue.TextChanged += new System.EventHandler(this.EnteredValueTextChanged);
            // 
            // _labelName
            // 
            this._labelName.Anchor = AnchorStyles.Top;
            this._labelName.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._labelName.Location = new Point(53, 47);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new Size(163, 20);
            this._labelName.TabIndex = 65;
            this._labelName.Text = "Level Viszerales Fett:";
            this._labelName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _pictureError
            // 
            this._pictureError.Anchor = AnchorStyles.Top;
            this._pictureError.Image = ((Image)(resources.GetObject("_pictureError.Image")));
            this._pictureError.Location = new Point(303, 47);
            this._pictureError.Name = "_pictureError";
            this._pictureError.Size = new Size(20, 20);
            this._pictureError.TabIndex = 68;
            this._pictureError.TabStop = false;
            this._pictureError.Visible = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._pictureScale);
            this.Controls.Add(this._pictureError);
            this.Controls.Add(this._enteredValue);
            this.Controls.Add(this._labelName);
            this.Name = "ModuleUI";
            this.Size = new Size(691, 103);
            this.Controls.SetChildIndex(this._labelName, 0);
            this.Controls.SetChildIndex(this._enteredValue, 0);
            this.Controls.SetChildIndex(this._pictureError, 0);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            ((ISupportInitialize)(this._pictureError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
