/*
 * Shows the evaluation of one balance exercise in a module panel. Initialize puts the configured
 * thumbnail on the start button, and a click on that button calls the broker's createMeasurement
 * service with the configured exercise number. Results come in live through SetData or from stored
 * datasets through FillData, and CollectData writes the shown values back into the first record of
 * the matching dataset. Clicking the small picture swaps the two images, and _imagesSwitched lets
 * CollectData still store each image under its own field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Broker;
using EvmeVio.Modules.TheraBalance.InterfaceModule;

namespace EvmeVio.Modules.TheraBalance.Auswertung
{
    public partial class ModuleUI : EvmeVio.GUI.Controls.Modules.ModuleUIBase
    {
        /// <summary>
        /// Set only by Initialize and read by the start button handler, so Initialize must run
        /// before the button is clicked.
        /// </summary>
        private TBConfiguration _config;
        /// <summary>
        /// Its CreateDataObject type picks the dataset that FillData and CollectData use, and only
        /// the Module constructor sets it.
        /// </summary>
        private Module _module;
        /// <summary>
        /// True while the pictures are swapped from their loaded order, where _picture1 holds the
        /// result image and _picture2 the analysis image.
        /// </summary>
        private bool _imagesSwitched;
        public ModuleUI()
        {
            InitializeComponent();
        }

        public ModuleUI(Module module)
        {
            this._module = module;
            InitializeComponent();
        }

        public ModuleUI(TBConfiguration configuration)
        {
            InitializeComponent();
        }

        internal void Initialize(TBConfiguration configuration)
        {
            _config = configuration;
            // The thumbnail is looked up by resource name; a missing name yields null, and the
            // button then shows no image.
            Image thumb = (Image) EvmeVio.Modules.TheraBalance.Properties.Resources.ResourceManager.GetObject(configuration.ThumbnailImage);
            _buttonStartMeasurement.Text = "";
            _buttonStartMeasurement.Image = thumb;
        }

        private void buttonStartMeasurementClick(object sender, EventArgs e)
        {
            // The click does nothing when the service is not registered or resolves to null.
            if (ModuleBroker.Instance.ServiceAvailable("TheraBalanceInterface.createMeasurement"))
            {
                CreateMeasurementHandler measurer = (CreateMeasurementHandler)ModuleBroker.Instance.GetModuleService("TheraBalanceInterface.createMeasurement");
                if (measurer != null)
                {
                    measurer(_config.Exercise);
                }
            }
        }

        internal void SetData(TheraBalanceDataEventArgs result)
        {
            _tbPoints.Text = result.Points.ToString();
            _tbDescription.Text = result.Text;
            _tbBeurteilung.Text = result.Beurteilung.ToString();
            _pictureScale.Value = result.Index;
            // Fresh images are placed in their default order, so any earlier swap no longer
            // applies.
            _imagesSwitched = false;
            _picture1.Image = result.ResultImage;
            _picture2.Image = result.AnalysisImage; 
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            // A null list returns false without calling the base class.
            if (datasets == null) return false;
            foreach (ModuleDataSet dataset in datasets)
            {
                // Only datasets of this module's data type are read, and from each of them only
                // the first record.
                if ((dataset.DataSet != null) && (dataset.DataType == _module.CreateDataObject().GetType()))
                {
                    if (dataset.DataSet.Count > 0)
                    {
                        BaseModuleData data = (BaseModuleData)dataset.DataSet[0];

                        // ResultImageData is decoded into analyseImage and shown in _picture1, the
                        // same placement that SetData and the unswitched branch of CollectData
                        // use.
                        Image analyseImage = data.ResultImageData == null ? null : ImageTools.ImageFromByteArray((byte[])data.ResultImageData);
                        Image resultImage = data.AnalysisImageData == null ? null : ImageTools.ImageFromByteArray((byte[])data.AnalysisImageData);
                        _imagesSwitched = false;
                        // A stored -1 means that no value exists and is shown as empty text; for
                        // example, Points -1 shows "" and Points 12 shows "12".
                        _tbPoints.Text = data.Points == -1 ? "" : data.Points.ToString();
                        _tbBeurteilung.Text = data.Beurteilung == -1 ? "" : data.Beurteilung.ToString();
                        _tbDescription.Text = String.IsNullOrEmpty(data.Text) ? "" : data.Text;
                        _pictureScale.Value = data.MeasureIndex;
                        _picture1.Image = analyseImage;
                        _picture2.Image = resultImage; 
                    }
                }
            }
            return base.FillData(datasets);
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets == null) return false;
            // The fresh object serves both as the type key for matching and as the record added
            // when the dataset is empty.
            AbstractModuleData data = _module.CreateDataObject();
            foreach (ModuleDataSet dataset in datasets)
            {
                if (dataset.DataType == data.GetType())
                {
                    // A matching dataset with a null list makes the method return false before the
                    // base class runs.
                    if (dataset.DataSet == null) return false;
                    if (dataset.DataSet.Count == 0)
                    {
                        data.InternalId = ApplicationHelperTools.CreateId();
                        dataset.DataSet.Add(data);
                    }
                    BaseModuleData bdata = (BaseModuleData)dataset.DataSet[0];
                    // Empty text is stored as -1, the reverse of FillData; text that is not
                    // numeric makes Parse throw.
                    bdata.Beurteilung = String.IsNullOrEmpty(_tbBeurteilung.Text) ? -1 : Double.Parse(_tbBeurteilung.Text);
                    bdata.Points = String.IsNullOrEmpty(_tbPoints.Text) ? -1 : Int32.Parse(_tbPoints.Text);
                    bdata.Text = _tbDescription.Text;
                    bdata.MeasureIndex = _pictureScale.Value;
                    // When switched, _picture1 holds the analysis image, so the fields are read
                    // from the swapped boxes.
                    if (_imagesSwitched)
                    {
                        // A missing image is stored as an empty byte array, not as null.
                        bdata.AnalysisImageData = _picture1.Image == null ? new Byte[0] : ImageTools.ImageToByteArray(_picture1.Image);
                        bdata.ResultImageData = _picture2.Image == null ? new Byte[0] : ImageTools.ImageToByteArray(_picture2.Image);
                    }
                    else
                    {
                        bdata.AnalysisImageData = _picture2.Image == null ? new Byte[0] : ImageTools.ImageToByteArray(_picture2.Image);
                        bdata.ResultImageData = _picture1.Image == null ? new Byte[0] : ImageTools.ImageToByteArray(_picture1.Image);
                    }
                }
            }
            return base.CollectData(datasets);
        }

        public override bool Reset(string id, EvmeVio.Application.Modules.ModuleInfo info)
        {
            // Clears everything to the same empty state that FillData shows for -1 values and
            // missing images.
            _tbBeurteilung.Text = _tbPoints.Text = _tbDescription.Text = "";
            _pictureScale.Value = -1;
            _picture1.Image = _picture2.Image = null;
            return base.Reset(id, info);
        }

        private void pictureAnalyseClick(Object sender, EventArgs e)
        {
            // Toggling the flag on each swap means two clicks restore the original order and the
            // flag returns to false.
            _imagesSwitched = !_imagesSwitched;
            Image img = _picture1.Image;
            _picture1.Image = _picture2.Image;
            _picture2.Image = img;
        }

        
    }
}
