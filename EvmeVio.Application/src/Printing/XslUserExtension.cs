/*
 * Supplies user and license details as strings. Each license getter returns an empty string when
 * no license was passed, and GetUsername does the same for a missing user. The footer text and the
 * title-page flag come from the application's printing settings instead.
 */
namespace EvmeVio.Application.Printing
{
    using EvmeVio.Application.DataObjects;
    using EvmeVio.Localization;

    using System;

    public class XslUserExtension
    {
        private readonly LicenseData _license;
        private readonly User _user;


        /// <summary>
        /// Either argument may be null; the getters check for that on each call, not here.
        /// </summary>
        public XslUserExtension(EvmeVio.Application.DataObjects.User user, EvmeVio.Application.DataObjects.LicenseData license)
        {
            this._user = user;
            this._license = license;
        }
        public string GetUsername()
        {
            if (_user == null)
            {
                return "";
            }
            // A user that is present but has no name returns null, not an empty string.
            return _user.Name;
        }
        public string GetAddress()
        {
            if (_license == null)
            {
                return "";
            }
            return _license.ToAddressString();
        }
        public string GetContact()
        {
            if (_license == null)
            {
                return "";
            }
            return _license.ToContactString();
        }
        public string GetInternetContact()
        {
            if (_license == null)
            {
                return "";
            }
            return _license.ToInternetContactString();
        }
        public string GetJobIdentifier()
        {
            if (_license == null)
            {
                return "";
            }
            return _license.JobId;
        }
        public string GetFooterString()
        {
            return EvmeVioApplication.Instance.Printing.GetFooterString();
        }

        /// <summary>
        /// Returns the same lowercased invariant text as XslToolExtension.GetPrintTitlePage.
        /// </summary>
        public string GetPrintTitlePage()
        {
            return EvmeVioApplication.Instance.Printing.PrintTitlePage.ToString(System.Globalization.CultureInfo.InvariantCulture).ToLower();
        }
    }
}
