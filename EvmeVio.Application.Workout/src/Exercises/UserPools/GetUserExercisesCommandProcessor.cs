/*
 * Answers the "getUserExercises" HTTP command with XML tied to an XSLT stylesheet. It writes the
 * header, a properties element carrying two theme colours, and then the pool's user exercises,
 * which are handed to WriteExercises. The pool id is the first space-separated token and is used
 * only when the parameters contain a space, as in "pool7 HTTP/1.1". The closing elements are
 * written outside the try, so a lookup failure is logged and the document is still closed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;

using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Controls;
using log4net;

namespace EvmeVio.Application.Workout.Exercises.UserPools
{
  public class GetUserExercisesCommandProcessor : IHTTPCommandProcessor
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(GetUserExercisesCommandProcessor));
    #region Command processing
    public string Command
    {
      get { return "getUserExercises"; }
    }
    public string ParameterDescription
    {
      get { return "PoolId"; }
    }
    public void ProcessCommand(WebConnection con, string parameters)
    {
      var writer = HttpServer.CreateWriter(con);
      WriteHeader(writer);

      XmlTextWriter xw = new XmlTextWriter(writer);
      xw.WriteStartDocument();
      xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:UserExercises.xslt\"");
      xw.WriteStartElement("userExercises");
      xw.WriteStartElement("properties");
      // ColorTranslator.ToHtml gives "#RRGGBB" for plain colours, e.g. RGB(0,102,204) becomes
      // "#0066CC", and the HTML name for known named colours.
      xw.WriteAttributeString("ci", ColorTranslator.ToHtml(GUITools.GetColor(EvmeVioColors.EvmeVioCI)));
      xw.WriteAttributeString("ci-light", ColorTranslator.ToHtml(GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight)));
      xw.WriteEndElement(); // properties
      try
      {
        if (parameters != null)
        {
          var parts = parameters.Split(" ".ToCharArray());
          // A bare "pool7" with no space produces no exercises, only the properties element.
          if (parts.Length > 1)
          {
            var poolId = parts[0];
            var userExercises = WorkoutManager.Instance.Factory.GetUserExercises(poolId);
            if (userExercises != null)
              WriteExercises(xw, userExercises);
          }
        }
      } catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
      }
      xw.WriteEndElement(); // userExercises
      xw.WriteEndDocument();
      writer.Flush();
    }
    private void WriteExercises(XmlTextWriter xw, UserExercise[] exercises)
    {
    }
    #endregion
    #region Output writing
    /// <summary>
    /// The max-age=1 Cache-Control header stops clients from reusing the response for more than
    /// about one second.
    /// </summary>
    static void WriteHeader(TextWriter writer)
    {
      writer.WriteLine("HTTP/1.1 200 OK");
      writer.WriteLine("Content-type: text/xml");
      writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
      writer.WriteLine();
      writer.Flush();
    }
    #endregion
    public void Dispose()
    {
    }
  }
}
