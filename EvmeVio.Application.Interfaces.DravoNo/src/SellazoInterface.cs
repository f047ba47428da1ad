/*
 * Keeps at most one running measurement per customer internal id and starts DravoNo or back-check
 * measurements only when the loaded SellazoConfiguration enables them. Each start registers a new
 * Measure under the customer's id and passes RemoveMeasurementFromMap as the finished callback, so
 * the entry is dropped when the measure finishes or when FinishMeasurement cancels it. The
 * configuration arrives as a user XML string, and the availability checks stay false until one is
 * loaded.
 */
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.DravoNo
{

    public class SellazoInterface : BaseEvmeVioInterface, ISellazo
    {

        /// <summary>
        /// current configuration
        /// </summary>
        private SellazoConfiguration _config = null;

        /// <summary>
        /// existing measures
        /// </summary>
        private Dictionary<string, Measure> _measures;

        public SellazoInterface()
        {
            _measures = new Dictionary<string, Measure>();
        }


        #region config methodes

        /// <inheritdoc />
        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
            // nothing to do so far
        }

        /// <inheritdoc />
        protected override void StartUpService()
        {
        }

        /// <summary>
        /// Each check needs four things: the interface active, a loaded configuration, its isActive
        /// flag and the module's own flag. For example, if IsActive is true but the configuration's
        /// IsActive is false, all three checks are false.
        /// </summary>
        public bool IsBackCheckMeasureAvailable => IsActive && _config != null && _config.IsActive && _config.BackCheckActive;

        public bool IsDravoNoMeasureAvailable => IsActive && _config != null && _config.IsActive && _config.MobeFitActvice;

        public bool IsBackScanMeasureAvailable => IsActive && _config != null && _config.IsActive && _config.BackScanActive;

        /// <inheritdoc />
        protected override void ProcessUserConfiguration(string userConfig)
        {
            // FromXml already returns a default object for empty or unparsable XML, and that
            // default has every flag false, so all measurements are then unavailable.
            _config = SellazoConfiguration.FromXml(userConfig) ?? new SellazoConfiguration();
        }

        /// <inheritdoc />
        protected override void ShutDownService()
        {
        }

        #endregion


        #region user interface methodes

        protected override void CleanUp()
        {
        }

        public void StartDravoNoMeasurement(IDravoNoMeasureListener listener, Customer customer)
        {
            if (!IsDravoNoMeasureAvailable) {
                return;
            }
            var measure = new DravoNoMeasure();
            bool added;
            // The check and the add happen under one lock, so two starts at the same time for one
            // customer register only one measure; a request while one is already running is
            // ignored.
            lock (_measures) {
                added = !_measures.ContainsKey(customer.Internal.InternalId);
                if (added) {
                    _measures.Add(customer.Internal.InternalId, measure);
                }
            }
            if (added) {
                // Passing -1 for height and weight leaves those fields empty in the thedex file,
                // because the writer only writes positive values.
                measure.StartMeasure(listener, _config, customer, -1, -1, RemoveMeasurementFromMap);
            }
        }

        public void StartBackScanMeasurement(IBackScanListener listener, Customer customer)
        {
            if (!IsBackScanMeasureAvailable) {
                return;
            }
        }

        public void StartBackCheckMeasurement(IBackCheckListener listener, Customer customer, double height, double weight)
        {
            if (!IsBackCheckMeasureAvailable) {
                return;
            }
            var measure = new BackCheckMeasure();
            bool added;
            lock (_measures) {
                added = !_measures.ContainsKey(customer.Internal.InternalId);
                if (added) {
                    _measures.Add(customer.Internal.InternalId, measure);
                }
            }
            if (added) {
                measure.StartMeasure(listener, _config, customer, height, weight, RemoveMeasurementFromMap);
            }
        }

        /// <summary>
        /// The finished callback can run on a watcher thread, so the dictionary is locked.
        /// </summary>
        private void RemoveMeasurementFromMap(string customerId) {
            // This runs from FinishMeasure, both after a result and after a cancel; a missing key
            // is ignored.
            lock (_measures) {
                if (_measures.ContainsKey(customerId)) {
                    _measures.Remove(customerId);
                }
            }
        }

        public void FinishMeasurement(string customerId)
        {
            Measure measure;
            lock (_measures) {
                // Only the lookup is locked. CancelMeasure deletes files and then calls back into
                // RemoveMeasurementFromMap.
                _measures.TryGetValue(customerId, out measure);
            }
            if (measure != null) {
                measure.CancelMeasure();
            }
        }

        public bool ProcessDocuments => _config.ProcessDocuments;

        #endregion
    }
}
