using System;
using System.IO;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Interfaces.DravoNo;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.MuscleChecks.Summary;

namespace EvmeVio.Modules.DravoNo.InterfaceModule
{
    /// <summary>
    /// Starts a DravoNo measurement through the DravoNo interface (the "dravono.createMeasurement"
    /// service) and receives its result as IDravoNoMeasureListener: the scores go to the UI, the
    /// whole result to the "dravonoresult" watcher (which the result modules read) and a PDF report
    /// to the document list.
    /// </summary>
    public class Module : DeviceInterfaceModule, IDravoNoMeasureListener
    {
        public Module() : base("dravono.createMeasurement", "dravonoresult")
        {
            _ui = new ModuleUI { Module = this };
            _watcher = new SellazoDataWatcher();
        }

        public override long ActivationCode
        {
            get { return 0x2122; }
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

        protected override Delegate StartService => new CreateMeasurementHandler(CreateMeasurement);
        protected override IModuleDataWatcher ResultWatcher => _watcher;

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        /// <summary>
        /// The DravoNo interface, or null when it is not available (a start request is then dropped).
        /// </summary>
        private static ISellazo SellazoClient => EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("DravoNo")
            ? (ISellazo)EvmeVioApplication.Instance.Interfaces.GetInterface("DravoNo") : null;

        private void CreateMeasurement()
        {
            SellazoClient?.StartDravoNoMeasurement(this, ModuleBroker.Instance.CurrentCustomer);
        }

        private void ProcessPdfFile(string pdfFile)
        {
            var sellazoClient = SellazoClient;
            if (sellazoClient != null && sellazoClient.ProcessDocuments && File.Exists(pdfFile))
            {
                EvmeVioUI.Instance.CheckUpController.AddDocument(pdfFile, DocumentType.PDF);
            }
        }

        private readonly ModuleUI _ui;
        private readonly SellazoDataWatcher _watcher;
    }
}
