/*
 * Holds a disclaimer of up to two blocks, each with a headline, a text and flags for customer and
 * user signature lines, plus the Active2 flag for the second block. When no element is present,
 * the signature flags default to true, Active2 to false and the texts to null.
 */
using System.Xml.Serialization;

namespace EvmeVio.Application.Printing
{
    public class PrintingDisclaimerConfiguration : System.ICloneable
    {
        [XmlElement("active2")]
        public bool Active2;

        [XmlElement("headline1")]
        public string Headline1;

        [XmlElement("headline2")]
        public string Headline2;

        [XmlElement("signCustomer1")]
        public bool SignCustomer1 = true;

        [XmlElement("signCustomer2")]
        public bool SignCustomer2 = true;

        [XmlElement("signUser1")]
        public bool SignUser1 = true;

        [XmlElement("signUser2")]
        public bool SignUser2 = true;

        [XmlElement("text1")]
        public string Text1;

        [XmlElement("text2")]
        public string Text2;

        /// <summary>
        /// Copies all nine fields into a new instance; strings are immutable, so the copy can be
        /// edited without affecting the original.
        /// </summary>
        public object Clone()
        {
            return new PrintingDisclaimerConfiguration
            {
                SignCustomer1 = this.SignCustomer1,
                SignCustomer2 = this.SignCustomer2,

                SignUser1 = this.SignUser1,
                SignUser2 = this.SignUser2,

                Text1 = this.Text1,
                Text2 = this.Text2,

                Headline1 = this.Headline1,
                Headline2 = this.Headline2,

                Active2 = this.Active2
            };
        }
    }
}
