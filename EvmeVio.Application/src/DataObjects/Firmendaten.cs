using System;
using System.Xml.Serialization;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// A definition of company and occupational data.
    /// </summary>
    [Serializable]
    public class Firmendaten
    {
        /// <summary>
        /// The field names are abbreviations of the property names: bg is Berufsgenossenschaft, kk
        /// is Krankenkasse and rv is Rentenversicherung.
        /// </summary>
        private string _bg = string.Empty;
        private string _kk = string.Empty;
        private string _position = string.Empty;
        private string _rv = string.Empty;
        /// <summary>
        /// Every string defaults to "" and the setters replace null with "". The bool defaults to
        /// false.
        /// </summary>
        private bool _schonarbeitsplatz = false;
        private string _taetigkeit = string.Empty;
        /// <summary>
        /// ZugehoerigSeit defaults to construction time rather than a minimum date, so an unset
        /// value is indistinguishable from "since today".
        /// </summary>
        private DateTime _zugehoerigSeit = DateTime.Now;

        // Properties

        /// <summary>
        /// The position/designation of the customer's job.
        /// </summary>
        public string Position
        {
            get { return _position; }
            set { _position = value ?? ""; }
        }

        /// <summary>
        /// The job itself.
        /// </summary>
        public string Taetigkeit
        {
            get { return _taetigkeit; }
            set { _taetigkeit = value ?? ""; }
        }

        /// <summary>
        /// The pensioner's insurance (German: Rentenversicherung).
        /// </summary>
        public string Rentenversicherung
        {
            get { return _rv; }
            set { _rv = value ?? ""; }
        }

        /// <summary>
        /// Insurance against occupational diseases and accidents 
        /// (German: Berufsgenossenschaft).
        /// </summary>
        public string Berufsgenossenschaft
        {
            get { return _bg; }
            set { _bg = value ?? ""; }
        }

        /// <summary>
        /// Health insurance (German: Krankenkasse).
        /// </summary>
        public string Krankenkasse
        {
            get { return _kk; }
            set { _kk = value ?? ""; }
        }

        /// <summary>
        /// Is the customer on a special safe working place?
        /// </summary>
        public bool Schonarbeitsplatz
        {
            get { return _schonarbeitsplatz; }
            set { _schonarbeitsplatz = value; }
        }

        /// <summary>
        /// Since when is the customer working for the company?
        /// </summary>
        public DateTime ZugehoerigSeit
        {
            get { return _zugehoerigSeit; }
            set { _zugehoerigSeit = value; }
        }
    }
}
