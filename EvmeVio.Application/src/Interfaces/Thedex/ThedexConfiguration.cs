using System.IO;
using System;
using System.Text;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.Thedex
{
    /// <summary>
    /// Thedex interface settings, persisted as XML.
    /// </summary>
    [XmlRoot("ThedexConfiguration")]
    public class ThedexConfiguration
    {

		public enum ThedexCustomerActions
        {
            AutomaticProcessing,
            IgnoreMessage,
            AskBeforeProcessing
        }

		#region public members

        //! \brief member for new clients
		[XmlElement("ClientNewAction")]
		public ThedexCustomerActions ClientNewAction = ThedexCustomerActions.IgnoreMessage;
		
        //! \brief member for changing clients
		[XmlElement("ClientChangeAction")]
		public ThedexCustomerActions ClientChangeAction = ThedexCustomerActions.IgnoreMessage;
		
        //! \brief member for deleting clients
		[XmlElement("ClientDeleteAction")]
		public ThedexCustomerActions ClientDeleteAction = ThedexCustomerActions.IgnoreMessage;
		
        //! \brief member for information queries about clients
		[XmlElement("ClientInfoAction")]
		public ThedexCustomerActions ClientInfoAction = ThedexCustomerActions.IgnoreMessage;
		
        //! \brief member for check in/check out actions
		[XmlElement("ClientCheckInOutAction")]
		public ThedexCustomerActions ClientCheckInOutAction;
		
        //! \brief member for report events
		[XmlElement("ClientReportAction")]
		public ThedexCustomerActions ClientReportAction = ThedexCustomerActions.IgnoreMessage;
		
        //! \brief member for the providers
		[XmlArray("ProviderConfiguration"), XmlArrayItem("Provider")]
		public ThedexProviderConfiguration[] Provider = new ThedexProviderConfiguration[0];
		
        //! \brief member IsActive for the EvmeVio Thedex
		[XmlAttribute("isActive")]
		public bool IsActive;
		
        //! \brief member AllowLocalChanges
		[XmlAttribute("allowLocalChanges")]
		public bool AllowLocalChanges;

        //! \brief member for the EvmeVio Thedex initialization file
	    [XmlElement("ThedexIniFile")]
		public string ThedexIniFile = "";

        //! \brief member for the delay to ensure that the thedex message file is available
        [XmlElement("ThedexOpenFileDelay")]
		public int ThedexOpenFileDelay = 2000;

        //! \brief member for the Thedex file Encoding
        [XmlIgnore]
        private Encoding _parsedEncoding;

        //! \brief member for the Thedex file Encoding
        [XmlElement("ThedexEncodingInfo")]
		public string ThedexEncodingInfo = "1252";

		//! \brief member for the categorie id string
		[XmlElement("TargetCategoryID")]
		public string TargetCategoryID = "thedexImport";
		
        //! \brief member for the location id string
        [XmlElement("TargetLocationID")]
		public string TargetLocationID = "";

		#endregion
	    public string ToXml()
		{
		    XmlSerializer xs = new XmlSerializer(typeof(ThedexConfiguration));
			using (StringWriter sw = new StringWriter())
			{
				xs.Serialize(sw, this);
				return sw.ToString();
			}
		}
		
		/// <summary>
		/// A null input, or XML that deserializes to null, yields a default configuration.
		/// Malformed XML still throws.
		/// </summary>
		public static ThedexConfiguration FromXml(string xml)
		{
		    ThedexConfiguration result = null;
		    if (xml != null)
			{
			    XmlSerializer xs = new XmlSerializer(typeof (ThedexConfiguration));
				using (StringReader sr = new StringReader(xml))
				{
					result = xs.Deserialize(sr) as ThedexConfiguration;
				}
			}

			if (result == null)
			{
				result = new ThedexConfiguration();
			}

			return result;
		}
               
        //! \brief method for reading the Thedex file encoding from configuration
        public Encoding ThedexEncoding()
        {
            // Parsed once and cached, so a later change to ThedexEncodingInfo on the same instance
            // has no effect.
            if (_parsedEncoding == null)
            {
                try
                {
                    int codePage;
                    
                    if (Int32.TryParse(ThedexEncodingInfo, out codePage))
                    {
                        _parsedEncoding = Encoding.GetEncoding(codePage);
                    }
                    else
                    {
                        _parsedEncoding = Encoding.GetEncoding(ThedexEncodingInfo);
                    }
                }
                catch
                {
                    // Any unknown code page or name falls back to 1252.
                    _parsedEncoding = Encoding.GetEncoding(1252);
                }
            }
            return _parsedEncoding;
        }

    }
}
