/*
 * Sums three test values into a score and places it in one of three bands on a red-yellow-green
 * scale. The module subscribes to the DataChanged watchers of the three test modules, and each
 * event calls a setter on one shared ModuleUi. Each setter stores its value and reruns CalcPoints,
 * which updates the text box, the scale control and the summary line. FillData loads the first
 * stored record into the UI, and CollectData writes the values, the total and the current band
 * back into it. ModuleData turns that record into report XML with a rendered scale image, and into
 * a report parameter used for averaging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using System.Globalization;

using log4net;

using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.OptionalModules.Kondition.Ergebnis
{
    #region module

    /// <summary>
    /// Adds the three Kondition test values into one score shown out of 9.
    /// </summary>
    public class Module : AbstractStatisticsModule
    {
        public override long ActivationCode { get { return 8498; } }
        
        public override bool Required { get { return false; } }

        public Module()
        {
            // Created once here and returned by CreateUserInterface, so the watcher callbacks and
            // the data calls all act on the same instance.
            _ui = new ModuleUi();
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            // The casts assume these watchers always raise KonditionDataChangedEventargs; any
            // other args type would throw here.
            broker.RegisterToDataWatcher("RudernImHang", "DataChanged", (sender, args) =>
            {
                _ui.SetRudernImHang(((KonditionDataChangedEventargs)args).Value);
            });

            broker.RegisterToDataWatcher("Unterarmstuetz", "DataChanged", (sender, args) =>
            {
                _ui.SetUnterarmstuetz(((KonditionDataChangedEventargs)args).Value);
            });

            broker.RegisterToDataWatcher("Wandsitzen", "DataChanged", (sender, args) =>
            {
                _ui.SetWandsitzen(((KonditionDataChangedEventargs)args).Value);
            });
        }

        #region abstract module members

        /// <summary>
        /// Each ModuleDependency names a module ID, and the watcher registrations above use the
        /// same three IDs.
        /// </summary>
        protected override List<ModuleDependency> CreateDependencies()
        {
            // Version 1 of each of the three tests whose values are summed.
            return new List<ModuleDependency>()
            {
                new ModuleDependency("Unterarmstuetz", 1),
                new ModuleDependency("Wandsitzen", 1),
                new ModuleDependency("RudernImHang", 1)
            };

        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
        }

        protected override void Configure(XmlNode config)
        {
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        #endregion

        ModuleUi _ui;
    }

    #endregion
    #region data

    [DataTable("KonditionErgebnis")]
    public class ModuleData : AbstractReportModuleData
    {
        #region AbstractReportModuleData members


        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            XmlElement item = doc.CreateElement("dataitem");
            // Invariant culture keeps the index readable in every locale; the result uses the
            // current culture.
            item.SetAttribute("scaleIndex", ScaleIndex.ToString(CultureInfo.InvariantCulture));
            item.SetAttribute("result", Result.ToString());

            // -1 means no scale band, so no image is drawn or added.
            if (ScaleIndex > -1)
            {
                // Names are unique per record; Add throws if the same name already exists in
                // images.
                string name = "scale_" + InternalId;

                item.SetAttribute("scale", name);

                // The cast relies on the override below, which returns a ScaleRenderer.
                ScaleRenderer scale = (ScaleRenderer)CreateReportScale();
                scale.Value = ScaleIndex;

                Bitmap bmp = new Bitmap(900, 60);
                // Only the Graphics is disposed here; the bitmap is handed to images at the end.
                Graphics g = Graphics.FromImage(bmp);

                g.Clear(Color.White);

                // Drawn in a third of the bitmap, 300x60 becomes 300x20, which combined with the
                // factor of 3 below fills 900x60.
                Rectangle rect = new Rectangle(0, 0, bmp.Width / 3, bmp.Height / 3);

                // RenderScale returns the area that RenderValue uses, and both calls get the same
                // last two arguments so the value lines up with the scale.
                RectangleF fontCalcRect = scale.RenderScale(g, rect, true, 255, 3);
                scale.RenderValue(g, fontCalcRect, 255, 3);
                g.Dispose();
                images.Add(name, bmp);
            }

            return item;
        }

        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted)
                return null;
            // Skips results whose check is missing or deleted.
            return new ReportParameter(InternalId, Created, typeof(double), Result, ScaleIndex);
        }

        public override IScale CreateReportScale()
        {
            // This is the same scale type that InitializeComponent sets on the on-screen scale, so
            // report and screen bands use the same colours.
            return new ScaleRenderer(ScaleType.RedYellowGreen);
        }

        public override System.Object CreateAverage(IReportParameter[] parameters)
        {
            // Empty parameters divide 0 by 0, which gives NaN and does not throw.
            return parameters.Sum((IReportParameter parameter) =>
                {
                    // The unboxing cast needs each Parameter to hold a double; ToReportParameter
                    // supplies Result, which is a double.
                    return (double)parameter.Parameter;
                }) / parameters.Length;
        }

        #endregion
        /// <summary>
        /// This is the sum computed by CalcPoints and saved by CollectData; it is not recomputed
        /// from the three values below.
        /// </summary>
        [DataField("Result", false, DataFieldTypes.Double)]
        public double Result = 0;

        [DataField("RudernImHang", false, DataFieldTypes.Double)]
        public double RudernImHang = 0;

        /// <summary>
        /// The default 0 would mean the lowest band; CollectData always overwrites it with the UI
        /// band, which is -1, 0, 1 or 2.
        /// </summary>
        [DataField("ScaleIndex", false, DataFieldTypes.Integer)]
        public int ScaleIndex = 0;

        [DataField("Unterarmstuetz", false, DataFieldTypes.Double)]
        public double Unterarmstuetz = 0;

        [DataField("Wandsitzen", false, DataFieldTypes.Double)]
        public double Wandsitzen = 0;
    }

    #endregion
    #region ui

    public class ModuleUi : ModuleUIBase
    {
        public ModuleUi()
        {
            InitializeComponent();
        }
        public void SetRudernImHang(double value)
        {
            _rudernImHang = value;
            // Each single test change recalculates right away, so the display follows whichever
            // test changed last.
            CalcPoints();
        }

        /// <summary>
        /// Recalculates the sum, text, scale band and summary. Example: 2+3+2=7 gives band 2, 4
        /// gives band 1, 0.5 gives -1.
        /// </summary>
        private void CalcPoints()
        {
            _result = _rudernImHang + _unterarmstuetz + _wandsitzen;
            // With the invariant culture, 7.5 is shown as "7.5" in every locale.
            _textBeurteilung.Text = _result.ToString(CultureInfo.InvariantCulture);

            if (_result < 1)
            {
                // Below 1 point no band is shown.
                _pictureScale.Value = -1;
            }
            else
            {
                // Bands: 1 to 3 is 0, above 3 to 6 is 1, above 6 is 2.
                _pictureScale.Value = (_result > 6) ? 2 : ((_result > 3) ? 1 : (0));
            }
            // The summary gets the same invariant text as the text box.
            RefreshSummary(_result.ToString(CultureInfo.InvariantCulture));
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            foreach (ModuleDataSet set in datasets)
            {
                // Only an exact type match counts, so data sets of other modules in the list are
                // skipped.
                if (set.DataType == typeof(ModuleData))
                {
                    // With no stored record all values are set to 0, so nothing is left over from
                    // the previous customer.
                    if (set.DataSet.Count == 0)
                    {
                        _unterarmstuetz = 0;
                        _rudernImHang = 0;
                        _wandsitzen = 0;
                        CalcPoints();
                    }
                    else
                    {
                        // Only the first record is read.
                        ModuleData item = (ModuleData)set.DataSet[0];
                        _unterarmstuetz = item.Unterarmstuetz;
                        _rudernImHang = item.RudernImHang;
                        _wandsitzen = item.Wandsitzen;
                        CalcPoints();
                    }
                    // Repeats the summary already set in CalcPoints with the same text.
                    RefreshSummary(_textBeurteilung.Text);
                }
            }

            // The base implementation runs after the fields are loaded, whatever the loop found.
            return base.FillData(datasets);
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            foreach (ModuleDataSet set in datasets)
            {
                if (set.DataType == typeof(ModuleData))
                {
                    if (set.DataSet.Count == 0)
                    {
                        // Null makes RefreshSummary show "0 / 9 Punkte".
                        RefreshSummary(null);
                    }
                    else
                    {
                        ModuleData item = (ModuleData)set.DataSet[0];
                        // Reads the stored total without touching the UI fields; this uses the
                        // current culture, so 7.5 may show as "7,5" here but as "7.5" after
                        // CalcPoints.
                        RefreshSummary(item.Result.ToString());
                    }
                }
            }

            return base.PrepareData(datasets);
        }

        /// <summary>
        /// Null or empty input shows as "0 / 9 Punkte"; nothing happens when no summary controller
        /// exists.
        /// </summary>
        private void RefreshSummary(string punkte)
        {
            // Returns when either the UI instance or its summary controller is missing.
            if (EvmeVioUI.Instance?.SummaryController == null)
                return;
            if (string.IsNullOrEmpty(punkte))
                punkte = "0";
            // For a total of 7 the entry reads "7 / 9 Punkte".
            EvmeVioUI.Instance.SummaryController.SetValue("KonditionErgebnis", punkte + " / 9 Punkte");
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            foreach (ModuleDataSet set in datasets)
            {
                if (set.DataType == typeof(ModuleData))
                {
                    // Makes the record on first save so the index below is always valid.
                    if (set.DataSet.Count == 0)
                    {
                        // The new record's defaults are all replaced by the assignments that
                        // follow.
                        set.DataSet.Add(new ModuleData());
                    }

                    ModuleData data = (ModuleData)set.DataSet[0];
                    data.Result = _result;
                    data.RudernImHang = _rudernImHang;
                    data.Unterarmstuetz = _unterarmstuetz;
                    data.Wandsitzen = _wandsitzen;
                    // Stores the band of the last calculation, so the printed scale matches the
                    // screen.
                    data.ScaleIndex = _pictureScale.Value;

                    // Only the first matching data set is written.
                    break;
                }
            }

            // Returns true even when no matching data set was found; unlike FillData and
            // PrepareData, the base implementation is not called.
            return true;
        }

        public void SetUnterarmstuetz(double value)
        {
            _unterarmstuetz = value;
            CalcPoints();
        }

        public void SetWandsitzen(double value)
        {
            _wandsitzen = value;
            CalcPoints();
        }

        /// <summary>
        /// Sets the total to 0 and the band to -1 before the base reset runs.
        /// </summary>
        public override bool Reset(string id, ModuleInfo info)
        {
            _wandsitzen = 0;
            _unterarmstuetz = 0;
            _rudernImHang = 0;
            // With all three values at 0, the text becomes "0" and the summary "0 / 9 Punkte".
            CalcPoints();
            return base.Reset(id, info);
        }

        /// <summary>
        /// Holds the last sum from CalcPoints; CollectData saves this value instead of adding the
        /// three fields again.
        /// </summary>
        double _result;
        double _rudernImHang;
        double _unterarmstuetz;
        double _wandsitzen;

        #region component designer

        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        
        /// <summary>
        /// The scale control starts at -1, so no band shows until CalcPoints first runs.
        /// </summary>
        private void InitializeComponent()
        {
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure7 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock7 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock8 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock9 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock10 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock11 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock12 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._textBeurteilung = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelBeurteilung = new System.Windows.Forms.Label();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _textBeurteilung
            // 
            this._textBeurteilung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textBeurteilung.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBeurteilung.Location = new System.Drawing.Point(186, 56);
            this._textBeurteilung.Name = "_textBeurteilung";
            this._textBeurteilung.ReadOnly = true;
            this._textBeurteilung.Size = new System.Drawing.Size(70, 23);
            this._textBeurteilung.TabIndex = 84;
            // 
            // _labelBeurteilung
            // 
            this._labelBeurteilung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBeurteilung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelBeurteilung.Location = new System.Drawing.Point(76, 56);
            this._labelBeurteilung.Name = "_labelBeurteilung";
            this._labelBeurteilung.Size = new System.Drawing.Size(104, 24);
            this._labelBeurteilung.TabIndex = 85;
            this._labelBeurteilung.Text = "Punkte:";
            this._labelBeurteilung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureScale
            // 
            this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScale.Animate = true;
            scaleStructure7.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
            defaultScaleBlock7,
            defaultScaleBlock8,
            defaultScaleBlock9,
            defaultScaleBlock10,
            defaultScaleBlock11,
            defaultScaleBlock12};
            scaleStructure7.Id = null;
            this._pictureScale.CustomStructure = scaleStructure7;
            this._pictureScale.Location = new System.Drawing.Point(329, 59);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreen;
            this._pictureScale.Size = new System.Drawing.Size(273, 21);
            this._pictureScale.TabIndex = 83;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(261, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 24);
            this.label1.TabIndex = 86;
            this.label1.Text = "/ 9";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ModuleUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._textBeurteilung);
            this.Controls.Add(this._labelBeurteilung);
            this.Controls.Add(this._pictureScale);
            this.Name = "ModuleUi";
            this.Size = new System.Drawing.Size(690, 122);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            this.Controls.SetChildIndex(this._labelBeurteilung, 0);
            this.Controls.SetChildIndex(this._textBeurteilung, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Read-only; FillData reads its text back to refresh the summary.
        /// </summary>
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBeurteilung;
        private System.Windows.Forms.Label _labelBeurteilung;
        /// <summary>
        /// Its Value is the only place the current band is kept, and CollectData reads it from
        /// here.
        /// </summary>
        private EvmeVio.GUI.Controls.Common.ScaleControl _pictureScale;
        private System.Windows.Forms.Label label1;
        #endregion

        private System.ComponentModel.IContainer components;
    }
    #endregion
}
