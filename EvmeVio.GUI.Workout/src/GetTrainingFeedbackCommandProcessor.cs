/*
 * Serves one training feedback record as XML for the "GetTrainingFeedback" web command.
 * ProcessCommand takes an id from the parameter string, then loads the feedback and its items
 * inside one database session. It grades each item from its completion rate and writes the items,
 * per-set ratings and exercise names under a feedback element linked to the TrainingFeedback.xslt
 * stylesheet. CreateTypeName turns a rating's numeric value type into a localized attribute label.
 */
namespace EvmeVio.GUI.Workout
{
    using EvmeVio.Application.Database;
    using EvmeVio.Application.DataObjects;
    using EvmeVio.Application.Globalization;
    using EvmeVio.Application.Tools.WebServer;
    using EvmeVio.Application.Workout;
    using EvmeVio.Application.Workout.Exercises;
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml;

    public class GetTrainingFeedbackCommandProcessor : IHTTPCommandProcessor
    {
        public void Dispose()
        {
        }

        public string Command
        {
            get { return "GetTrainingFeedback"; }
        }

        public string ParameterDescription
        {
            get { return "Trainingfeedback DBId"; }
        }

        public void ProcessCommand(WebConnection con, string parameters)
        {
            string[] para = parameters.Split(new char[] { ' ' });
            StreamWriter writer = HttpServer.CreateWriter(con);

            if (para.Length > 0)
            {
                // The id is the first comma-separated part of the first space-separated token; for
                // example, "42,x 7" gives "42".
                string Id = para[0].Split(",".ToCharArray())[0];
                try
                {
                    using (DatabaseSession session = new DatabaseSession())
                    {
                        TrainingFeedback fb = WorkoutManager.Instance.TrainingFeedback.GetFeedbackById(session.SessionId, Id);
                        // When no record matches, nothing is written to the connection, not even a
                        // status line.
                        if (fb != null)
                        {
                            // The status line and headers are flushed through the StreamWriter
                            // before the XmlTextWriter wraps it, so they precede the XML body.
                            writer.WriteLine("HTTP/1.1 200 OK");
                            writer.WriteLine("Content-type: text/xml");
                            writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
                            writer.WriteLine();
                            writer.Flush();

                            var xmlWriter = new XmlTextWriter(writer);
                            xmlWriter.WriteStartDocument();

                            xmlWriter.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:TrainingFeedback.xslt\"");
                            xmlWriter.WriteStartElement("feedback");
                            xmlWriter.WriteAttributeString("id", fb.ApiTrainingId);
                            foreach (var item in WorkoutManager.Instance.TrainingFeedback.GetFeedbackItemsByFeedback(session.SessionId, fb))
                            {
                                // A positive rate overwrites the stored Feedback with a grade from
                                // 2 down to -2: 0.80 gives 1, 1.00 gives 0 and 1.30 gives -2. A
                                // rate of zero or less keeps the stored value.
                                if (item.CompletionRate > 0)
                                {
                                    if (item.CompletionRate < 0.75d)
                                    {
                                        item.Feedback = 2;
                                    }
                                    else if (item.CompletionRate < 0.9d)
                                    {
                                        item.Feedback = 1;
                                    }
                                    else if (item.CompletionRate < 1.1d)
                                    {
                                        item.Feedback = 0;
                                    }
                                    else if (item.CompletionRate < 1.25d)
                                    {
                                        item.Feedback = -1;
                                    }
                                    else
                                    {
                                        item.Feedback = -2;
                                    }
                                }
                                xmlWriter.WriteStartElement("item");
                                xmlWriter.WriteAttributeString("id", item.ApiFeedbackItemId);
                                xmlWriter.WriteAttributeString("result", item.Feedback.ToString());
                                if (item.Ratings.Count > 0)
                                {
                                    xmlWriter.WriteStartElement("ratings");
                                    // The rate is shown as a percentage rounded to one decimal, so
                                    // 0.8534 becomes "85.3 %"; the number is formatted with the
                                    // current culture.
                                    xmlWriter.WriteAttributeString("rate", System.Math.Round(item.CompletionRate * 100, 1).ToString() + " %");
                                    // Ratings are grouped per set in ascending SetNumber order.
                                    // The written number is one-based, so SetNumber 0 appears as
                                    // "1".
                                    foreach (var r in item.Ratings.OrderBy(r => r.SetNumber).GroupBy(r => r.SetNumber))
                                    {
                                        xmlWriter.WriteStartElement("set");
                                        xmlWriter.WriteAttributeString("number", (r.Key + 1).ToString());
                                        foreach (var set in r)
                                        {
                                            xmlWriter.WriteStartElement("value");
                                            xmlWriter.WriteAttributeString("name", CreateTypeName(set.ValueType));
                                            xmlWriter.WriteString(set.RawValue);
                                            xmlWriter.WriteEndElement();
                                        }
                                        xmlWriter.WriteEndElement();
                                    }
                                    xmlWriter.WriteEndElement();
                                }

                                // The exercise element is left out when no exercise info matches
                                // the item's ExerciseId.
                                ExerciseInfo info = WorkoutManager.Instance.Factory.GetExerciseInfoById(item.ExerciseId, false);
                                if (info != null)
                                {
                                    xmlWriter.WriteStartElement("exercise");
                                    xmlWriter.WriteAttributeString("id", info.Id);
                                    xmlWriter.WriteAttributeString("name", info.Name);
                                    xmlWriter.WriteEndElement();
                                }

                                xmlWriter.WriteEndElement();
                            }
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteEndDocument();

                            writer.Flush();
                        }
                    }
                }
                catch (Exception)
                {
                    // Exceptions are rethrown unchanged; the using block still disposes the
                    // database session.
                    throw;
                }
            }
            else
            {
                // With no token, an empty feedback element is sent with the same headers and
                // stylesheet.
                writer.WriteLine("HTTP/1.1 200 OK");
                writer.WriteLine("Content-type: text/xml");
                writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
                writer.WriteLine();
                writer.Flush();

                var xmlWriter = new XmlTextWriter(writer);
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:TrainingFeedback.xslt\"");
                xmlWriter.WriteStartElement("feedback");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
                writer.Flush();
            }
        }

        /// <summary>
        /// Casts the number to ExerciseDataType, lower-cases its name and looks up "attributes."
        /// plus that name in the workout system dictionary. A value not defined in the enum yields
        /// its digits as the name, for example "attributes.7".
        /// </summary>
        private string CreateTypeName(int ratingValueType)
        {
            string typeName = ((ExerciseDataType)ratingValueType).ToString().ToLowerInvariant();
            return GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "attributes." + typeName);
        }
    }
}
