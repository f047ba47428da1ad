/*
 * Answers the "getSingleUserPool" HTTP command with XML that points to an XSLT stylesheet served
 * by the same server. The body is a userPoolData root holding one userPool element for the
 * requested id, or left empty when no usable id is given. The parameters are parsed before the
 * header is written, so a parsing exception is logged and the client gets no bytes at all.
 */
using System;
using System.IO;
using System.Xml;

using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Controls;
using log4net;

namespace EvmeVio.Application.Workout.Exercises.UserPools
{
  public class GetSingleUserPoolCommandProcessor : IHTTPCommandProcessor
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(GetSingleUserPoolCommandProcessor));
    #region Command processing
    public string Command
    {
      get { return "getSingleUserPool"; }
    }
    public string ParameterDescription
    {
      get { return string.Empty; }
    }
    public void ProcessCommand(WebConnection con, string parameters)
    {
      var writer = HttpServer.CreateWriter(con);
      try
      {
        var renderParams = GetRenderParams(parameters);
        WriteHttpHeader(writer);

        XmlWriter xw = new XmlTextWriter(writer);
        xw.WriteStartDocument();
        xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:SingleUserPool.xslt\"");
        xw.WriteStartElement("userPoolData");
        // Only the first comma-separated value is used as the pool id.
        if (renderParams.Length > 0 && !string.IsNullOrEmpty(renderParams[0]))
        {
          WriteUserPoolData(WorkoutManager.Instance.Factory.GetExercisePool(renderParams[0]), xw);
        }
        xw.WriteEndElement();
        xw.WriteEndDocument();
        writer.Flush();
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
      }
      // The second flush pushes out whatever was buffered even when XML writing threw part way
      // through.
      writer.Flush();
    }
    /// <summary>
    /// Takes the first space-separated token, cuts it at the first '#' (only when '#' is not the
    /// first character) and splits it on commas. Tokens come back only if the parameters held at
    /// least one space. For example, "p1,p2#top HTTP/1.1" gives ["p1","p2"], while "p1" gives an
    /// empty array.
    /// </summary>
    private static string[] GetRenderParams(string paremeters)
    {
      var parms = paremeters.Split(" ".ToCharArray());
      int index = parms[0].IndexOf("#", StringComparison.Ordinal);
      var firstToken = index > 0 ? parms[0].Substring(0, index) : parms[0];
      return parms.Length > 1 ? firstToken.Split(",".ToCharArray()) : new string[0];
    }
    #endregion
    #region Output writing
    static void WriteHttpHeader(StreamWriter writer)
    {
      writer.WriteLine("HTTP/1.1 200 OK");
      writer.WriteLine("Content-type: text/xml");
      writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
      writer.WriteLine();
      writer.Flush();
    }
    /// <summary>
    /// A null pool writes nothing. An empty or null description is written as " - " so the element
    /// is never empty.
    /// </summary>
    private static void WriteUserPoolData(ExercisePool userPool, XmlWriter writer)
    {
      if (userPool == null)
        return;
      writer.WriteStartElement("userPool");
      writer.WriteAttributeString("id", userPool.Id);
      writer.WriteElementString("name", userPool.Name);
      writer.WriteElementString("poolOwnerName", userPool.PoolOwnerName);
      writer.WriteElementString("poolDescription", string.IsNullOrEmpty(userPool.PoolDescription) ? " - " : userPool.PoolDescription);
      writer.WriteEndElement();
    }
    #endregion
    public void Dispose()
    {
    }
  }
}
