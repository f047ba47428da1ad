/*
 * Holds bookkeeping data for a customer record: internal and import ids, lock and import state,
 * who created and changed it, the change dates and a version. ToString turns the version, the date
 * of the last change and the editor into a localized info line.
 */
using System;
namespace EvmeVio.Application.DataObjects
{
    [Serializable]
    public class CustomerInternal
    {
	    private String _internalId = "";
	    private String _template = "";
	    private Int32 _dbId = -1;
	    /// <summary>
	    /// The DateTime defaults take the clock time at the moment the object is created.
	    /// </summary>
	    private DateTime _lastCheck = DateTime.Now;
	    private String _createdBy = "";
	    private String _importId = "";
	    private DateTime _importDate = DateTime.Now;
	    private String _changedBy = "";
	    private DateTime _lastChange = DateTime.Now;
	    private DateTime _created = DateTime.Now;
		/// <summary>
		/// InternalId and ChangedBy turn null into an empty string, while ImportId and CreatedBy
		/// store null as given.
		/// </summary>
		public string InternalId { get { return _internalId; } set { _internalId = value ?? ""; } }
	    public bool Locked { get; set; }
        public string ImportId { get { return _importId; } set { _importId = value; } }
        public DateTime ImportDate { get { return _importDate; } set { _importDate = value; } }
        public bool IsImported { get; set; }
        public string ChangedBy { get { return _changedBy; } set { _changedBy = value ?? ""; } }
        public DateTime LastChange { get { return _lastChange; } set { _lastChange = value; } }
        public DateTime Created { get { return _created; } set { _created = value; } }
        public String CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
	    public Int32 State { get; set; }
	    public Int32 DbId { get { return _dbId; } set { _dbId = value; } }
		public Int32 Version { get; set; }

	    /// <summary>
        /// version, date of last change and editor as a localized info line
        /// </summary>
        /// <returns>actual state of the object as a string</returns>
        public override string ToString()
        {
            // The format string is looked up under the Customer type, not this class. FillParams
            // gets version, short date and editor in that order.
            var line = Globalization.GlobalizationManager.Instance.GetString(typeof(Customer), "customerInfoString");
            return ApplicationHelperTools.FillParams(line, new object[] { Version, LastChange.ToShortDateString(), ChangedBy });
        }
    }
}
