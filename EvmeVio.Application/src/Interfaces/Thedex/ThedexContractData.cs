
namespace EvmeVio.Application.Interfaces.Thedex
{
    //! \brief class for the thedex message section [ContractData]
    public class ThedexContractData
    {
    #region public constants

        //! \brief thedex message data section identifier constant
        public const string ThedexSectionIdentifyer = "ContractData";

        #endregion

    #region public members

        //! \brief member for the begin date of the training determined
        public string BeginDate;

        //! \brief member for the end date of the training determined
        public string EndDate;

        //! \brief member for the date, when the training termed has been canceled
        public string TerminationDate;

        //! \brief member for the date, when the training has been suspended
        public string SuspendBeginDate;

        //! \brief member for the date when the suspension ends
        public string SuspendEndDate;

        //! \brief member for optional additional information
        public string Description;

        #endregion

    #region constructor

        //! \param message the thedex message
        public ThedexContractData(ThedexMessage message)
        {
            // Holds the ContractData values as raw strings.
            BeginDate = message.Value(ThedexSectionIdentifyer, "BeginDate");
            EndDate = message.Value(ThedexSectionIdentifyer, "EndDate");
            TerminationDate = message.Value(ThedexSectionIdentifyer, "TerminationDate");
            SuspendBeginDate = message.Value(ThedexSectionIdentifyer, "SuspendBeginDate");
            SuspendEndDate = message.Value(ThedexSectionIdentifyer, "SuspendEndDate");
            Description = message.Value(ThedexSectionIdentifyer, "Description");

            //Check for alternative section header (xml2omb.e)
            if (string.IsNullOrEmpty(BeginDate))
            {
                BeginDate = message.Value(ThedexSectionIdentifyer, "ContractDataBegin");
            }
            if (string.IsNullOrEmpty(EndDate))
            {
                EndDate = message.Value(ThedexSectionIdentifyer, "ContractDataEnd");
            }
            if (string.IsNullOrEmpty(SuspendBeginDate))
            {
                SuspendBeginDate = message.Value(ThedexSectionIdentifyer, "RestPeriodBegin");
            }
            if (string.IsNullOrEmpty(SuspendEndDate))
            {
                SuspendEndDate = message.Value(ThedexSectionIdentifyer, "RestPeriodEnd");
            }
        }
    #endregion
    }
}
