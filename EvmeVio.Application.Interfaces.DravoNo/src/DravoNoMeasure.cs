using System;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using log4net;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.DravoNo
{
    /// <summary>
    /// this class implements behavior to capture sellazo measurement data
    /// </summary>
    /// <remarks> this class is one-time-used, that means, one instance represents one measurement</remarks>
    internal class DravoNoMeasure: Measure
    {
        /// <summary>
        /// listener
        /// </summary>
        private IDravoNoMeasureListener _listener;

        #region optional override

        /// <inheritdoc />
        protected override void OnMeasureStartet()
        {
            if (_listener != null) {
                _listener.DravoNonMeasurementStarted();
            }
        }

        protected override void OnMeasureFinished()
        {
            if (_listener != null) {
                _listener.DravoNoMeasurementFinished(null, null);
            }
        }

        protected override void OnMeasureDataRecevied(Stream stream, string pdfFilename)
        {
            var data = DravoNoData.FromStream(stream);
            _listener.DravoNoMeasurementFinished(data, pdfFilename);
        }

        #endregion

        #region measuring methodes

        /// <summary>
        /// start the measurement
        /// </summary>
        /// <param name="listener">the listener to be called when measurement is finished</param>
        /// <param name="configuration">the configuration</param>
        /// <param name="customer">the customer</param>
        /// <param name="height">the person's height [cm]</param>
        /// <param name="weight">the person's weight [kg]</param>
        /// <param name="onFinished">callback</param>
        internal void StartMeasure(IDravoNoMeasureListener listener, SellazoConfiguration configuration, Customer customer, double height, double weight, Action<string> onFinished)
        {
            OnFinished = onFinished;
            CustomerId = customer.Internal.InternalId;
            _listener = listener;
            // wirte to file
            try {
                // The writer's parameters are (customer, weight, height), so weight is passed
                // before height.
                ThedexFilename = SellazoThedexFileWriter.WriteThedexFile(customer, weight, height);
                CallMeasurement(configuration, "dravono", ThedexFilename);

            }
            catch (Exception e) {
                Logger.Error(e);
                EvmeVioUI.Instance.ShowError("Ein Fehler ist beim Import aus dravono aufgetreten.", e.Message, e, true);
            }
        }
        #endregion

    }
}
