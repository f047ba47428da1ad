using System;

namespace EvmeVio.Application.Statistics
{
    /// <summary>
    ///     Allgemeine Klasse zum Speichern der Check-Daten
    /// </summary>
    public class ReportParameter : IReportParameter
    {
        private readonly DateTime _dateTime;
        private readonly string _id;
        /// <summary>
        /// Index of the check in the customer history; optional, so callers may pass a placeholder
        /// value.
        /// </summary>
        private readonly int _index;
        private readonly Type _type;
        private readonly object _value;

        /// <summary>
        ///     Erstellt ein neues Parameterobjekt
        /// </summary>
        /// <param name="id">Parameter ID</param>
        /// <param name="date">Das Datum zu Report (ggf. Checkdatum)</param>
        /// <param name="type">Typ des Reports (für z.B. Wertebereich für ungültige Werte)</param>
        /// <param name="value">Eigentlicher Messwert bzw. Wert dieses Reports</param>
        /// <param name="index">Index dieses Reports im Checkverlauf des Kunden, sofern ermittelbar (optional)</param>
        public ReportParameter(string id, DateTime date, Type type, object value, int index)
        {
            _id = id;
            _dateTime = date;
            _type = type;
            _value = value;
            _index = index;
        }

        /// <summary>
        ///     Id des für Statistiken verwendeten Parameters,zumeist id des Moduls, ggf also id von z.B. "Gewicht" als eindeutige
        ///     Id.
        /// </summary>
        public string ReportParameterId
        {
            get { return _id; }
        }

        /// <summary>
        ///     Datum, meist Check-Datum des Reports.
        /// </summary>
        public DateTime DataTime
        {
            get { return _dateTime; }
        }

        /// <summary>
        ///     Typ des Reports, z.B. zur Verifikation
        /// </summary>
        public Type ParameterType
        {
            get { return _type; }
        }

        /// <summary>
        ///     Messwert oder Wert dieses Reports
        /// </summary>
        public object Parameter
        {
            get { return _value; }
        }

        /// <summary>
        ///     Check-Index dieses Reports, sofern bestimmbar.
        /// </summary>
        public int ScaleIndex
        {
            get { return _index; }
        }
    }
}
