/*
 * Runs one back-check measurement. StartMeasure writes the customer's thedex file and passes it to
 * CallMeasurement with the module "backcheck", which launches the external caller and watches the
 * file's folder for a result XML. The hooks below pass the base class's events on to the stored
 * IBackCheckListener, and the result XML is read into a BackCheckData.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using log4net;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.DravoNo
{
    public class BackCheckMeasure: Measure
    {
        /// <summary>
        /// listener
        /// </summary>
        private IBackCheckListener _listener;

        /// <inheritdoc />
        protected override void OnMeasureStartet()
        {
            if (_listener != null) {
                _listener.BackCheckMeasurementStarted();
            }
        }

        protected override void OnMeasureFinished()
        {
            // FinishMeasure calls this after a result as well as after a cancel, so a delivered
            // result is followed by a second finished call with null arguments.
            if (_listener != null) {
                _listener.BackCheckMeasurementFinished(null, null);
            }
        }

        protected override void OnMeasureDataRecevied(Stream stream, string pdfFilename)
        {
            // ProcessMeasureData calls this while the result file is open; if the XML does not
            // deserialize, the exception goes back there and is shown as an import error.
            var data = BackCheckData.FromStream(stream);
            _listener.BackCheckMeasurementFinished(data, pdfFilename);
        }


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
        internal void StartMeasure(IBackCheckListener listener, SellazoConfiguration configuration, Customer customer, double height, double weight, Action<string> onFinished)
        {
            // These are set before launching, because the watcher callback can finish on another
            // thread and reads OnFinished and CustomerId.
            OnFinished = onFinished;
            CustomerId = customer.Internal.InternalId;
            _listener = listener;
            // wirte to file
            try
            {
                // If writing the file throws, the external caller is never started and only the
                // error dialog appears.
                ThedexFilename = SellazoThedexFileWriter.WriteThedexFile(customer, weight, height);
                CallMeasurement(configuration, "backcheck", ThedexFilename);

            }
            catch (Exception e)
            {
                Logger.Error(e);
                EvmeVioUI.Instance.ShowError("Ein Fehler ist beim Import aus sellazo aufgetreten.", e.Message, e, true);
            }
        }

        #endregion
    }
}
