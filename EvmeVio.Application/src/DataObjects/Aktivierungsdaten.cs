/*
 * Holds how a customer was activated: the route, who recommended them, free remarks and a date.
 * The string setters store an empty string in place of null, so readers never see null for those
 * three values.
 */
using System;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// Some data about the activation of a EvmeVio customer.
    /// </summary>
    [Serializable]
    public class Aktivierungsdaten
    {
        private string _aktivierungsweg = string.Empty;
        private string _bemerkungen = string.Empty;
        /// <summary>
        /// DateTime.Now is read when the object is constructed, so an instance whose Datum is never
        /// set reports its own creation time.
        /// </summary>
        private DateTime _datum = DateTime.Now;
        private string _empfohlenVon = string.Empty;

        // Properties

        public string Aktivierungsweg
        {
            get
            {
                return _aktivierungsweg;
            }
            set
            {
                _aktivierungsweg = value ?? "";
            }
        }

        public string EmpfohlenVon
        {
            get
            {
                return _empfohlenVon;
            }
            set
            {
                _empfohlenVon = value ?? "";
            }
        }

        public string Bemerkungen
        {
            get
            {
                return _bemerkungen;
            }
            set
            {
                _bemerkungen = value ?? "";
            }
        }

        public DateTime Datum
        {
            get
            {
                return _datum;
            }
            set
            {
                _datum = value;
            }
        }
    }
}
