/*
 * Supplies free-text print content. A base class turns a string into a Text XML element with a
 * headline and one Line child per text line. A subclass fills that string with a customer's
 * remarks taken from the check-up controller. An empty string still produces a Text element,
 * marked print false, so the layout keeps a node it can validate.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Drawing.Printing;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;

namespace EvmeVio.GUI.Controls.Printing
{
    public class RemarkPrintDefinition : TextPrintDefinition
    {
        public override string  CreateString(string customerId, Dictionary<string, Image> images)
        {
            // Without a controller instance there are no remarks, which leads to a Text element
            // marked not to print.
            if (Modules.CheckUpController.Instance != null)
            {
                return Modules.CheckUpController.Instance.GetRemarks(customerId);
            }
            else
            {
                return "";
            }
        }

        public override string CreateHeadline()
        {
            return GlobalizationManager.Instance.GetUIString(this.GetType(), "sonstigeBemerkungen");
        }
    }
    public abstract class TextPrintDefinition : AbstractPrintDefinition
    {
        public abstract string CreateString(string customerId, Dictionary<string, Image> images);
        public abstract string CreateHeadline();

        protected override string GetFilename()
        {
            return "TextPrint";

        }

        public override XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, Image> images)
        {
            var str = this.CreateString(customerId, images);

            var result = doc.CreateElement("Text");
            // Only an exactly empty string counts as nothing to print; whitespace-only text still
            // takes the printing path.
            if (str == string.Empty)
            {
                //Müssen eine Node zurückgeben, damit das layoutXml() validierbar bleibt
               result .SetAttribute("print", "false");

            }
            else
            {
                result.SetAttribute("headline", this.CreateHeadline());
                result.SetAttribute("print", "true");
                // Splits on line feed and trims each part, so CRLF text such as "a\r\nb" yields
                // the Lines "a" and "b".
                foreach (var item in str.Split("\n".ToCharArray()))
                {
                    var _line = doc.CreateElement("Line");
                    _line.AppendChild(doc.CreateTextNode(item.Trim()));
                    result.AppendChild(_line);

                }
            }
            return result;

        }

        public override void Initialize(XmlNode config)
        {
            //Nicht nötig
        }

    }
    
}
