/*
 * Writes customer data to a thedex file in a temp folder under the common user path and returns
 * its full path for the external measurement caller. The file is INI-style text: [section] headers
 * followed by key=value lines. It is named after the customer's internal id, so a new measurement
 * for the same customer replaces the earlier file.
 */
using System;
using System.IO;
using System.Text;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.DravoNo
{
    internal static class SellazoThedexFileWriter
    {
        /// <summary>
        /// writes a evmevio+ compilant thedex file
        /// </summary>
        /// <param name="customer">the customer to be writen</param>
        /// <param name="weight">the weight</param>
        /// <param name="height">the height</param>
        /// <returns>the name of the written thedex file</returns>
        internal static string WriteThedexFile(Customer customer, double weight, double height)
        {
            var dirname = ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_PATH", "temp"));
            // The temp folder is created the first time it is needed.
            if (!Directory.Exists(dirname)) {
                Directory.CreateDirectory(dirname);
            }
            // For example, internal id 42 gives temp\42.tdx. Measure later accepts result XML
            // files whose full path starts with this path minus its last four characters, the
            // ".tdx".
            var outputfile = Path.Combine(dirname, $"{customer.Internal.InternalId}.tdx");

            // The caller passes weight before height, but CreateOutputfile takes height before
            // weight; the arguments are swapped here to match.
            CreateOutputfile(outputfile, customer, height, weight);

            return outputfile;
        }


        /// <summary>
        /// exports the data as .tdx file.
        /// </summary>  
        /// <param name="customer">the customer</param>
        /// <param name="height">the height</param>
        /// <param name="weight">the weight</param>
        /// <param name="path">the resulting output path</param>
        private static void CreateOutputfile(string path, Customer customer, double height, double weight)
        {
            // Code page 1252 matches the ANSI code page declared in the [Message] section. Append
            // is false, so an existing file is overwritten.
            using (var writer = new StreamWriter(path, false, Encoding.GetEncoding(1252))) {
                writer.WriteLine("[Thedex]");
                writer.WriteLine("ThedexVersionNumber=1.7");

                writer.WriteLine("[Sender]");
                writer.WriteLine("SenderIdentification=evmevio");
                writer.WriteLine("SenderVerification=01HC");
                writer.WriteLine("SenderDescription=evmevio Software");
                writer.WriteLine("SenderSoftwareVersionInformation=4");
                writer.WriteLine("SenderLanIdentification=evmevio");

                writer.WriteLine("[Message]");
                writer.WriteLine("MessageType=ClientInfo");
                writer.WriteLine("MessageCountryInformation=49");
                writer.WriteLine("MessageCodePageInformation=ANSI");
                // The date is written as ddMMyyyy, eight digits with no separators, and the time
                // as 24-hour HH:mm.
                writer.WriteLine("MessageDate={0}", DateTime.Now.ToString("ddMMyyyy"));
                writer.WriteLine("MessageTime={0}", DateTime.Now.ToString(@"HH:mm"));

                writer.WriteLine("[Client]");
                writer.WriteLine("CSenderInternalIdentification={0}", customer.Internal.InternalId);
                writer.WriteLine("CExternalIdentification=");
                writer.WriteLine("CLastName={0}", customer.Name);
                writer.WriteLine("CFirstName={0}", customer.GivenName);
                writer.WriteLine("CBirthday={0}", customer.Birthday.ToString("ddMMyyyy"));
                // Gender 0 is written as M; any other value is written as F.
                writer.WriteLine("CSex={0}", customer.Gender == 0 ? "M" : "F");
                // A null address or contact value is written as an empty value, so every key still
                // appears in the file.
                writer.WriteLine("CStreet={0}", customer.Address.Street1 ?? string.Empty);
                writer.WriteLine("CCountryCode=");
                writer.WriteLine("CZip={0}", customer.Address.Zip ?? string.Empty);
                writer.WriteLine("cTown={0}", customer.Address.City ?? string.Empty);
                writer.WriteLine("CCountry={0}", customer.Address.Country ?? string.Empty);
                writer.WriteLine("CTelephone={0}", customer.Contact.Phone ?? string.Empty);
                writer.WriteLine("CellularPhone={0}", customer.Contact.Cellular ?? string.Empty);
                writer.WriteLine("CFax={0}", customer.Contact.Fax ?? string.Empty);
                writer.WriteLine("eMail={0}", customer.Contact.Email ?? string.Empty);
                writer.WriteLine("InsuranceID=");
                writer.WriteLine("InsuranceClientID=");
                // Weight and height are written only when they are above zero, so the -1 from the
                // DravoNo start leaves them empty. ToString uses the current culture, so the
                // decimal separator depends on system settings.
                writer.WriteLine("Weight={0}", weight > 0 ? weight.ToString() : string.Empty);
                writer.WriteLine("UDF_Anthrop_Gewicht={0}", weight > 0 ? weight.ToString() : string.Empty);
                writer.WriteLine("Size=");
                // Height goes only into this key; Size stays empty, while weight appears under two
                // keys.
                writer.WriteLine("UDF_Anthrop_Groesse={0}", height > 0 ? height.ToString() : string.Empty);
                writer.WriteLine("UDF_Anthrop_Blutdruck_systolisch=");
                writer.WriteLine("UDF_Anthrop_Blutdruck_diastolisch=");
                writer.WriteLine("UDF_TDXex_ID_tergumed=0");
                writer.WriteLine("UDF_patient_date_of_admission=");
                writer.WriteLine("UDF_patient_notes=");
                writer.WriteLine("UDF_patient_insurance_caption=");
            }
        }
    }
}
