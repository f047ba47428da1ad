/*
 * Contract for a summary block that draws itself at a vertical offset and returns an int, handles
 * mouse moves and clicks, resets, and saves to or loads from XML with a shared image map; plus a
 * customer click handler.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using System.Xml;

namespace EvmeVio.GUI.Controls.Modules
{
    public delegate void CustomerClickedEventHandler(EvmeVio.Application.DataObjects.Customer customer);

    public interface ISummaryComplex
    {
        int DrawComplexContent( Graphics g, int y );
        void MouseMove( object sender, MouseEventArgs args );
        void MouseClick( object sender, MouseEventArgs args );
        void Reset();

        XmlNode ToXml( XmlDocument doc, Dictionary<string, Image> images );
        void Initialize( XmlNode configuration );
    }
}
