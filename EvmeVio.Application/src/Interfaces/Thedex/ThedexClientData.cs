using System;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.Thedex
{
    /// <summary>
    /// Holds the client fields of a Thedex message, read from either the Client or the
    /// ClientNewData section.
    /// </summary>
    public class ThedexClientData
    {
        #region public constants

        //! \brief thedex client data section identifier constant
        public const string SectionIdentifyer = "Client";

        //! \brief thedex client data section identifier constant for X2 messages
        public const string SectionIdentifyerNewData = "ClientNewData";

        #endregion

        #region public members

        //! \brief member for the title
        public string CTitle;

        //! \brief member for the last name
        public string CLastName;

        //! \brief member for the first name
        public string CFirstName;

        //! \brief member for clients height
        public string CHeight;

        //! \brief member for the clients weight
        public string CWeight;

        //! \brief member for the street
        public string CStreet;

        //! \brief member for the zip code
        public string CZip;

        //! \brief member for the town
        public string CTown;

        //! \brief member for birthday
        public DateTime CBirthday = new DateTime(1900,1,1);
        
        //! \brief member for the valid birthday flag
        public bool CBirthdayIsValid;

        //! \brief member for the sex
        public ThedexCustomer.ThedexSex CSex = ThedexCustomer.ThedexSex.Unknown;

        //! \brief member for the country ISO code
        public string CCountryCode = "";

        //! \brief member for the country
        public string CCountry = "";

        //! \brief member for the phone number
        public string CTelephone = "";

        //! \brief member for the fax number
        public string CFax = "";

        //! \brief member for the CheckInID
        public string CCheckInID = "";

        //! \brief member for the insurance ID
        public string InsuranceID = "";

        //! \brief member for the client insurance ID
        public string InsuranceClientID = "";

        //! \brief enum-member for the insurance status
        public ThedexCustomer.ThedexInsuranceStatus InsuranceStatus = ThedexCustomer.ThedexInsuranceStatus.PrivatpatientSelbstzahler;

        //! \brief member for the insurance debit number
        public string InsuranceDebitnumber = "";

        //! \brief member for the clinic department number
        public string ClinicDepartment = "";

        //! \brief member for the clinic room number
        public string ClinicRoomNumber = "";

        //! \brief member for the clinic case number
        public string ClinicCaseNumber = "";

        //! \brief member for e-mail address
        public string EMail = "";

        //! \brief member for mobile phone number
        public string CellularPhone = "";

        //! \brief member for the bank identification code
        public string CBankIdendificationCode = "";

        //! \brief member for the bank name
        public string CBankName = "";

        //! \brief member for the customer account
        public string CustomerAccount = "";

        //! \brief member for the account number
        public string CAccountNumber = "";

        //! \brief member for the alternative Name of the Account holder when the account does not belong to the customer
        public string CAlternativeAccountHolder = "";

        //! \brief IBAN
        public string CIBAN = "";

        //! \brief BIC
        public string CBIC = "";

        //! \brief member for the number if UserDefined
        public int UserDefinedLength;

        //! \brief member for an array of UserDefined strings
        public string[] UserDefinedArray;

        //! \brief member for an external identification, used may be e.g. case, resost number
        public string CExternalIdentification = "";

        //! \brief member for a second external identification
        public string CSenderInternalIdentification = "";

        #endregion

        #region constructor

        //! \brief constructor
        //! \param message the thedex message
        //! \param selectClientNewData method decides to use ClientNewData section
        public ThedexClientData(ThedexMessage message, bool selectClientNewData)
		{
            // ClientNewData is used for X2 messages when the caller asks for it, and all fields
            // are read from the one section chosen here.
            string messageLocation = selectClientNewData ? SectionIdentifyerNewData : SectionIdentifyer;

		    CFirstName = message.Value(messageLocation, "CFirstName");
		    CLastName = message.Value(messageLocation, "CLastName");
            // When the birthday cannot be parsed, CBirthdayIsValid is false and CBirthday should
            // not be relied on.
            CBirthdayIsValid = ThedexCustomer.ThedexDate(message.Value(messageLocation, "CBirthday"), out CBirthday);
            CExternalIdentification = message.Value(messageLocation, "CExternalIdentification");
            CSenderInternalIdentification = message.Value(messageLocation, "CSenderInternalIdentification");
            CSex = ThedexCustomer.ThedexSexEncoding(message.Value(messageLocation, "CSex"));
		    CStreet = message.Value(messageLocation, "CStreet");
            CZip = message.Value(messageLocation, "CZip");
            CTown = message.Value(messageLocation, "CTown");
            CCountryCode = message.Value(messageLocation, "CCountryCode");
            CCountry = message.Value(messageLocation, "CCountry");
            CTelephone = message.Value(messageLocation, "CTelephone");
            CFax = message.Value(messageLocation, "CFax");
            CellularPhone = message.Value(messageLocation, "CellularPhone");
            InsuranceID = message.Value(messageLocation, "InsuranceID");
            InsuranceClientID = message.Value(messageLocation, "InsuranceClientID");
            InsuranceStatus = ThedexCustomer.ThedexEnsuranceStatusEncoding(message.Value(messageLocation, "InsuranceStatus"));
            ClinicDepartment = message.Value(messageLocation, "ClinicDepartment");
            ClinicRoomNumber = message.Value(messageLocation, "ClinicRoomNumber");
		    CustomerAccount = message.Value(messageLocation, "CustomerAccount");
            // The key in the message is "eMail", not the field name.
            EMail = message.Value(messageLocation, "eMail");
            CBankIdendificationCode = message.Value(messageLocation, "CBankIdendificationCode");
		    CBankName = message.Value(messageLocation, "CBankName");
            CAccountNumber = message.Value(messageLocation, "CAccountNumber");
            CAlternativeAccountHolder = message.Value(messageLocation, "CAlternativeAccountHolder");
            CBIC = message.Value(messageLocation, "CBIC");
            CIBAN = message.Value(messageLocation, "CIBAN");
		    // Also sets UserDefinedLength through the out parameter, read from the same section
		    // choice.
		    UserDefinedArray = ThedexCustomer.SearchForUserDefinedData(message,out UserDefinedLength, selectClientNewData);
		}

		#endregion
	}

}
