/*
 * Renders the macro-cycle detail page for the "getMakroDetails" web command. SetDetailData stores
 * a customer, one macro period, meso and micro periods, and workout events in static fields shared
 * by every instance; each later ProcessCommand reads whatever was stored last. The XML holds the
 * macro data with a PNG chart, the customer line and the compiled CSS. Then comes every meso with
 * its own chart and the micros and events that fall inside it, all styled by WorkoutDetails.xslt.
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

    public class MakroDetailsCommandProcessor : IHTTPCommandProcessor
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MakroDetailsCommandProcessor));

        /// <summary>
        /// SetDetailData replaces this static state wholesale and nothing here clears it, so each
        /// request sees the data from the latest call.
        /// </summary>
        private static WorkoutPeriodData _makro = null;

        private static WorkoutPeriodData[] _micro = null;

        private static WorkoutPeriodData[] _meso = null;

        private static WorkoutEventData[] _events = null;

        private static Customer _customer = null;

        #region IHTTPCommandProcessor Member

        public string Command
        {
            get { return "getMakroDetails"; }
        }

        public string ParameterDescription
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The macro data, chart and customer line are skipped while SetDetailData has not run.
        /// </summary>
        public void ProcessCommand(WebConnection con, String parameters)
        {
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

            if (_makro != null)
            {
                _makro.ToXml(xmlWriter);

                // The chart is drawn from the macro period and all events, saved as PNG into
                // memory and embedded as Base64 text in an image element.
                var image = StatisticsBuilder.CreateMacroCycleStatistics(_makro, _events);
                using (var stream = new MemoryStream())
                {
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    Base64Encoder encoder = new Base64Encoder(stream.ToArray());
                    xmlWriter.WriteElementString("image", new string(encoder.GetEncoded()));
                }
                image.Dispose();
            }

            if (_customer != null)
            {
                // The customer line reads "GivenName Name (birthday)", with the birthday in the
                // current culture's short date pattern.
                xmlWriter.WriteElementString("customer", string.Format("{0} {1} ({2})", _customer.GivenName, _customer.Name, _customer.Birthday.ToString(LocalizationProperties.CurrentCulture.DateTimeFormat.ShortDatePattern)));
            }

            xmlWriter.WriteStartElement("css");
            xmlWriter.WriteCData(EvmeVioCssCommandProcessor.CompileCssToString());
            xmlWriter.WriteEndElement();

            // Errors while writing mesos are logged and swallowed. The lines after the catch still
            // run, and WriteEndDocument closes any element left open, so the response is still
            // ended and flushed.
            try
            {
                if (_meso != null)
                {
                    xmlWriter.WriteStartElement("mesos");
                    foreach (WorkoutPeriodData meso in _meso)
                    {

                        xmlWriter.WriteStartElement("meso");
                        // A 600 by 300 meso chart is drawn only when events exist. It uses the
                        // events whose calendar date lies within the meso's start and end dates,
                        // both inclusive.
                        if (_events != null)
                        {
                            var i = StatisticsBuilder.CreateMesoCycleStatistics(meso, _events.Where(e => e.Date.Date >= meso.StartDate.Date && e.Date.Date <= meso.EndDate.Date).ToArray(), 600, 300);
                            using (var stream = new MemoryStream())
                            {
                                i.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                                Base64Encoder encoder = new Base64Encoder(stream.ToArray());
                                xmlWriter.WriteElementString("image", new string(encoder.GetEncoded()));
                            }
                            i.Dispose();
                        }

                        meso.ToXml(xmlWriter);

                        if (_micro != null)
                        {
                            xmlWriter.WriteStartElement("micros");
                            WorkoutPeriodData curMeso = meso;
                            // A micro is assigned to a meso by its start date alone, so a micro
                            // that starts in one meso and ends in the next is listed only under
                            // the first.
                            foreach (WorkoutPeriodData micro in _micro.Where(m => m.StartDate.Date >= curMeso.StartDate.Date && m.StartDate.Date <= curMeso.EndDate.Date))
                            {
                                xmlWriter.WriteStartElement("micro");
                                micro.ToXml(xmlWriter);
                                WorkoutPeriodData curMicro = micro;
                                // Events are matched to a micro by date with both ends inclusive,
                                // so an event on a day shared by two micros is listed under both.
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
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }
            }
            catch (Exception exceptionMeso)
            {
                Logger.Error(exceptionMeso);
            }

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            writer.Flush();

        }



        #endregion IHTTPCommandProcessor Member

        #region IDisposable Member

        public void Dispose()
        {
        }

        #endregion IDisposable Member

        /// <summary>
        /// Stores the references as given, replacing all five fields at once. A null customer,
        /// makro or meso makes ProcessCommand leave out that section, and null micros drop the
        /// micro lists. Null events drop the meso charts and event details.
        /// </summary>
        public static void SetDetailData(Customer customer, WorkoutPeriodData makro, WorkoutPeriodData[] meso, WorkoutPeriodData[] micro, WorkoutEventData[] events)
        {
            _makro = makro;
            _meso = meso;
            _micro = micro;
            _events = events;
            _customer = customer;
        }
    }
}
