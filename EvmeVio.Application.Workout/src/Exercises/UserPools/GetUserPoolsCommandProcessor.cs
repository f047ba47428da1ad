/*
 * Answers the "getUserPools" HTTP command with either a help page or an XML list of user-defined
 * exercise pools. ProcessCommand asks the workout factory for pools of type UserDefined. With none
 * it sends the help HTML file; otherwise it sends an XML document that references an XSLT
 * stylesheet, carries the CI colours as properties and holds one pool element per pool. Exceptions
 * are logged, and the writer is flushed in either case.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using log4net;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Workout.Exercises.UserPools
{
  public class GetUserPoolsCommandProcessor: IHTTPCommandProcessor
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(GetUserPoolsCommandProcessor));
    #region Implementation of IHTTPCommandProcessor

    public void ProcessCommand(WebConnection con, string parameters)
    {
      StreamWriter writer = HttpServer.CreateWriter(con);

      try
      {
        ExercisePool[] pools = WorkoutManager.Instance.Factory.GetExercisePools(ExercisePool.PoolTypes.UserDefined);

        // A null and an empty pool list are treated alike: the caller gets the help page instead
        // of an empty list.
        if (pools == null || pools.Length == 0)
        {
          WriteHelp(writer);
        } 
        else
        {
          WritePools(writer, pools);
        }
      }
      catch (Exception ex)
      {
        // Exceptions are only logged, so anything already written stays in the response.
        Logger.Error(ex.Message, ex);
      }

      writer.Flush();
    }

    private void WriteHelp(StreamWriter writer)
    {
      writer.WriteLine("HTTP/1.1 200 OK");
      writer.WriteLine("Content-type: text/html");
      writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
      writer.WriteLine();

      // The path starts with the $APPLICATION_PATH token and is passed through
      // ApplicationHelperTools.ProcessPath. If the resulting file is missing, the response carries
      // only the header and blank line.
      string file = ApplicationHelperTools.ProcessPath(Path.Combine(Path.Combine("$APPLICATION_PATH", "help"), "HelpEigeneUebungen.htm"));
      if (File.Exists(file))
      {
        using (StreamReader reader = new StreamReader(file))
        {
          writer.Write(reader.ReadToEnd());
        }
      }

      writer.Flush();
    }

    private void WritePools(StreamWriter writer, ExercisePool[] pools)
    {
      WriteHeader(writer);

      XmlTextWriter xw = new XmlTextWriter(writer);
      xw.WriteStartDocument();
      // This processing instruction points a browser at /getXsltFile:UserPools.xslt to transform
      // the XML.
      xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" " + "href=\"/getXsltFile:UserPools.xslt\"");
      xw.WriteStartElement("userPools");

      xw.WriteStartElement("properties");
      // GUI colours are converted to HTML colour strings so the stylesheet can use them.
      xw.WriteAttributeString("ci", ColorTranslator.ToHtml(GUITools.GetColor(EvmeVioColors.EvmeVioCI)));
      xw.WriteAttributeString("ci-light", ColorTranslator.ToHtml(GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight)));
      xw.WriteEndElement(); //properties

      //Writing alle exercise pools (one pool is a pack of exercises defined by its selection parameters)
      if (pools != null)
        WritePools(xw, pools);

      xw.WriteEndElement(); //userPools
      xw.WriteEndDocument();
    }

    public string Command
    {
      get { return "getUserPools"; }
    }

    public string ParameterDescription
    {
      get { return string.Empty; }
    }
    #endregion


    /// <summary>
    /// Each pool is written in its own try block, so a pool that throws is logged and the remaining
    /// pools are still listed.
    /// </summary>
    private void WritePools(XmlTextWriter xw, ExercisePool[] pools)
    {
      foreach (ExercisePool pool in pools)
      {
        try
        {
          WritePoolData(xw, pool);
        }
        catch (Exception ex)
        {
          Logger.Error(ex.Message, ex);
        }
      }
    }

    private void WritePoolData(XmlTextWriter xw, ExercisePool pool)
    {
      xw.WriteStartElement("pool");
      xw.WriteAttributeString("id", pool.Id);
      // The image attribute reuses the pool id, because getPoolImage takes the same id as the
      // pool.
      xw.WriteAttributeString("image", pool.Id);
      xw.WriteAttributeString("name", pool.Name);
      xw.WriteAttributeString("owner", pool.PoolOwnerName);
      xw.WriteAttributeString("ownerId", pool.PoolOwner);
      // The boolean is lower-cased to "true" or "false".
      xw.WriteAttributeString("isActice", pool.IsActive.ToString().ToLower());
      xw.WriteAttributeString("exercises", pool.Exercises.Length.ToString());
      xw.WriteEndElement();
    }

    private static void WriteHeader(StreamWriter writer)
    {
      writer.WriteLine("HTTP/1.1 200 OK");
      writer.WriteLine("Content-type: text/xml");
      writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
      writer.WriteLine();
      writer.Flush();
    }

    public void Dispose()
    {
    }
  }
}
