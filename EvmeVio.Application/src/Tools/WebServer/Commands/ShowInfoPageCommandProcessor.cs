/*
 * Answers the showInfoPage command with an XML document that describes the current license and the
 * program version. An xml-stylesheet instruction points at the getXsltFile command, using the
 * first parameter as the stylesheet name, so the page is rendered through that stylesheet. The
 * license text may open a database session and also reads ActivationService. The 200 header is
 * sent before any XML and carries no Content-length.
 */
using System.Xml;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;
using EvmeVio.Application.Activation;
using EvmeVio.Application.Database;
using RestSharp.Extensions;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    public class ShowInfoPageCommandProcessor : IHTTPCommandProcessor
    {
        /// <summary>
        /// Values of MaxCustomersPerYear above this threshold hold an absolute customer limit,
        /// stored as an offset from it.
        /// </summary>
        private const int MAX_CUSTOMERS_FOR_UNLIMITED_YEARLY_LICENSE = 100000;

        public void ProcessCommand(WebConnection con, string parameters)
        {
        var param = parameters.Split(" ".ToCharArray());

            var sw = HttpServer.CreateWriter(con);

            sw.WriteLine("HTTP/1.1 200 OK");
            sw.WriteLine("Content-type: text/xml");
            sw.WriteLine("Cache-Control: max-age=1,must-revalidate");
            sw.WriteLine();
            sw.Flush();

            // The XML writer writes through sw, so the final sw.Flush pushes out any text still
            // buffered there.
            XmlWriter xw = new XmlTextWriter(sw);                        

            xw.WriteStartDocument();
            xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:" + param[0] + @"""");
            xw.WriteStartElement("content");

            //License data
            WriteLicenseData(xw);
            WriteVersionData(xw);

            xw.WriteEndElement();
            xw.WriteEndDocument();

            sw.Flush();
        }

        public string Command{
            get { return "showInfoPage"; }
        }

        public string ParameterDescription{
            get { return "xsltfile";}
        }

        public void Dispose() { }

        private void WriteLicenseData(XmlWriter xw)
        {
            LicenseData lic = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
            xw.WriteStartElement("license");
            xw.WriteElementString("name",lic.Name);                        
            xw.WriteElementString("address", lic.ToAddressString());            
            xw.WriteElementString("phone", lic.Phone);            
            xw.WriteElementString("cellular", lic.Cellular);            
            xw.WriteElementString("email", lic.Email);            
            xw.WriteElementString("internet", lic.Internet);            
            xw.WriteElementString("fax", lic.Fax);
            xw.WriteElementString("customerLimit", CreateCustomerLimitDetail(lic));
            xw.WriteElementString("activation", CreateActivationDetail());

            xw.WriteEndElement();
        }

        /// <summary>
        /// Returns the failure text when there is no activation service or current activation.
        /// Otherwise it fills the activation info with the valid-until date in the localized short
        /// date pattern, or with the failure text if the activation is invalid.
        /// </summary>
        private string CreateActivationDetail() {
            if (ActivationService.Instance == null)
                return EvmeVio.Localization.Application.Support_ActivationFail;
            var activation = ActivationService.Instance.CurrentActivation;
            if (activation == null)
                return EvmeVio.Localization.Application.Support_ActivationFail;

            return string.Format(EvmeVio.Localization.Application.Support_ActivationInfo,
                activation.Valid? activation.ValidUntil.ToString(LocalizationProperties.LocalizedShortDatePattern) : EvmeVio.Localization.Application.Support_ActivationFail);
        }

        /// <summary>
        /// Picks one of three texts. Above 100000 the value is an absolute limit: for example,
        /// 100250 gives 250 allowed customers, shown next to the live active-customer count. Values
        /// from 1 to 100000 are a yearly limit shown as is. Zero or a negative value means no
        /// limit.
        /// </summary>
        private string CreateCustomerLimitDetail(LicenseData lic) {

            if (lic.MaxCustomersPerYear > MAX_CUSTOMERS_FOR_UNLIMITED_YEARLY_LICENSE) {
                int allowedAbsoluteNumber = lic.MaxCustomersPerYear -
                                            MAX_CUSTOMERS_FOR_UNLIMITED_YEARLY_LICENSE;


                // The session serves both the active-customer count and the upgrade check; a
                // pending upgrade adds its note, otherwise an empty string.
                using (var ctx = new DatabaseSession()) {
                    int curr = ActivationTools.CountActiveCustomers(ctx);
                    string upgrade = UpgradeService.Instance.CheckExistingUpgrade(ctx)
                        ? EvmeVio.Localization.Application.Support_UpgradePending
                        : "";

                    return string.Format(EvmeVio.Localization.Application.Support_AbsoluteCustomerLimitInfo, curr.ToString(), allowedAbsoluteNumber.ToString(),
                         upgrade);
                }
            }
            if (lic.MaxCustomersPerYear > 0) {
                return string.Format(EvmeVio.Localization.Application.Support_YearlyCustomerLimitInfo, lic.MaxCustomersPerYear.ToString());
            }
            return EvmeVio.Localization.Application.Support_NoCustomerLimitInfo;
        }

        /// <summary>
        /// The open flag is lowercased to give "true" or "false".
        /// </summary>
        private void WriteVersionData(XmlWriter xw)
        {
            xw.WriteStartElement("version");
            xw.WriteAttributeString("version", ApplicationHelperTools.GetStringVersion());
            xw.WriteAttributeString("product", EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LicenseType);
            xw.WriteAttributeString("usertype", EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LicenseUserType.ToString());
            xw.WriteAttributeString("isOpenLicense", EvmeVioApplication.Instance.UserManager.GetCurrentLicense().IsOpen.ToString().ToLower());

            xw.WriteEndElement();
        }
    }
}
