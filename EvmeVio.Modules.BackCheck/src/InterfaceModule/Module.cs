/*
 * Runs back measurements through the DravoNo interface and turns their results into UI values,
 * watcher notifications, attached PDF documents and report output. A broker service call reaches
 * CreateMeasurement, which needs the interface and stored body data before it starts a measurement
 * with this Module as listener. The interface reports back through BackCheckMeasurementStarted and
 * BackCheckMeasurementFinished. The latter moves to the UI thread, fills the UI from the scores,
 * passes the data to the watcher registered as "backcheckresult" and attaches the PDF. ModuleData
 * stores five scores, with -1 meaning no value, and turns them into report parameters, averages
 * and an XML data item with rendered scale images.
 */
namespace EvmeVio.Modules.BackCheck.InterfaceModule
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;

    using EvmeVio.Application;
    using EvmeVio.Application.Broker;
    using EvmeVio.Application.Database;
    using EvmeVio.Application.Database.Attributes;
    using EvmeVio.Application.DocumentManagement;
    using EvmeVio.Application.Interfaces.DravoNo;
    using EvmeVio.Application.Modules;
    using EvmeVio.Application.Statistics;

    using EvmeVio.GUI.Controls;

    using EvmeVio.Localization;

    using EvmeVio.Modules.RequiredModules.Koerperdaten;


    /// <summary>
    /// Starts a back measurement through the DravoNo interface and receives its result as
    /// IBackCheckListener, updating the UI, the data watcher and the document list.
    /// </summary>
    public class Module : AbstractStatisticsModule, IBackCheckListener
    {
        /// <summary>
        /// Creates the UI, bound back to this module, and the watcher; both live as long as the
        /// module. CreateUserInterface hands out this same UI instance, so the listener callbacks
        /// update the UI the user sees.
        /// </summary>
        public Module()
        {
            _ui = new ModuleUI { Module =this};
            _watcher = new SellazoDataWatcher();
        }

        public override long ActivationCode
        {
            get => 8482;
        }

        public override bool Required
        {
            get
            {
                return false;
            }
        }

        #region IBackCheckListener
        public void BackCheckMeasurementStarted()
        {
            _ui.ShowWaitingMode();
        }

        /// <summary>
        /// May be called off the UI thread; in that case it re-invokes itself synchronously on the
        /// UI thread and returns, so everything below runs on the UI thread. Null data skips the
        /// score display and the watcher. The window is still brought forward, the PDF handled and
        /// waiting mode reset.
        /// </summary>
        public void BackCheckMeasurementFinished(BackCheckData data, string pdfFilename)
        {
            if (_ui.InvokeRequired)
            {
                _ui.Invoke(new Action<BackCheckData, string>(BackCheckMeasurementFinished), data, pdfFilename);
                return;
            }

            if (data != null)
            {
                ProcessData(data);
                // The watcher registered under "backcheckresult" in RegisterWatchers passes the
                // new result on to whoever watches this module's data.
                _watcher.OnSellazoDataChanged(data);
            }

            EvmeVioUI.Instance.BringToFront();

            if (!string.IsNullOrEmpty(pdfFilename))
            {
                ProcessPdfFile(pdfFilename);
            }

            // Waiting mode ends only after the PDF has been handed over, and it also ends when
            // both data and filename are missing.
            _ui.ResetWaitingMode();
        }

        #endregion

        /// <summary>
        /// Nothing is registered here; the service and watcher registration happens in
        /// RegisterWatchers.
        /// </summary>
        public override void RegisterToWatchers(IModuleBroker broker)
        {
        }

        protected override void Configure(XmlNode config)
        {
        }

        protected override System.Collections.Generic.List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        /// <summary>
        /// Exposes CreateMeasurement as the broker service "backcheck.createMeasurement", the entry
        /// point that starts a measurement.
        /// </summary>
        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleService("backcheck.createMeasurement", new CreateMeasurementHandler(CreateMeasurement));

            broker.AddModuleDataWatcher(ID, "backcheckresult", _watcher);
        }

        /// <summary>
        /// Starts a measurement for the current customer, using the height and weight from the
        /// body-data service.
        /// </summary>
        private void CreateMeasurement()
        {
            // Without the DravoNo interface the request is dropped silently.
            if (!EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("DravoNo"))
            {
                return;
            }

            ISellazo sellazoClient = (ISellazo)EvmeVioApplication.Instance.Interfaces.GetInterface("DravoNo");

            KoerperdatenResult? bodyData = GetBodyData();
            // Stops with a message when no body data exists, or when height and weight are both
            // zero or below. A single positive value lets the measurement start, e.g. height 180
            // with weight 0.
            if (!bodyData.HasValue || (bodyData.Value.Height <= 0 && bodyData.Value.Weight <= 0))
            {
                ApplicationHelperTools.ShowConfirm(EvmeVio.Localization.Application.BackCheck_EnterBodyDataFirstMessage);
                return;
            }

            // Passes this module as listener, so the interface reports progress through
            // BackCheckMeasurementStarted and BackCheckMeasurementFinished.
            sellazoClient.StartBackCheckMeasurement(this, ModuleBroker.Instance.CurrentCustomer, bodyData.Value.Height, bodyData.Value.Weight);
        }

        /// <summary>
        /// Asks the "Koerperdaten.persistent" broker service for the current customer's stored body
        /// data, keyed by the customer's internal id. Returns null if the service is missing or is
        /// not a KoerperdatenPersistentService delegate.
        /// </summary>
        private KoerperdatenResult? GetBodyData()
        {
            if (ModuleBroker.Instance.ServiceAvailable("Koerperdaten.persistent"))
            {
                KoerperdatenPersistentService service = ModuleBroker.Instance.GetModuleService("Koerperdaten.persistent") as KoerperdatenPersistentService;
                if (service != null)
                {
                    return service(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                }
            }

            return null;
        }

        /// <summary>
        /// Looks up each body region by its exact name in data.Areas and takes the first match. A
        /// region that was not delivered goes to the UI as -1 before truncation, alongside the
        /// total score.
        /// </summary>
        private void ProcessData(BackCheckData data)
        {
            BackCheckArea rumpf = data.Areas.FirstOrDefault(area => area.RegionName == "RUMPF");
            BackCheckArea hws = data.Areas.FirstOrDefault(area => area.RegionName == "HWS");
            BackCheckArea oberkoerper = data.Areas.FirstOrDefault(area => area.RegionName == "OBERKÖRPER");
            BackCheckArea bein = data.Areas.FirstOrDefault(area => area.RegionName == "BEIN");

            _ui.SetData(
                data.BackCheckScore.TruncateDigits(1), 
                (rumpf?.AreaScore ?? -1d).TruncateDigits(1), 
                (hws?.AreaScore ?? -1d).TruncateDigits(1), 
                (oberkoerper?.AreaScore ?? -1d).TruncateDigits(1), 
                (bein?.AreaScore ?? -1d).TruncateDigits(1)
                );
        }

        /// <summary>
        /// Also marshals itself onto the UI thread. The PDF is attached to the check-up documents
        /// only when the interface is present, ProcessDocuments is true and the file exists;
        /// otherwise the file is ignored.
        /// </summary>
        private void ProcessPdfFile(string pdfFile)
        {
            if (_ui.InvokeRequired)
            {
                _ui.Invoke(new Action<string>(ProcessPdfFile), pdfFile);
                return;
            }

            ISellazo sellazoClient = (ISellazo)EvmeVioApplication.Instance.Interfaces.GetInterface("DravoNo");

            if (sellazoClient != null)
            {
                if (sellazoClient.ProcessDocuments && File.Exists(pdfFile))
                {
                    EvmeVioUI.Instance.CheckUpController.AddDocument(pdfFile, DocumentType.PDF);
                }
            }
        }

        private readonly ModuleUI _ui;
        private readonly SellazoDataWatcher _watcher;
    }

    /// <summary>
    /// Stored row of interface results in table BackCheckInterface. Each score defaults to -1,
    /// which the report and XML code treat as not measured.
    /// </summary>
    [DataTable("BackCheckInterface")]
    public class ModuleData : AbstractReportModuleData
    {
        [DataField("CervicalScore", true, DataFieldTypes.Double)]
        public double CervicalScore = -1d;

        [DataField("CoreScore", true, DataFieldTypes.Double)]
        public double CoreScore = -1d;

        [DataField("LowerBodyScore", true, DataFieldTypes.Double)]
        public double LowerBodyScore = -1d;

        [DataField("TotalScore", true, DataFieldTypes.Double)]
        public double TotalScore = -1d;

        [DataField("UpperBodyScore", true, DataFieldTypes.Double)]
        public double UpperBodyScore = -1d;

        /// <summary>
        /// Averages the parameters' values, rounded to two decimals; an empty array returns 0. Only
        /// int and double values add to the sum, yet every parameter counts in the divisor. For
        /// example, int 2, double 3.5 and one parameter of another type give 5.5 / 3 = 1.83.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
            {
                return 0;
            }

            double sum = 0;
            foreach (var reportParameter in parameter)
            {
                if (reportParameter.ParameterType == typeof(int))
                {
                    sum += (int)reportParameter.Parameter;
                }

                if (reportParameter.ParameterType == typeof(double))
                {
                    sum += (double)reportParameter.Parameter;
                }
            }

            return Math.Round(sum / parameter.Length, 2);
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.Colored100PercentScale);
        }

        /// <summary>
        /// Reports only the total score. Returns null while TotalScore is negative (e.g. the
        /// default -1) or when the related check is missing or deleted, so such records drop out of
        /// statistics.
        /// </summary>
        public override IReportParameter ToReportParameter(string providerId, EvmeVio.Application.DataObjects.Customer customer, EvmeVio.Application.DataObjects.Check relatedCheck)
        {
            if (TotalScore < 0 || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            // The scale index comes from BackCheckScaleConverter, the same conversion CreateScale
            // uses for the rendered images.
            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), TotalScore, BackCheckScaleConverter.GetScaleIndex(TotalScore));
        }

        /// <summary>
        /// Builds the "dataitem" element for printing. print is "true" only when the data came from
        /// the interface, because bool.ToString gives "True" and is lower-cased here. For each
        /// score, -1 sets its Available flag to "false"; any other value sets the flag, a scale id
        /// attribute and a scale image stored in images under that id.
        /// </summary>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, System.Collections.Generic.Dictionary<string, System.Drawing.Image> images)
        {
            XmlElement dravono = doc.CreateElement("dataitem");
            dravono.SetAttribute("print", (BackCheckDataTools.GetDataSource(this) == DataSource.FromInterface).ToString().ToLower());
            dravono.SetAttribute("name", "EvmeVio.Modules.BackCheck.BackCheckInterface.ModuleData");
            dravono.SetAttribute("totalScore", $"{TotalScore.TruncateDigits(1):N1}");
            dravono.SetAttribute("coreScore", $"{CoreScore.TruncateDigits(1):N1}");
            dravono.SetAttribute("cervicalScore", $"{CervicalScore.TruncateDigits(1)}");
            dravono.SetAttribute("upperBodyScore", $"{UpperBodyScore.TruncateDigits(1):N1}");
            dravono.SetAttribute("lowerBodyScore", $"{LowerBodyScore.TruncateDigits(1):N1}");

            if (TotalScore != -1)
            {
                dravono.SetAttribute("totalScoreAvailable", "true");
                dravono.SetAttribute("totalScaleId", "backcheck.totalScore");
                CreateScale(TotalScore, "backcheck.totalScore", images);
            }
            else
            {
                dravono.SetAttribute("totalScoreAvailable", "false");
            }

            if (CoreScore != -1)
            {
                dravono.SetAttribute("coreScoreAvailable", "true");
                dravono.SetAttribute("coreScaleId", "backcheck.coreScore");
                CreateScale(CoreScore, "backcheck.coreScore", images);
            }
            else
            {
                dravono.SetAttribute("coreScoreAvailable", "false");
            }

            if (CervicalScore != -1)
            {
                dravono.SetAttribute("cervicalScoreAvailable", "true");
                dravono.SetAttribute("cervicalScoreId", "backcheck.cervicalScore");
                CreateScale(CervicalScore, "backcheck.cervicalScore", images);
            }
            else
            {
                dravono.SetAttribute("cervicalScoreAvailable", "false");
            }

            if (UpperBodyScore != -1)
            {
                dravono.SetAttribute("upperBodyScoreAvailable", "true");
                dravono.SetAttribute("upperBodyScoreId", "backcheck.upperBodyScore");
                CreateScale(UpperBodyScore, "backcheck.upperBodyScore", images);
            }
            else
            {
                dravono.SetAttribute("upperBodyScoreAvailable", "false");
            }

            if (LowerBodyScore != -1)
            {
                dravono.SetAttribute("lowerBodyScoreAvailable", "true");
                dravono.SetAttribute("romScaleId", "backcheck.lowerBodyScore");
                CreateScale(LowerBodyScore, "backcheck.lowerBodyScore", images);
            }
            else
            {
                dravono.SetAttribute("lowerBodyScoreAvailable", "false");
            }

            // images.Add throws on an existing key, so the dictionary must not already hold
            // "backcheckLogo" or any of the scale ids added above.
            dravono.SetAttribute("backcheckLogo", "backcheckLogo");
            images.Add("backcheckLogo", EvmeVio.Modules.BackCheck.Properties.Resources.syraviklogo);

            return dravono;
        }

        /// <summary>
        /// Draws the value on a 900x60 white bitmap. The scale fills only the top-left third,
        /// 300x20 pixels, and RenderValue marks the value inside the area that RenderScale returns.
        /// Values of -1 or below produce no image. The Graphics is disposed here, while the bitmap
        /// passes to whoever holds images.
        /// </summary>
        private void CreateScale(double value, string scaleId, Dictionary<string, Image> images)
        {
            if(value > -1)
            {
                ScaleRenderer scale = new ScaleRenderer(ScaleType.Colored100PercentScale, BackCheckScaleConverter.GetScaleIndex(value));
                Image image = new Bitmap(900, 60);
                Graphics g = Graphics.FromImage(image);
                g.Clear(Color.White);

                Rectangle rect = new Rectangle(0, 0,  image.Width/3, image.Height/3);

                RectangleF renderRect =
                    scale.RenderScale(
                        g,
                        rect,
                        true,
                        255,
                        3);
                scale.RenderValue(g, renderRect, 255, 3);

                g.Dispose();

                images.Add(scaleId, image);
            }
        }
    }
}
