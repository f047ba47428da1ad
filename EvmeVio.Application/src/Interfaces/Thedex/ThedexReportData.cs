namespace EvmeVio.Application.Interfaces.Thedex
{
    //! \brief class for the thedex message section [ReportData]
    public class ThedexReportData
    {
        #region public constants

        //! \brief thedex message data section identifier constant
        public const string ThedexSectionIdentifyer = "ReportData";

        #endregion

        #region public members

        //! \brief member for the date of the report
        public string ReportDate = "";

        //! \brief member for the time of the report
        public string ReportTime = "";

        //! \brief member for the report description
        public string ReportDescription = "";

        //! \brief member for the report therapist
        public string ReportTherapist = "";

        //! \brief member for the report type
        public string ReportType = ""; 

        //! \brief member for the report file
        public string ReportFile = "";

        #endregion

        #region constructor
        //! \param message the thedex message
        public ThedexReportData(ThedexMessage message)
        {
            // Holds the ReportData values as raw strings, with ReportFile a path as sent by the
            // message.
            ReportDate = message.Value(ThedexSectionIdentifyer, "ReportDate");
            ReportTime = message.Value(ThedexSectionIdentifyer, "ReportTime");
            ReportDescription = message.Value(ThedexSectionIdentifyer, "ReportDescription");
            ReportTherapist = message.Value(ThedexSectionIdentifyer, "ReportTherapist");
            ReportType = message.Value(ThedexSectionIdentifyer, "ReportType");
            ReportFile = message.Value(ThedexSectionIdentifyer, "ReportFile");
        }
        #endregion
    }
}
