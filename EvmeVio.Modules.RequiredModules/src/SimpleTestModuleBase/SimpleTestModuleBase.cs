/*
 * Generic single-value test module: the user types a number, which is range-checked and then
 * matched against configured evaluation rows by the current customer's gender, age and value. A
 * match yields a result text and a scale index. SimpleTestModuleConfiguration comes from the
 * module's XML section, and the UI must receive it through Configure and receive its owner through
 * Module before the data methods run, because they read both. SimpleTestModuleData stores the
 * value, scale index and result, and turns them into report parameters and an XML node with a
 * rendered scale image. DataProcessor does the lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Interfaces.TallaNex.HealthCareManager;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Localization;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.RequiredModules.SimpleTestModuleBase
{
    [XmlRoot("module")]
    public class SimpleTestModuleConfiguration
    {
        [XmlElement("minValue")] public double MinValue = 0;
        [XmlElement("maxValue")] public double MaxValue = 1000;
        [XmlElement("emptyValue")] public double EmptyValue = -1;
        /// <summary>
        /// The XML settings replace these defaults when present, and FromXmlNode falls back to them
        /// entirely when no node is given.
        /// </summary>
        [XmlElement("scaleType")] public ScaleType ScaleType = ScaleType.DarkredRedOrangeYellowGreenDarkgreen;
        [XmlElement("resultLabel")] public String ResultLabel;
        [XmlElement("valueLabel")] public String ValueLabel;
        [XmlElement("valueUnit")] public String ValueUnit;
        /// <summary>
        /// XmlElement on an array means repeated "evaluation" elements sit directly under the root
        /// with no wrapper element. The field stays null when there are none, and DataProcessor
        /// then finds no match.
        /// </summary>
        [XmlElement("evaluation")] public ValueConfiguration[] ValueConfiguration;


        /// <summary>
        /// A null node yields a configuration with all default values instead of throwing.
        /// </summary>
        internal static SimpleTestModuleConfiguration FromXmlNode(XmlNode config)
        {
            var s = new XmlSerializer(typeof (SimpleTestModuleConfiguration));
            if (config != null)
            {
                return (SimpleTestModuleConfiguration) s.Deserialize(new XmlNodeReader(config));
            }
            return new SimpleTestModuleConfiguration();
        }
    }

    /// <summary>
    /// One evaluation row. It matches when the gender is equal, the age lies between AgeFrom and
    /// AgeTo inclusive, and the value lies in the half-open range from ValueFrom up to but
    /// excluding ValueTo.
    /// </summary>
    public class ValueConfiguration
    {
        [XmlAttribute("gender")] public Customer.GenderType Gender;
        [XmlAttribute("ageFrom")] public int AgeFrom;
        [XmlAttribute("ageTo")] public int AgeTo;
        [XmlAttribute("valueFrom")] public double ValueFrom;
        [XmlAttribute("valueTo")] public double ValueTo;
        [XmlAttribute("result")] public String ResultText;
        [XmlAttribute("scale")] public int ScaleIndex;
    }

    public abstract class SimpleTestModuleData : AbstractReportModuleData
    {
        /// <summary>
        /// Holds the configured EmptyValue sentinel when the input box was left empty.
        /// </summary>
        [DataField("InputValue", false, DataFieldTypes.Double)] public double Value;
        [DataField("ScaleIndex", false, DataFieldTypes.Integer)] public int ScaleIndex;
        [DataField("ResultText", false, DataFieldTypes.VarChar, 25)] public String Result;

        /// <summary>
        /// Returns no parameter for a missing or deleted check. Otherwise it boxes Value as a
        /// Double, which is what CreateAverage casts back.
        /// </summary>
        public override IReportParameter ToReportParameter(String reportId, Customer customer, Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }
            return new ReportParameter(InternalId, Created, typeof (Double), Value, ScaleIndex);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreenDarkgreen);
        }

        public override object CreateAverage(IReportParameter[] parameters)
        {
            // The unboxing cast succeeds only because ToReportParameter stores Value as a double.
            // Averaging 40 and 50, for example, gives 90 / 2 = 45.
            return parameters.Sum(parameter => ((double)parameter.Parameter)) / parameters.Length;
        }

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            var node = doc.CreateElement("dataitem");
            node.SetAttribute("scaleIndex", ScaleIndex.ToString(CultureInfo.InvariantCulture));
            node.SetAttribute("result", Result);
            node.SetAttribute("value", Value.ToString(CultureInfo.InvariantCulture));
            // Casts the module to SimpleTestModule to reach EmptyValue, so the report side can
            // tell a sentinel from a real reading. Any other module type throws here.
            node.SetAttribute("emptyValue", ((SimpleTestModule) module).Configuration.EmptyValue.ToString(CultureInfo.InvariantCulture));
            // A scale image is built only for a real scale index; -1 means no evaluation matched
            // or no value was entered.
            if (ScaleIndex > -1)
            {
                // The image key includes the item's InternalId so each data item gets its own
                // entry. Dictionary.Add throws if the same key is added twice to one images map.
                var name = "scale_" + InternalId;
                node.SetAttribute("scale", name);
                var scaleRenderer = (ScaleRenderer) CreateReportScale();
                scaleRenderer.Value = ScaleIndex;
                Image scaleImage = new Bitmap(900, 60);
                var graphics = Graphics.FromImage(scaleImage);
                graphics.Clear(Color.White);
                // Scales are rendered into a 300 by 20 area, one third of the 900 by 60 bitmap.
                var scaleArea = new Rectangle(0, 0, scaleImage.Width / 3, scaleImage.Height / 3);
                var scaleAreaF = scaleRenderer.RenderScale(graphics, scaleArea, true, 255, 3);
                scaleRenderer.RenderValue(graphics, scaleAreaF, 255, 3);
                graphics.Dispose();
                images.Add(name, scaleImage);
            }
            return node;
        }

        protected SimpleTestModuleData()
        {
        }
    }

    /// <summary>
    /// Input panel for one value. It fills a read-only result box and a scale control from the
    /// typed value, and raises ValueChanged with the result text after each evaluation.
    /// </summary>
    public class SimpleTestModuleUI : ModuleUIBase
    {
        public event EventHandler<SimpleTestValueChangedEventArgs> ValueChanged;
        private SimpleTestModuleConfiguration _configuration;
        private SimpleTestModule _module;
        /// <summary>
        /// While false, programmatic changes to the input text skip ProcessData, so loading or
        /// resetting does not recompute the result.
        /// </summary>
        private bool _processData;
        private IContainer components;
        private ScaleControl _pictureScaleFBA;
        private OskTextBox _textBeurteilung;
        private Label _labelBeurteilung;
        private OskTextBox _textInput;
        private Label _labelValue;
        private Label _labelUnit;

        public SimpleTestModuleUI()
        {
            InitializeComponent();
        }

        internal SimpleTestModule Module { set { _module = value; } }

        /// <summary>
        /// Must run before any input is processed, since ProcessData and CollectData read
        /// _configuration.
        /// </summary>
        internal void Configure(SimpleTestModuleConfiguration config)
        {
            _configuration = config;
            _labelBeurteilung.Text = config.ResultLabel;
            _labelUnit.Text = config.ValueUnit;
            _labelValue.Text = config.ValueLabel;
            _pictureScaleFBA.ScaleStructureType = config.ScaleType;
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            // Clearing the box would otherwise trigger ProcessData through TextChanged. The flag
            // suppresses that, and the state is cleared here by hand instead.
            _processData = false;
            _pictureScaleFBA.Value = -1;
            _textInput.Text = string.Empty;
            OnValueChanged(string.Empty);
            _processData = true;
            return base.Reset(id, info);
        }

        /// <summary>
        /// Finds the data set whose type matches the module's data object by building a fresh
        /// instance for the comparison. It writes only into the first item of the first matching
        /// set, creating that item if needed, and always reports success.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            foreach (ModuleDataSet set in datasets)
            {
                if (set.DataType == _module.CreateDataObject().GetType())
                {
                    if (set.DataSet.Count == 0)
                    {
                        set.DataSet.Add(_module.CreateDataObject());
                    }

                    var data = (SimpleTestModuleData) set.DataSet[0];
                    // An empty box stores the EmptyValue sentinel and an empty result, so FillData
                    // can later show the box empty again.
                    if (string.IsNullOrEmpty(_textInput.Text))
                    {
                        data.Result = string.Empty;
                        data.ScaleIndex = _pictureScaleFBA.Value;
                        data.Value = _configuration.EmptyValue;
                        break;
                    }
                    data.Result = _textBeurteilung.Text;
                    data.ScaleIndex = _pictureScaleFBA.Value;
                    // Parsing uses the current culture and assumes the text was already accepted
                    // by ProcessData; CheckDataValid goes through that check.
                    data.Value = double.Parse(_textInput.Text);
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Only updates the summary from stored data; it does not touch the input controls. An
        /// empty set clears the summary entry.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            _processData = false;
            foreach (ModuleDataSet set in datasets)
            {
                if (set.DataType == _module.CreateDataObject().GetType())
                {
                    if (set.DataSet.Count == 0)
                    {
                        RefreshSummary(null);
                        continue;
                    }
                    var data = (SimpleTestModuleData)set.DataSet[0];
                    RefreshSummary(data.Result);
                }
            }
            _processData = true;
            return base.PrepareData(datasets);
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            // Suppresses recomputation so the stored result and scale index are shown as saved,
            // even if evaluation rules have since changed.
            _processData = false;
            foreach (ModuleDataSet set in datasets)
            {
                if (set.DataType == _module.CreateDataObject().GetType())
                {
                    if (set.DataSet.Count == 0)
                    {
                        _textBeurteilung.Text = string.Empty;
                        _textInput.Text = string.Empty;
                        _pictureScaleFBA.Value = -1;
                        OnValueChanged(string.Empty);
                    }
                    else
                    {
                        var data = (SimpleTestModuleData)set.DataSet[0];
                        _textBeurteilung.Text = data.Result;
                        // The sentinel becomes an empty box; other values are written in the current
                        // culture, matching the parsing.
                        _textInput.Text = data.Value == _configuration.EmptyValue ? string.Empty : data.Value.ToString(CultureInfo.CurrentCulture);
                        _pictureScaleFBA.Value = data.ScaleIndex;
                        OnValueChanged(data.Result);
                    }
                    // Runs for both branches, so an empty set also clears the summary.
                    RefreshSummary(_textBeurteilung.Text);
                }
            }
            _processData = true;
            return base.FillData(datasets);
        }

        /// <summary>
        /// Null and empty both clear this module's summary entry, which is set to null. Nothing
        /// happens when no summary controller exists.
        /// </summary>
        private void RefreshSummary(string result)
        {
            if (string.IsNullOrEmpty(result))
            {
                if (EvmeVioUI.Instance.SummaryController != null)
                {
                    EvmeVioUI.Instance.SummaryController.SetValue(_module.ID, null);
                }
            }
            else
                 if (EvmeVioUI.Instance.SummaryController != null)
                 {
                    EvmeVioUI.Instance.SummaryController.SetValue(_module.ID, result);
                 }
        }

        private void TextInputTextChanged(object sender, EventArgs e)
        {
            if (_processData)
            {
                ProcessData(_textInput.Text);
            }
            // Runs even while _processData is false, so the summary follows the result box during
            // loading too.
            RefreshSummary(_textBeurteilung.Text);
        }

        public override bool CheckDataValid()
        {
            return ProcessData(_textInput.Text);
        }

        /// <summary>
        /// Has three outcomes. Empty input clears the result and counts as valid. Unparsable or
        /// out-of-range input clears the result, turns the text red and returns false, which makes
        /// CheckDataValid fail. Otherwise the value is evaluated and shown.
        /// </summary>
        private bool ProcessData(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                _pictureScaleFBA.Value = -1;
                _textBeurteilung.Text = string.Empty;
                OnValueChanged(string.Empty);
                return true;
            }
            double value;
            if (!double.TryParse(input, out value))
            {
                _pictureScaleFBA.Value = -1;
                _textBeurteilung.Text = string.Empty;
                _textInput.ForeColor = Color.Red;
                OnValueChanged(string.Empty);
                return false;
            }
            // Both limits are inclusive. With the defaults of 0 and 1000, an input of 1000 passes
            // and 1000.5 is rejected.
            if (value > _configuration.MaxValue || value < _configuration.MinValue)
            {
                _pictureScaleFBA.Value = -1;
                _textBeurteilung.Text = string.Empty;
                _textInput.ForeColor = Color.Red;
                OnValueChanged(string.Empty);
                return false;
            }
            // Both lookups use the current customer's gender and age and pick the same first
            // matching row. If no row matches, the result is an empty text and the scale shows -1.
            var result = DataProcessor.GetResultText(_configuration.ValueConfiguration, value, (Customer.GenderType)ModuleBroker.Instance.CurrentCustomer.Gender,
                      ModuleBroker.Instance.CurrentCustomer.GetAge());
            var index = DataProcessor.GetResultIndex(_configuration.ValueConfiguration, value, (Customer.GenderType)ModuleBroker.Instance.CurrentCustomer.Gender,
                      ModuleBroker.Instance.CurrentCustomer.GetAge());
            _pictureScaleFBA.Value = index;
            _textBeurteilung.Text = result;
            // Restores the control's normal text colour after an earlier red marking.
            _textInput.ForeColor = ForeColor;
            OnValueChanged(result);
            return true;
        }

        protected virtual void OnValueChanged(string result)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new SimpleTestValueChangedEventArgs()
                {
                    Value = result
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label texts and scale type set here are only initial values; Configure overwrites
        /// them from the configuration.
        /// </summary>
        private void InitializeComponent()
        {
            var scaleStructure1 = new ScaleStructure();
            var defaultScaleBlock1 = new DefaultScaleBlock();
            var defaultScaleBlock2 = new DefaultScaleBlock();
            var defaultScaleBlock3 = new DefaultScaleBlock();
            var defaultScaleBlock4 = new DefaultScaleBlock();
            var defaultScaleBlock5 = new DefaultScaleBlock();
            var defaultScaleBlock6 = new DefaultScaleBlock();
            _pictureScaleFBA = new ScaleControl();
            _textBeurteilung = new OskTextBox();
            _labelBeurteilung = new Label();
            _labelValue = new Label();
            _textInput = new OskTextBox();
            _labelUnit = new Label();
            SuspendLayout();
            // 
            // _pictureScaleFBA
            // 
            _pictureScaleFBA.Anchor = AnchorStyles.Top;
            _pictureScaleFBA.Animate = true;
            scaleStructure1.Blocks = new ScaleBlock[]
            {
                defaultScaleBlock1,
                defaultScaleBlock2,
                defaultScaleBlock3,
                defaultScaleBlock4,
                defaultScaleBlock5,
                defaultScaleBlock6
            };
            scaleStructure1.Id = null;
            _pictureScaleFBA.CustomStructure = scaleStructure1;
            _pictureScaleFBA.Location = new Point(325, 87);
            _pictureScaleFBA.Name = "_pictureScaleFBA";
            _pictureScaleFBA.RenderValue = true;
            _pictureScaleFBA.ScaleStructureType = ScaleType.DarkredRedOrangeYellowGreenDarkgreen;
            _pictureScaleFBA.Size = new Size(273, 21);
            _pictureScaleFBA.TabIndex = 75;
            _pictureScaleFBA.TabStop = false;
            _pictureScaleFBA.Value = -1;
            // 
            // _textBeurteilung
            // 
            _textBeurteilung.Anchor = AnchorStyles.Top;
            _textBeurteilung.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _textBeurteilung.Location = new Point(180, 87);
            _textBeurteilung.Name = "_textBeurteilung";
            _textBeurteilung.ReadOnly = true;
            _textBeurteilung.Size = new Size(131, 23);
            _textBeurteilung.TabIndex = 81;
            // 
            // _labelBeurteilung
            // 
            _labelBeurteilung.Anchor = AnchorStyles.Top;
            _labelBeurteilung.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelBeurteilung.Location = new Point(70, 86);
            _labelBeurteilung.Name = "_labelBeurteilung";
            _labelBeurteilung.Size = new Size(104, 24);
            _labelBeurteilung.TabIndex = 82;
            _labelBeurteilung.Text = "Beurteilung:";
            _labelBeurteilung.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _labelValue
            // 
            _labelValue.Anchor = AnchorStyles.Top;
            _labelValue.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelValue.Location = new Point(28, 52);
            _labelValue.Name = "_labelValue";
            _labelValue.Size = new Size(146, 24);
            _labelValue.TabIndex = 83;
            _labelValue.Text = "Anzahl:";
            _labelValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _textInput
            // 
            _textInput.Anchor = AnchorStyles.Top;
            _textInput.Location = new Point(181, 55);
            _textInput.Name = "_textInput";
            _textInput.Size = new Size(51, 21);
            _textInput.TabIndex = 84;
            _textInput.TextChanged += TextInputTextChanged;
            // 
            // _labelUnit
            // 
            _labelUnit.Anchor = AnchorStyles.Top;
            _labelUnit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _labelUnit.Location = new Point(238, 52);
            _labelUnit.Name = "_labelUnit";
            _labelUnit.Size = new Size(360, 24);
            _labelUnit.TabIndex = 85;
            _labelUnit.Text = "Einheiten pro Sekunde";
            _labelUnit.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SimpleTestModuleUI
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_labelUnit);
            Controls.Add(_textInput);
            Controls.Add(_labelValue);
            Controls.Add(_textBeurteilung);
            Controls.Add(_labelBeurteilung);
            Controls.Add(_pictureScaleFBA);
            Font = new Font("Tahoma", 8.25F);
            Name = "SimpleTestModuleUI";
            Size = new Size(691, 150);
            Controls.SetChildIndex(_pictureScaleFBA, 0);
            Controls.SetChildIndex(_labelBeurteilung, 0);
            Controls.SetChildIndex(_textBeurteilung, 0);
            Controls.SetChildIndex(_labelValue, 0);
            Controls.SetChildIndex(_textInput, 0);
            Controls.SetChildIndex(_labelUnit, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }

    public class SimpleTestValueChangedEventArgs : EventArgs
    {
        public String Value { get; set; }
    }

    static class DataProcessor
    {
        /// <summary>
        /// Returns -1 when no evaluation row matches, the same value the scale control uses for "no
        /// value".
        /// </summary>
        internal static int GetResultIndex(ValueConfiguration[] valueConfiguration, double value,
            Customer.GenderType genderType, int age)
        {
            var valueConfig = GetValueConfiguration(valueConfiguration, value, genderType, age);
            return valueConfig != null ? valueConfig.ScaleIndex : -1;
        }

        internal static string GetResultText(ValueConfiguration[] valueConfiguration, double value,
            Customer.GenderType genderType, int age)
        {
            var valueConfig = GetValueConfiguration(valueConfiguration, value, genderType, age);
            // Returns an empty string rather than null when nothing matches.
            return valueConfig != null ? valueConfig.ResultText : string.Empty;
        }

        /// <summary>
        /// Returns the first row in array order that passes all three checks, so earlier rows take
        /// precedence when ranges overlap. A null array gives null.
        /// </summary>
        private static ValueConfiguration GetValueConfiguration(ValueConfiguration[] valueConfiguration, double value,
            Customer.GenderType genderType, int age)
        {
            if (valueConfiguration == null)
            {
                return null;
            }
            foreach (var valueConfig in valueConfiguration)
            {
                if (genderType != valueConfig.Gender)
                {
                    continue;
                }
                // The age bounds are inclusive: a row with AgeFrom 30 and AgeTo 39 accepts both 30
                // and 39.
                if (age < valueConfig.AgeFrom || age > valueConfig.AgeTo)
                {
                    continue;
                }
                // ValueTo is exclusive, so adjacent rows can share a boundary. With rows 10–20 and
                // 20–30, a value of 20 falls into the second row.
                if (value < valueConfig.ValueFrom || value >= valueConfig.ValueTo)
                {
                    continue;
                }
                return valueConfig;
            }
            return null;
        }
    }
}
