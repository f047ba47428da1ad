/*
 * Answers the getHomeInformation command of the local HTTP server, which NewsView requests. It
 * writes a hand-built HTTP 200 header and then an XML document. The document carries a stylesheet
 * instruction pointing at News.xslt and a "home" root with the online flag, the style colours and
 * an optional user name. Inside the root, a "messages" element lists the application's messages
 * sorted by SortMessages.
 */
using log4net;
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Messaging;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Localization;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;

namespace EvmeVio.GUI.Controls.MainFrame
{
  /// <summary>
  /// Zusammenfassung für GetHomeInformationProcessor.
  /// </summary>
	public class GetHomeInformationProcessor : IHTTPCommandProcessor, IDisposable
	{
    static readonly ILog Logger = LogManager.GetLogger(typeof(GetHomeInformationProcessor));

		public GetHomeInformationProcessor()
		{
		}
    #region IHTTPCommandProcessor Members

    public void ProcessCommand(WebConnection con, string parameters)
    {
      // Parameters are split on spaces, and a user name is taken only when there are exactly three
      // parts. Example: "A B x" gives "A B", and the third part is ignored.
      string[] split = parameters.Split(" ".ToCharArray());
      string currentUserName = null;

      try
      {
        if (split.Length == 3)
        {
          currentUserName = split[0] + " " + split[1];
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
        currentUserName = null;
      }

      // send respons on the stream
      StreamWriter sw = HttpServer.CreateWriter(con);

      // The header lines go out first, and the empty line ends the header so that the XML that
      // follows is read as the body.
      sw.WriteLine("HTTP/1.1 200 OK");
      sw.WriteLine("Content-type: text/xml");
      sw.WriteLine();
      sw.Flush();

      XmlWriter xw = new XmlTextWriter(sw);

      xw.WriteStartDocument();
      xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:News.xslt\"");
      xw.WriteStartElement("home");
      // The online flag is true when the status as an int is -1 or higher, e.g. -1 gives "false"
      // and 0 gives "true". ToLower turns "True" into "true".
      xw.WriteAttributeString("online", ((int)EvmeVioApplication.Instance.OnlineStatus > -1).ToString().ToLower());
      // Colours are written as HTML colour strings produced by ColorTranslator.ToHtml.
      xw.WriteAttributeString("styleColor", ColorTranslator.ToHtml(GUITools.GetColor(EvmeVioColors.EvmeVioCI)));
      xw.WriteAttributeString("styleColorLight", ColorTranslator.ToHtml(GUITools.GetColor(EvmeVioColors.EvmeVioCILight)));
      xw.WriteAttributeString("styleColorLightLight", ColorTranslator.ToHtml(GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight)));
      xw.WriteAttributeString("styleColorDark", ColorTranslator.ToHtml(GUITools.GetColor(EvmeVioColors.EvmeVioCIDark)));
      xw.WriteAttributeString("red", ColorTranslator.ToHtml(EvmeVioStyle.Red));	    
      if (currentUserName != null)
      {
        xw.WriteAttributeString("currentUserName", currentUserName);
      }
      WriteMessages(xw);
      xw.WriteEndElement();
      xw.WriteEndDocument();

      // Flushes the underlying writer so the XML reaches the connection. Neither writer is closed
      // here.
      sw.Flush();
    }

    private void WriteMessages(XmlWriter xw)
    {
      xw.WriteStartElement("messages");
      // When the message collection is null, an empty messages element is still written.
      if(EvmeVioApplication.Instance.Messages.Messages != null)
      {
        // The list copy is sorted, so the application's own collection keeps its order.
        List<Message> messageList = new List<Message>(EvmeVioApplication.Instance.Messages.Messages);
        messageList.Sort(SortMessages);

        foreach(Message m in messageList)
        {
          xw.WriteStartElement("message");
          xw.WriteAttributeString("date", m.DateTime.ToShortDateString());
          // Title and url both receive MessageText. The description goes into a CDATA section.
          xw.WriteAttributeString("title", m.MessageText);
          xw.WriteAttributeString("url", m.MessageText);
          xw.WriteAttributeString("type", m.MessageType.ToString());	      
          xw.WriteCData(m.Description);
          xw.WriteEndElement();
        }
      }
      xw.WriteEndElement();
    }


    public string Command
    {
      get
      {
        return "getHomeInformation";
      }
    }


    public string ParameterDescription
    {
      get
      {
        return "";
      }
    }

    #endregion

    #region IDisposable Members

    public void Dispose()
    {
      // nothing to do
    }
    /// <summary>
    /// Compares by priority, then by date, and negates the result for descending order. Example:
    /// priorities 2 and 1 give CompareTo 1, negated to -1, so priority 2 comes first. Within equal
    /// priority, newer messages come first.
    /// </summary>
    private static int SortMessages(Message m1, Message m2)
    {
      int result = m1.Priority.CompareTo(m2.Priority);
      if(result == 0)
      {
        result = m1.DateTime.CompareTo(m2.DateTime);
      }
      return -result;
    }

    #endregion
  }
}
