/*
 * Converts nodes of the XML import format into Customer and Check objects. GetValue and GetDate
 * read the text of a named child node and replace missing values with an empty string or the
 * current time, so absent text fields never raise errors. Numeric fields parsed with Int32.Parse
 * do throw when they are absent or malformed. Reading a customer also decodes its photo into a
 * static field that outlives the call; GetLastImportedImage hands it out and FreeRessources
 * disposes it.
 */
using System;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Imaging;

namespace EvmeVio.Application.Interfaces.EvmeVioImport
{
    public static class ImportTools
    {
        private static Image _lastImportedImage;

        internal static Image GetLastImportedImage()
        {
            return _lastImportedImage;
        }

        internal static void FreeRessources()
        {
            if (_lastImportedImage != null)
            {
                _lastImportedImage.Dispose();
                _lastImportedImage = null;
            }

        }


        /// <summary>
        /// Returns null when checkdata has no CheckDo child. A missing Version or CheckType element
        /// becomes an empty string, which makes Int32.Parse throw a FormatException.
        /// </summary>
        public static Check CreateCheck(XmlNode checkdata, Customer customer)
        {
            XmlNode checkDo = checkdata.SelectSingleNode("CheckDo");
            if (checkDo != null)
            {
                Check result = new Check();

                result.Internal.CheckID = GetValue(checkDo, "CheckId");
                // The creation stamp comes from TimeStamp when that element has text, otherwise
                // from Created; CheckDate always uses Created.
                if (GetValue(checkDo, "TimeStamp") != String.Empty)
                {
                    result.Internal.Created = GetDate(checkDo, "TimeStamp");
                }   
                else
                {
                    result.Internal.Created = GetDate(checkDo, "Created");
                }
               
                result.Internal.LastChange = GetDate(checkDo, "Changed");
                result.Internal.Version = Int32.Parse(GetValue(checkDo, "Version"));
                result.CheckDate = GetDate(checkDo, "Created");
                result.CheckType = Int32.Parse(GetValue(checkDo, "CheckType"));
                result.IsGroupCheck = false;
                result.GroupID = "";
                result.TemplateID = "default";
                result.ModuleActivationString = ModuleIdMap.CreateModuleActivationString(GetValue(checkDo, "ModuleProperties"));

                // A first check gets the title "Import: Erstcheck vom " followed by its date in
                // the current culture's short date format. Any type other than first check or
                // re-check gets the training-plan-change label.
                result.Title = "Import: " +
                               (result.CheckType == Check.CHECKTYPE_FIRSTCHECK
                                    ? "Erstcheck"
                                    : result.CheckType == Check.CHECKTYPE_RECHECK ? "Re-check" : "Trainingsplanänderung") + " vom " +
                               result.CheckDate.ToShortDateString();
                return result;
            }
            return null;
        }

        /// <summary>
        /// Reads evmevio/CustomerDo and returns null when it is absent. As a side effect it
        /// replaces the held photo, either with a decoded image or with null.
        /// </summary>
        internal static Customer GetCustomerFromFileStream(XmlDocument doc)
        {
            XmlNode customerDo = doc.SelectSingleNode("evmevio/CustomerDo");
            if (customerDo != null)
            {
                Customer result = new Customer();
                
                result.Internal.IsImported = true;
                result.Internal.ImportDate = DateTime.Now;
                result.Internal.ImportId = GetValue(customerDo, "CustomerId");

                result.Name = GetValue(customerDo, "Name");
                result.GivenName = GetValue(customerDo, "GivenName");
                // A missing birthday becomes the current time, through GetDate.
                result.Birthday = GetDate(customerDo, "Birthday");

                result.Gender = GetGender(customerDo);				
                result.Address.Street1 = GetValue(customerDo, "Address");
                result.Address.Zip = GetValue(customerDo, "Zip");
                result.Address.City = GetValue(customerDo, "City");

                result.Contact.Email = GetValue(customerDo, "Email");
                result.Contact.Phone = GetValue(customerDo, "Telephone");
                result.Contact.PhoneBusiness = GetValue(customerDo, "BusinessPhone");
                result.Contact.Fax = GetValue(customerDo, "Fax");
                result.Contact.Cellular = GetValue(customerDo, "Mobil");

                result.Address.Country = GetValue(customerDo, "Country");

                GetValue(customerDo, "PersonalTrainerId");

                GetDate(customerDo, "LastCheck");				

                result.Internal.Created = GetDate(customerDo, "Created");
                result.Internal.CreatedBy = GetValue(customerDo, "CreatedBy");
                result.Internal.LastChange = GetDate(customerDo, "LastChange");
                result.Internal.ChangedBy = GetValue(customerDo, "ChangedBy");

                // The large photo takes precedence; the small one is read only when the large one
                // is empty, and when both are empty the held image is cleared.
                string imgData = GetValue(customerDo, "FotoLargeString");
                if (imgData != null && imgData != String.Empty)
                {
                    _lastImportedImage = ImageTools.Base64ToImage(imgData);
                    return result;
                }
                imgData = GetValue(customerDo, "FotoSmallString");
                if (imgData != null && imgData != String.Empty)
                {
                    _lastImportedImage = ImageTools.Base64ToImage(imgData);
                    return result;
                }
                _lastImportedImage = null;
                
                return result;
            }
            return null;
        }
        
        public static string GetValue(XmlNode customerNode, string key)
        {
            // Matches only the first text node of the first child with that name. An element with
            // no text yields an empty string, so callers never get null.
            XmlNode node = customerNode.SelectSingleNode(key + "/text()");
            if (node == null || node.Value == null)
            {
                return "";
            }
            return node.Value;
        }

        private static int GetGender(XmlNode customerNode)
        {
            // A missing Sex element gives 0 without any swap. Values other than 0 and 1, for
            // example 2, pass through unchanged.
            XmlNode node = customerNode.SelectSingleNode("Sex/text()");
            if (node == null || node.Value == null)
            {
                return 0;
            }

            int result = Int32.Parse(node.Value);

            // Swap male and female, the import format uses the opposite values.
            if (result == 0)
            {
                result = 1;
            }
            else if (result == 1)
            {
                result = 0;
            }

            return result;
        }

        private static DateTime GetDate(XmlNode customerNode, string key)
        {
            XmlNode node = customerNode.SelectSingleNode(key + "/text()");
            if (node == null || node.Value == null)
            {
                return DateTime.Now;
            }
            string text = node.Value;
            if (text == String.Empty)
            {
                return DateTime.Now;
            }

            // The text must have seven fractional-second digits and a zone offset. Because it
            // carries an offset, ParseExact returns the time converted to local time.
            string dateTimePattern = "yyyy-MM-ddTHH:mm:ss.fffffffzzz";
            IFormatProvider culture = System.Globalization.DateTimeFormatInfo.InvariantInfo;
            try
            {
               
                return DateTime.ParseExact(text, dateTimePattern, culture);
            }
            catch (Exception)
            {
                // On a parse failure the raw text is shown in a message box and the current time
                // is used instead.
                System.Windows.Forms.MessageBox.Show(text); return DateTime.Now;
            }
        }     
    }
}
