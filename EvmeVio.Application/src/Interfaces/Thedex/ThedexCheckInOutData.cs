using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.Thedex
{
	/// <summary>
	/// Holds the values of the CheckInOutData section of a Thedex message, with dates and times
	/// kept as unparsed strings.
	/// </summary>
	public class ThedexCheckInOutData
	{
		#region public section identifier constant
		public const string ThedexSectionIdentifyer = "CheckInOutData";	
		#endregion
		
		#region public members

		//! \brief member for the thedex check in event type
        public ThedexCustomer.ThedexCheckInEventType Event = ThedexCustomer.ThedexCheckInEventType.OUT;
        
		//! \brief member for the thedex check in date
	    public string CheckInDate = "";
        
		//! \brief member for the thedex check in time
	    public string CheckInTime = "";
        
		//! \brief member for the thedex check out date
	    public string CheckOutDate = "";
        
		//! \brief member for the thedex check out time
	    public string CheckOutTime = "";

        //! \brief optional description
        public string Description = "";
        
		#endregion
		
		#region constructor
		
		//! \param message the thedex file message
		public ThedexCheckInOutData(ThedexMessage message)
		{
            // Event stays at its initial OUT only until this line, because the constructor always
            // overwrites it.
            Event = ThedexCustomer.ThedexCheckInEventTypeEncoding(message.Value(ThedexSectionIdentifyer, "Event"));
            CheckInDate = message.Value(ThedexSectionIdentifyer, "CheckInDate");
			CheckInTime = message.Value(ThedexSectionIdentifyer, "CheckInTime");
			CheckOutDate = message.Value(ThedexSectionIdentifyer,"CheckOutDate");
			CheckOutTime = message.Value(ThedexSectionIdentifyer,"CheckOutTime");
            Description = message.Value(ThedexSectionIdentifyer, "Description");

		}
		
		#endregion
	}
}
