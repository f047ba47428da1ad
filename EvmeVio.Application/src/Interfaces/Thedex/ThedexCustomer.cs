/*
 * Turns one parsed Thedex message into customer data for the CRM and matches that data against
 * customers already stored. The constructor hands the same message to separate holders for client,
 * new client, contract, report and check-in data. The static helpers translate Thedex wire codes
 * (event types, sex letters, insurance digits, date strings) in both directions. ToEvmeVioCustomer
 * copies the parsed fields into a fresh Customer, while IdentityCheck and IdentityCheckFuzzy
 * compare them with a stored Customer, strictly or by a score. The sender identification taken at
 * construction tags imported customers and decides which token type counts as an external
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using EvmeVio.Application.DataObjects;
using Address=EvmeVio.Application.DataObjects.Address;

namespace EvmeVio.Application.Interfaces.Thedex
{
    public class ThedexCustomer
    {
        #region enums
        /// <summary>
        /// Direction of a check-in event; the encoders below read and write it as the text IN or
        /// OUT.
        /// </summary>
        public enum ThedexCheckInEventType
        {
            IN,
            OUT
        }

        #region stuff from thedex docs
        public enum ThedexInsuranceStatus
        {
            Mitglied =1,
            Angehoeriger=3,
            Rentner=5,
            BVGVersorgungsleistungen=6,
            ArbeitsunfallBGSonstiges=7,
            PrivatpatientSelbstzahler =-1
        }

        public enum ThedexSex
        {
            Male=0,
            Female=1,
            Unknown=-1
        }
        #endregion
        #endregion

        #region variables
        public ThedexClientData ClientData;
        public ThedexClientData ClientNewData;
        public ThedexContractData ContractData;
        public ThedexReportData ReportData;
        public ThedexCheckInOutData CheckInOutData;
        public string ThedexSender;
        #endregion

        #region conversion stuff
        /// <summary>
        /// Any enum value outside IN and OUT is written as "OUT", the same default the reverse
        /// overload uses for unrecognized text.
        /// </summary>
        internal static string ThedexCheckInEventTypeEncoding(ThedexCheckInEventType checkInEvent)
        {
            switch (checkInEvent)
            {
                case ThedexCheckInEventType.IN:
                    return "IN";
                case ThedexCheckInEventType.OUT:
                    return "OUT";
                default:
                    return "OUT";
            }
        }

        /// <summary>
        /// Matching is case-sensitive, so "in" or an empty string yields OUT.
        /// </summary>
        internal static ThedexCheckInEventType ThedexCheckInEventTypeEncoding(string encodedCheckInEvent)
        {
            switch (encodedCheckInEvent)
            {
                case "IN":
                    return ThedexCheckInEventType.IN;
                case "OUT":
                    return ThedexCheckInEventType.OUT;
                default:
                    return ThedexCheckInEventType.OUT;
            }
        }

        
        /// <summary>
        /// ClientData and ClientNewData come from the same message and differ only by the boolean
        /// flag; IdentityCheck compares a stored customer against both.
        /// </summary>
        public ThedexCustomer(ThedexMessage message)
        {
            ThedexSender = message.SenderIdentification;
            ClientData = new ThedexClientData(message, false);
            ClientNewData = new ThedexClientData(message, true);
            ContractData = new ThedexContractData(message);
            ReportData = new ThedexReportData(message);
            CheckInOutData = new ThedexCheckInOutData(message);
        }

        /// <summary>
        /// Expects exactly eight characters: a two-digit day, a two-digit month and a four-digit
        /// year. Any other length leaves date at the fallback built below and returns false.
        /// Non-numeric parts throw EvmeVioException with code 0 and the input, and a numeric but
        /// impossible day or month makes the DateTime constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static bool ThedexDate(string archaicBirthdayString, out DateTime date)
        {
            if (archaicBirthdayString.Length == 8)
            {
                int day;
                if (!int.TryParse(archaicBirthdayString.Substring(0, 2), out day))
                    throw new EvmeVioException(0, archaicBirthdayString);
                int month;
                if (!int.TryParse(archaicBirthdayString.Substring(2, 2), out month))
                    throw new EvmeVioException(0, archaicBirthdayString);
                int year;
                // Substring(4) takes everything after the month, which for an eight-character
                // input is the four year digits.
                if (!int.TryParse(archaicBirthdayString.Substring(4), out year))
                    throw new EvmeVioException(0, archaicBirthdayString);
                date = new DateTime(year,month,day);
                return true;
            }
            else
            {
                date = new DateTime(1900,1,1);
                return false;
            }
        }

        /// <summary>
        /// Combines a Thedex date string with an "HH:mm" time and returns true only when the date
        /// is valid and both time parts parse. A failed hour or minute parse leaves that part at
        /// zero, so "12:xx" still gives 12:00 on the parsed date while returning false. Without
        /// exactly one colon the result stays at midnight of the date part.
        /// </summary>
        internal static bool ThedexTime(string archaicDateString, string archaicTimeString, out DateTime time)
        {
            bool ret = ThedexDate(archaicDateString, out time);
            var parts = archaicTimeString.Split(':');
            if (parts.Length==2)
            {
                int hour;
                ret &= int.TryParse(parts[0], out hour);
                int minute;
                ret &= int.TryParse(parts[1], out minute);
                time = new DateTime(time.Year, time.Month, time.Day, hour, minute, 0);
            }
            else
                ret = false;
            return ret;
        }

        /// <summary>
        /// Inverse of ThedexDate: day 5 and month 3 become 0503, followed by the year padded to
        /// four digits.
        /// </summary>
        public string ThedexBirthday(DateTime cBirthday)
        {
            return cBirthday.Day.ToString("00") + cBirthday.Month.ToString("00") + cBirthday.Year.ToString("0000");
        }

        /// <summary>
        /// Unknown, and any value not listed, is written as an empty string.
        /// </summary>
        internal string ThedexSexEncoding(ThedexSex sex)
        {
            switch (sex)
            {
                case ThedexSex.Female:
                    return "W";
                case ThedexSex.Male:
                    return "M";
                case ThedexSex.Unknown:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only the first character counts and case is ignored, so "Weiblich" and "w" both give
        /// Female; an empty string gives Unknown.
        /// </summary>
        internal static ThedexSex ThedexSexEncoding(string sex)
        {
            if (sex.Length<1)
                return ThedexSex.Unknown;

            switch (sex[0])
            {
                case 'M':
                case 'm':
                    return ThedexSex.Male;
                case 'W':
                case 'w':
                    return ThedexSex.Female;
                default:
                    return ThedexSex.Female;
            }
        }

        /// <summary>
        /// Maps Thedex insurance codes to the enum; "P" and every unrecognized code become
        /// PrivatpatientSelbstzahler.
        /// </summary>
        internal static ThedexInsuranceStatus ThedexEnsuranceStatusEncoding(string encodedValue)
        {
            switch (encodedValue)
            {
                case "P":
                    return ThedexInsuranceStatus.PrivatpatientSelbstzahler;
                case "1":
                    return ThedexInsuranceStatus.Mitglied;
                case "3":
                    return ThedexInsuranceStatus.Angehoeriger;
                case "5":
                    return ThedexInsuranceStatus.Rentner;
                case "6":
                    return ThedexInsuranceStatus.BVGVersorgungsleistungen;
                case "7":
                    return ThedexInsuranceStatus.ArbeitsunfallBGSonstiges;
                default:
                    return ThedexInsuranceStatus.PrivatpatientSelbstzahler;
            }
        }

        /// <summary>
        /// Writes "P" for private patients and otherwise the enum's numeric value, so Rentner
        /// becomes "5", which the decoder above turns back into Rentner.
        /// </summary>
        internal static string ThedexEnsuranceStatusEncoding(ThedexInsuranceStatus insuranceStatus)
        {
            if (insuranceStatus == ThedexInsuranceStatus.PrivatpatientSelbstzahler)
                return "P";
            return ((int) insuranceStatus).ToString();
        }

        #endregion

        #region conversion to CRM
        /// <summary>
        /// Builds a new Customer with a freshly created internal id, so the result carries no link
        /// to any stored customer record.
        /// </summary>
        public Customer ToEvmeVioCustomer()
        {
            Customer customer = new Customer
                {
                    Internal = {InternalId = ApplicationHelperTools.CreateId()}
                };

            // With a country code the stored country is code, space, name, e.g. "DE" and
            // "Deutschland" give "DE Deutschland".
            if (ClientData.CCountryCode != "")
                customer.Address.Country = ClientData.CCountryCode + " " + ClientData.CCountry;
            else
                customer.Address.Country = ClientData.CCountry;
            // Stores the enum's raw number: Male 0, Female 1, Unknown -1.
            customer.Gender = (int) ClientData.CSex;
            // Empty source fields are skipped, so whatever the new Customer already holds in those
            // fields is kept.
            if (!string.IsNullOrEmpty(ClientData.CLastName))
                customer.Name = ClientData.CLastName;
            if (!string.IsNullOrEmpty(ClientData.CFirstName))
                customer.GivenName = ClientData.CFirstName;
            if (ClientData.CBirthdayIsValid)
                customer.Birthday = ClientData.CBirthday;
            if (!string.IsNullOrEmpty(ClientData.CStreet))
                customer.Address.Street1 = ClientData.CStreet;
            if (!string.IsNullOrEmpty(ClientData.CTown))
                customer.Address.City = ClientData.CTown;
            if (!string.IsNullOrEmpty(ClientData.CZip))
                customer.Address.Zip = ClientData.CZip;
            if (!string.IsNullOrEmpty(ClientData.EMail))
                customer.Contact.Email = ClientData.EMail;
            // Mail is allowed exactly when Contact ends up with a non-empty email after the copy
            // above.
            customer.AllowMails = customer.Contact.Email!= null &&  customer.Contact.Email!="";

            if (!string.IsNullOrEmpty(ClientData.CellularPhone))
                customer.Contact.Cellular = ClientData.CellularPhone;
            if (!string.IsNullOrEmpty(ClientData.CTelephone))
                customer.Contact.Phone = ClientData.CTelephone;
            if (!string.IsNullOrEmpty(ClientData.CFax))
                customer.Contact.Fax = ClientData.CFax;

            customer.Internal.IsImported = true;

            bool valid;
            // Contract dates that fail to parse come back as
            // ApplicationHelperTools.DateTimeMinValue instead of stopping the import.
            customer.CRMInformation.SetValidFrom = DateTimeFromThedexString(ContractData.BeginDate, out valid);
            customer.CRMInformation.SetValidTill = DateTimeFromThedexString(ContractData.EndDate, out valid);

            bool valid1;
            customer.CRMInformation.SuspendedFrom = DateTimeFromThedexString(ContractData.SuspendBeginDate, out valid1);
            bool valid2;
            customer.CRMInformation.SuspendedUntil = DateTimeFromThedexString(ContractData.SuspendEndDate, out valid2);
            customer.CRMInformation.ContractSuspended = valid1 && valid2;

            customer.CRMInformation.CancellationDate = DateTimeFromThedexString(ContractData.TerminationDate,out customer.CRMInformation.ContractCancelled);
            // Cancellation is decided by whether the termination date parsed, i.e. whether it
            // differs from the min-value marker.
            customer.CRMInformation.ContractCancelled = customer.CRMInformation.CancellationDate != ApplicationHelperTools.DateTimeMinValue;
            customer.CRMInformation.ExternalContractDescription = ContractData.Description;
            // This final value counts a suspension only if it ends after the current time; e.g. a
            // SuspendedUntil in the past gives false even when both suspension dates parsed.
            customer.CRMInformation.ContractSuspended = customer.CRMInformation.SuspendedUntil != ApplicationHelperTools.DateTimeMinValue &&
                                                         customer.CRMInformation.SuspendedUntil > DateTime.Now;


            customer.Banking.IBAN = ClientData.CIBAN;
            customer.Banking.BIC = ClientData.CBIC;
            customer.Banking.BankIdendificationCode = ClientData.CBankIdendificationCode;
            customer.Banking.BankName = ClientNewData.CBankName;
            customer.Banking.AccountNumber = ClientData.CAccountNumber;
            customer.Banking.AlternativeAccountHolder = ClientData.CAlternativeAccountHolder;
            
            // The external id becomes ImportId, which IdentityCheck compares with the external id
            // of later messages.
            if (!string.IsNullOrEmpty(ClientData.CExternalIdentification))
                customer.Internal.ImportId = ClientData.CExternalIdentification;
            // Change and import timestamps use local time, and ChangedBy records the message's
            // sender identification.
            customer.Internal.LastChange = DateTime.Now;
            customer.Internal.ChangedBy = ThedexSender;
            customer.Internal.ImportDate = DateTime.Now;
            return customer;
        }

        /// <summary>
        /// Tries the strict Thedex layout ddMMyyyy in the invariant culture first, then the current
        /// culture's general parsing, so both eight-digit strings and ordinary formatted dates are
        /// accepted. Null, empty or unparsable input returns
        /// ApplicationHelperTools.DateTimeMinValue with valid set to false.
        /// </summary>
        public static DateTime DateTimeFromThedexString(string dateTimeString, out bool valid)
        {
            DateTime date;
            if (!DateTime.TryParseExact(dateTimeString, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out date))
            {
                if (!DateTime.TryParse(dateTimeString, out date))
                {
                    valid = false;
                    return ApplicationHelperTools.DateTimeMinValue;
                }
            }
            valid = true;
            return date;
        }

        /// <summary>
        /// Decides whether a stored customer is the one this message describes, checking in order:
        /// linked tokens, the import id, then names plus birthday against the client data and then
        /// the new client data. A customer whose ImportId is set but differs from a non-blank
        /// external id is rejected before any name comparison.
        /// </summary>
        public bool IdentityCheck(Customer evmevioCustomer)
        {
            if (evmevioCustomer == null)
                return false;

            CustomerToken[] tokens = evmevioCustomer.GetRelatedTokens();
            if (tokens != null && ClientData.CExternalIdentification != null)
            {
                foreach (CustomerToken token in tokens)
                {
                    // A token of type "Thedex" matches on the sender-internal identification,
                    // while a token whose type equals this message's sender matches on the
                    // external identification; either match ends the search.
                    if (token.TokenType == "Thedex" && !string.IsNullOrEmpty(ClientData.CSenderInternalIdentification.Trim()) && 
                        token.TokenValue.Trim() == ClientData.CSenderInternalIdentification.Trim())
                        return true;
                    if (token.TokenType == ThedexSender && !string.IsNullOrEmpty(ClientData.CExternalIdentification.Trim()) && 
                        token.TokenValue.Trim() == ClientData.CExternalIdentification.Trim())
                        return true;
                }
            }
            if (ClientData.CExternalIdentification != null && !string.IsNullOrEmpty(ClientData.CExternalIdentification.Trim()))
            {
                if (evmevioCustomer.Internal.ImportId.Trim() == ClientData.CExternalIdentification.Trim())
                    return true;
                // Only customers without an ImportId go on to the name check, so matching names
                // never override a differing ImportId.
                if (!string.IsNullOrEmpty(evmevioCustomer.Internal.ImportId))
                    return false;
            }
            // Names are trimmed and compared case-sensitively; when the incoming birthday is
            // invalid, last and first name alone are enough.
            if (evmevioCustomer.Name.Trim() == ClientData.CLastName.Trim() &&
                evmevioCustomer.GivenName.Trim() == ClientData.CFirstName.Trim() && 
                (evmevioCustomer.Birthday == ClientData.CBirthday || !ClientData.CBirthdayIsValid))
            {
                return true;
            }
            // Repeats the same check with ClientNewData, so a customer stored under the names of
            // either client block matches.
            if (evmevioCustomer.Name.Trim() == ClientNewData.CLastName.Trim() &&
                evmevioCustomer.GivenName.Trim() == ClientNewData.CFirstName.Trim() &&
                (evmevioCustomer.Birthday == ClientNewData.CBirthday || !ClientNewData.CBirthdayIsValid))
            {
                return true;
            }

            return false;
            
        }

        /// <summary>
        /// Scores how well a stored customer fits the client data. Matching last and first names
        /// give 1.0 with a valid, equal birthday and 0.8 otherwise. Without both names, points are
        /// added: 0.3 each for last name, first name, valid equal birthday, email and phone, 0.6
        /// for mobile, 0.1 each for street and city, minus 0.3 when the birthday doesn't match. The
        /// result lies between -0.3 and 2.0; e.g. matching last name and mobile with a different
        /// birthday gives 0.3 + 0.6 - 0.3 = 0.6.
        /// </summary>
        public float IdentityCheckFuzzy(Customer evmevioCustomer)
        {
            if (evmevioCustomer.Name.Trim() == ClientData.CLastName.Trim() &&
                evmevioCustomer.GivenName.Trim() == ClientData.CFirstName.Trim() &&
                ClientData.CBirthdayIsValid && evmevioCustomer.Birthday == ClientData.CBirthday)
                return 1.0f;
            if (evmevioCustomer.Name.Trim() == ClientData.CLastName.Trim() &&
                evmevioCustomer.GivenName.Trim() == ClientData.CFirstName.Trim() && 
                (evmevioCustomer.Birthday != ClientData.CBirthday || !ClientData.CBirthdayIsValid))
                return 0.8f;

            float quality = 0.0f;
            if (evmevioCustomer.Name.Trim() == ClientData.CLastName.Trim())
                quality += 0.3f;

            if (evmevioCustomer.GivenName.Trim() == ClientData.CFirstName.Trim())
                quality += 0.3f;

            if (evmevioCustomer.Birthday == ClientData.CBirthday && ClientData.CBirthdayIsValid)
                quality += 0.3f;
            else
                quality -= 0.3f;

            // Plain string equality, so two null or two empty values also count as a match.
            if (evmevioCustomer.Contact.Email == ClientData.EMail)
                quality += 0.3f;

            if (evmevioCustomer.Contact.Phone == ClientData.CTelephone)
                quality += 0.3f;

            if (evmevioCustomer.Contact.Cellular == ClientData.CellularPhone)
                quality += 0.6f;

            if (evmevioCustomer.Address.Street1 == ClientData.CStreet)
                quality += 0.1f;

            if (evmevioCustomer.Address.City == ClientData.CTown)
                quality += 0.1f;

            return quality;
        }

        #region search for user-defined data
        /// <summary>
        /// Reads the count from userDefinedLength in the Client or ClientNewData section and
        /// collects UserDefined1 up to that count, e.g. a count of 2 returns the values of
        /// UserDefined1 and UserDefined2. Missing entries come back as empty strings. A missing or
        /// non-numeric count yields zero and an empty array; a negative count gives an empty array
        /// but is passed out unchanged.
        /// </summary>
        public static string[] SearchForUserDefinedData(ThedexMessage message, out int userDefinedLength, bool selectClientNewData)
        {
            string section = selectClientNewData ? "ClientNewData" : "Client";
            if (int.TryParse(message.Value(section,"userDefinedLength"), out userDefinedLength))
            {
                List<string> userDefinedValues = new List<string>();
                for (int i = 1; i <= userDefinedLength; i++)
                {
                    userDefinedValues.Add(message.Value(section, "UserDefined" + i.ToString()));
                }
                return userDefinedValues.ToArray();
            }
            userDefinedLength = 0;
            return new string[0];
        }


        #endregion

        #endregion

    }
}
