/*
 * Renders the detail page of a single meso cycle for the "getMesoDetails" web command.
 * SetDetailData stores a customer, the meso period, its micro periods and workout events in static
 * fields shared by all instances. ProcessCommand writes them as XML styled by WorkoutDetails.xslt:
 * an 800 by 500 chart, the customer line, the compiled CSS, the meso data, and each micro with the
 * events in its date range.
 */
namespace EvmeVio.GUI.Workout
{
    using log4net;
    using EvmeVio.Application.DataObjects;
    using EvmeVio.Application.Tools.Base64;
    using EvmeVio.Application.Tools.WebServer;
    using EvmeVio.Application.Workout;
    using EvmeVio.Application.Workout.Scheduling;
    using EvmeVio.Localization;
    using EvmeVio.GUI.Style;
    using EvmeVio.GUI.Workout.Scheduling;
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml;

    public class MesoDetailsCommandProcessor : IHTTPCommandProcessor
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MesoDetailsCommandProcessor));

        private static WorkoutPeriodData _meso = null;

        private static WorkoutPeriodData[] _micro = null;

        private static WorkoutEventData[] _events = null;

        private static Customer _customer = null;



        /// <summary>
        /// Replaces all four stored references at once; the next ProcessCommand call renders
        /// whatever was stored last.
        /// </summary>
        public static void SetDetailData(Customer customer, WorkoutPeriodData meso, WorkoutPeriodData[] micro, WorkoutEventData[] events)
        {
            _meso = meso;
            _micro = micro;
            _events = events;
            _customer = customer;
        }

        #region IHTTPCommandProcessor Member

        public string Command
        {
            get { return "getMesoDetails"; }
        }

        public string ParameterDescription
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The chart and customer line come before the try block and are skipped when their data
        /// is null; a chart failure still throws outside the try block.
        /// </summary>
        public void ProcessCommand(WebConnection con, String parameters)
        {
            // The 200 status and headers are flushed before any XML is built, so the status is
            // sent whatever happens later in the method.
            StreamWriter writer = HttpServer.CreateWriter(con);
            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/xml");
            writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
            writer.WriteLine();
            writer.Flush();

            var xmlWriter = new XmlTextWriter(writer);
            xmlWriter.WriteStartDocument();

            xmlWriter.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:WorkoutDetails.xslt\"");
            xmlWriter.WriteStartElement("workoutData");

            if (_meso != null)
            {
                // The chart is built from the whole event array without date filtering, then saved
                // as PNG and embedded as Base64 text.
                var image = StatisticsBuilder.CreateMesoCycleStatistics(_meso, _events, 800, 500);
                using (var stream = new MemoryStream())
                {
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    Base64Encoder encoder = new Base64Encoder(stream.ToArray());
                    xmlWriter.WriteElementString("image", new string(encoder.GetEncoded()));
                }
            }

            if (_customer != null)
            {
                xmlWriter.WriteElementString("customer", string.Format("{0} {1} ({2})", _customer.GivenName, _customer.Name, _customer.Birthday.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern)));
            }

            xmlWriter.WriteStartElement("css");
            xmlWriter.WriteCData(EvmeVioCssCommandProcessor.CompileCssToString());
            xmlWriter.WriteEndElement();

            // The closing tags and the final flush sit inside the try, so they run only when every
            // earlier write in it succeeded. An exception here is logged, not rethrown.
            try
            {
                if (_meso != null)
                {
                    _meso.ToXml(xmlWriter);
                    // The micros element is written even when no micro array is stored, in which
                    // case it stays empty.
                    xmlWriter.WriteStartElement("micros");
                    if (_micro != null)
                    {
                        // Every stored micro is listed without checking it against the meso's
                        // dates.
                        foreach (WorkoutPeriodData micro in _micro)
                        {
                            xmlWriter.WriteStartElement("micro");
                            micro.ToXml(xmlWriter);
                            WorkoutPeriodData curMicro = micro;
                            // Events match a micro by calendar date with both ends inclusive. For
                            // example, a micro from the 1st to the 7th takes events dated the 1st
                            // through the 7th, at any time of day.
                            var details = _events == null ? null : _events.Where(e => e.Date.Date >= curMicro.StartDate.Date && e.Date.Date <= curMicro.EndDate.Date);
                            if (details != null)
                            {
                                xmlWriter.WriteStartElement("details");
                                foreach (WorkoutEventData data in details)
                                {
                                    data.ToXml(xmlWriter);
                                }
                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                        }
                    }
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
                writer.Flush();
            }
            catch (Exception exceptionMeso)
            {
                Logger.Error(exceptionMeso);
            }
        }



        #endregion IHTTPCommandProcessor Member

        #region IDisposable Member

        public void Dispose()
        {
        }

        #endregion IDisposable Member
    }
}
