using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Interfaces.DravoNo;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.DravoNo.InterfaceModule
{
    /// <summary>
    /// Starts a DravoNo measurement through the DravoNo interface and receives its result as
    /// IDravoNoMeasureListener: the scores go to the UI, the whole result to the "dravonoresult"
    /// watcher (which the result modules read) and a PDF report to the document list.
    /// </summary>
    public class Module : AbstractStatisticsModule, IDravoNoMeasureListener
    {
        public Module()
        {
            _ui = new ModuleUI { Module = this };
            _watcher = new SellazoDataWatcher();
        }

        public override long ActivationCode
        {
            get { return 0x2122; }
        }

        public override bool Required
        {
            get { return false; }
        }

        #region IDravoNoMeasureListener

        public void DravoNonMeasurementStarted()
        {
            _ui.ShowWaitingMode();
        }

        /// <summary>
        /// The interface reports the data first and then (null, null) when the measure is finished;
        /// either call ends the waiting mode.
        /// </summary>
        public void DravoNoMeasurementFinished(DravoNoData data, string pdfFilename)
        {
            // The device callback arrives on a watcher thread.
            if (_ui.InvokeRequired)
            {
                _ui.Invoke(new Action<DravoNoData, string>(DravoNoMeasurementFinished), data, pdfFilename);
                return;
            }

            if (data != null)
            {
                // Scores are cut, not rounded, to one decimal.
                _ui.SetData(data.TotalScore.TruncateDigits(1), data.RoMAllOverScore.TruncateDigits(1),
                    data.SymmetryAllOverScore.TruncateDigits(1), data.HarmonyIsValid, data.HarmonyScore.TruncateDigits(1));
                _watcher.OnSellazoDataChanged(data);
            }

            if (!string.IsNullOrEmpty(pdfFilename))
            {
                ProcessPdfFile(pdfFilename);
            }

            _ui.ResetWaitingMode();
        }

        #endregion

        public override void RegisterToWatchers(IModuleBroker broker)
        {
        }

        protected override void Configure(XmlNode config)
        {
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        /// <summary>
        /// Publishes the start service the UI's button calls and the watcher the result modules
        /// register to (under this module's id).
        /// </summary>
        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleService("dravono.createMeasurement", new CreateMeasurementHandler(CreateMeasurement));
            broker.AddModuleDataWatcher(ID, "dravonoresult", _watcher);
        }

        private void CreateMeasurement()
        {
            // Without the DravoNo interface the request is dropped.
            if (!EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("DravoNo"))
            {
                return;
            }

            ISellazo sellazoClient = (ISellazo)EvmeVioApplication.Instance.Interfaces.GetInterface("DravoNo");
            sellazoClient.StartDravoNoMeasurement(this, ModuleBroker.Instance.CurrentCustomer);
        }

        private void ProcessPdfFile(string pdfFile)
        {
            ISellazo sellazoClient = (ISellazo)EvmeVioApplication.Instance.Interfaces.GetInterface("DravoNo");
            if (sellazoClient != null && sellazoClient.ProcessDocuments && File.Exists(pdfFile))
            {
                EvmeVioUI.Instance.CheckUpController.AddDocument(pdfFile, DocumentType.PDF);
            }
        }

        private readonly ModuleUI _ui;
        private readonly SellazoDataWatcher _watcher;
    }
}
