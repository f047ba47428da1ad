using System;

namespace EvmeVio.Modules.EasyTorque.InterfaceModule {
    /// <summary>
    /// The last values of one measurement in this check, kept by the interface module for the CSV
    /// export (one line per record).
    /// </summary>
    internal class MeasurementRecord {

        internal MeasurementRecord(string moduleId, string measurementId) {
            ModuleId = moduleId;
            MeasurementID = measurementId;
        }

        internal string ModuleId { get; set; }

        internal string MeasurementID { get; private set; }

        internal string Title { get; set; }

        internal DateTime MeasureDate { get; set; }

        /// <summary>
        /// The test code (see Module.GetMeasurementType).
        /// </summary>
        internal int TypMessung { get; set; }

        /// <summary>
        /// Maximal force in newton.
        /// </summary>
        internal double Maximalkraft { get; set; }

        internal double RelativeIsometrischeKRaft { get; set; }

        internal double Referenzwert { get; set; }

        internal double ProzentVonReferenz { get; set; }
    }
}
