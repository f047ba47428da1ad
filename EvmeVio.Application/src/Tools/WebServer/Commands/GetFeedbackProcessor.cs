/*
 * Renders one training feedback as XML that a browser transforms with an XSLT stylesheet. The
 * '&'-separated parameters give the customer id and the feedback id, and a missing value ends the
 * request early with a 901 status. Otherwise, inside one database session, the customer and the
 * stored feedback are loaded, and the feedback's training plan id fetches the detailed content.
 * The writer joins each workout result to its exercise through two lookups built beforehand:
 * exercise instance id to exercise id, and exercise id to exercise data plus a registered
 * thumbnail image id. Results whose lookups fail are logged and left out.
 */
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.SyncServices.TrainingFeedback;
using log4net;
using EvmeVio.Localization;

namespace EvmeVio.Application.Tools.WebServer.Commands
{
    public class GetFeedbackProcessor : IHTTPCommandProcessor
    {
        public string Command
        {
            get { return "getFeedback"; }
        }

        public string ParameterDescription
        {
            // Usage text only; ReadParameters ignores the third, cache-busting value but still
            // requires it to be present.
            get { return "customerId&feedbackId&dummy - customerId: evmevio internal customerId, feedbackID: Id of lanvario3 feedback, dummy: Timestamp to bypass browser cache."; }
        }

        public void Dispose()
        {
        }

        public void ProcessCommand(WebConnection con, string parameters)
        {
            string customerId;
            string feedbackId;
            // Both out values are empty strings unless there are exactly three parameters, and the
            // checks below turn that into a 901 response.
            ReadParameters(parameters, out customerId, out feedbackId);

            StreamWriter writer = HttpServer.CreateWriter(con);

            if(String.IsNullOrEmpty(customerId))
            {
                LogManager.GetLogger(typeof(GetFeedbackProcessor)).Error("Empty customerId!");
                // 901 is a non-standard status code used here for a missing id; the response ends
                // after the blank line with no body.
                writer.WriteLine("HTTP/1.1 901 Empty customerId");
                writer.WriteLine();
                writer.Flush();
                return;
            }
            if (String.IsNullOrEmpty(feedbackId))
            {
                LogManager.GetLogger(typeof (GetFeedbackProcessor)).Error("Empty feedbackId!");
                writer.WriteLine("HTTP/1.1 901 Empty feedbackId");
                writer.WriteLine();
                writer.Flush();
                return;
            }

            // All reads and the whole XML output happen inside the using block, so the session is
            // disposed only after the response is written.
            using (DatabaseSession session = new DatabaseSession())
            {
                Customer customer = Customer.GetCustomerById(session.SessionId, customerId);
                LanvaRio3TrainingFeedback feedbackFromDB =
                    TrainingFeedbackService.Instance.GetFeedbackById(feedbackId, session.SessionId);
                // TrainingPlanId must parse as a Guid string; otherwise new Guid throws
                // FormatException before any response line is written.
                TrainingFeedbackFullDTO trainingFeedbackContent =
                    TrainingFeedbackService.Instance.GetDetailedFeedbackById(new Guid(feedbackFromDB.TrainingPlanId));

                WriteFeedbackToXSL(writer, feedbackFromDB, trainingFeedbackContent, customer);
            }
        }

        /// <summary>
        /// Writes the 200 header and the full XML body. Entries inside Results follow the order of
        /// WorkoutHistory.Results, not the order of the exercise list.
        /// </summary>
        private void WriteFeedbackToXSL(StreamWriter writer,
                                        LanvaRio3TrainingFeedback trainingFeedback,
                                        TrainingFeedbackFullDTO trainingFeedbackContent,
                                        Customer customer)
        {
            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/xml");
            writer.WriteLine();
            writer.Flush();

            XmlWriter xw = new XmlTextWriter(writer);
            xw.WriteStartDocument();
            // The stylesheet instruction precedes the root element, and its href sends the browser
            // back to this server's getXsltFile command to fetch the XSLT.
            xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:MC3TrainingFeedback.xslt\"");

            xw.WriteStartElement("feedback");
            xw.WriteElementString("Title", trainingFeedback.Title);
            // Date and time come from the same Timestamp but go into two elements, each formatted
            // with its localized pattern.
            xw.WriteElementString("Date", trainingFeedback.Timestamp.ToString(LocalizationProperties.LocalizedShortDatePattern));
            xw.WriteElementString("Time", trainingFeedback.Timestamp.ToString(LocalizationProperties.LocalizedShortTimePattern));
            // The family name fills placeholder 0 and the given name fills placeholder 1 of the
            // localized pattern.
            xw.WriteElementString("CustomerFullName", String.Format(SystemStrings.CustomerFullNamePattern, customer.Name, customer.GivenName));
            xw.WriteStartElement("Results");

            Dictionary<Guid, Guid> exerciseInstanceIdToExerciseIdDictionary;
            // Both lookups are built before any result is written, so each result needs only
            // dictionary lookups.
            CreateExerciseInstanceDictionary(trainingFeedbackContent, out exerciseInstanceIdToExerciseIdDictionary);
            
            Dictionary<Guid, string> exerciseImageIdDictionary;
            Dictionary<Guid, FullExerciseDTO> exerciseDictionary = CreateExerciseDictionary(trainingFeedbackContent.Exercises, out exerciseImageIdDictionary);

            // Trainingsresultate Ausgabe
            foreach (TrainingFeedbackResult result in trainingFeedbackContent.WorkoutHistory.Results)
            { 
                // A result without an instance id cannot be matched to an exercise, so it is
                // logged and skipped.
                if(result != null && result.ExerciseInstanceID != null && result.ExerciseInstanceID != Guid.Empty)
                {
                    // The join takes two steps: instance id to exercise id through the plan's
                    // instances, then exercise id to exercise data. For example, a result for
                    // instance A is written when the plan maps A to exercise E and E is among the
                    // exercises. If A is unknown, E is empty, or E is absent, one of the else
                    // branches logs the miss instead.
                    if(exerciseInstanceIdToExerciseIdDictionary.ContainsKey(result.ExerciseInstanceID))
                    {
                        Guid exerciseId = exerciseInstanceIdToExerciseIdDictionary[result.ExerciseInstanceID];
                        if(exerciseId != Guid.Empty)
                        {
                            if(exerciseDictionary.ContainsKey(exerciseId))
                            {
                                FullExerciseDTO targetExercise = exerciseDictionary[exerciseId];
                                
                                xw.WriteStartElement("exerciseFeedback");
                                xw.WriteAttributeString("title", targetExercise.Title);
                                xw.WriteAttributeString("exerciseVersion", targetExercise.version.ToString());
                                // Direct indexing works because the image-id map gets a key for
                                // every exercise added to the exercise map; a failed image decode
                                // stored an empty string rather than skipping the key.
                                xw.WriteAttributeString("imageId", exerciseImageIdDictionary[exerciseId]);
                                xw.WriteAttributeString("videoID", targetExercise.VideoID);
                                xw.WriteAttributeString("imageURL", targetExercise.ImageUrl);
                                xw.WriteStartElement("sets");
                                // Each set becomes a set element wrapping a parameters element,
                                // and each parameter writes its target, its value, and the enum
                                // names of its unit and type.
                                foreach (ExerciseFeedbackSetDTO set in result.sets)
                                {
                                    xw.WriteStartElement("set");
                                    xw.WriteStartElement("parameters");
                                    foreach (TrainingFeedbackParameterDTO parameter in set.parameters)
                                    {
                                        xw.WriteStartElement("parameter");
                                        xw.WriteAttributeString("target", parameter.TargetValue.ToString());
                                        xw.WriteAttributeString("value", parameter.Value.ToString());
                                        // Enum.GetName turns the numeric unit and type into member
                                        // names, so the stylesheet sees names rather than numbers.
                                        xw.WriteAttributeString("unit", Enum.GetName(typeof (ExerciseParameterUnit), parameter.Unit));
                                        xw.WriteAttributeString("comparator", Enum.GetName(typeof (ExerciseParameterType), parameter.Type));
                                        xw.WriteEndElement();
                                    }
                                    xw.WriteEndElement();
                                }
                                xw.WriteEndElement();
                                // Ends sets, then exerciseFeedback.
                                xw.WriteEndElement();
                            }
                            else
                            {
                                LogManager.GetLogger(typeof (GetFeedbackProcessor)).Error("Workoutfeedback " + trainingFeedback.FeedbackId + " for " + trainingFeedback.Title + ": Missing exercise description for exerciseId " + exerciseId);   
                            }
                        }
                        else
                        {
                            LogManager.GetLogger(typeof (GetFeedbackProcessor)).Error("Workoutfeedback " + trainingFeedback.FeedbackId + " for " + trainingFeedback.Title + ": ExerciseIntance " + result.ExerciseInstanceID + " contained no or empty exerciseId!");   
                        }
                    }
                    else
                    {
                        LogManager.GetLogger(typeof (GetFeedbackProcessor)).Error("Workoutfeedback " + trainingFeedback.FeedbackId + " for " + trainingFeedback.Title + ": ExerciseInstanceDictionary did not contain every exerciseInstance!");   
                    }
                }
                else
                {
                    LogManager.GetLogger(typeof (GetFeedbackProcessor)).Error("Workoutfeedback " + trainingFeedback.FeedbackId + " for " + trainingFeedback.Title + ": Result " + result.Id + " containted no or empty ExerciseInstanceId!");
                }
            }

            // Schlussteil / closing tags
            xw.WriteEndElement();
            // The preceding call ends Results; this one ends the feedback root.
            xw.WriteEndElement();
            xw.WriteEndDocument();

            writer.Flush();
        }

        /// <summary>
        /// Keys exercises by Id, keeps the first when an Id repeats, and registers the thumbnail of
        /// each kept exercise once. It returns the exercise map, and the out map holds image ids
        /// for the same keys. Example: exercises X (id 1), Y (id 1) and Z (id 2) give {1: X, 2: Z},
        /// one logged duplicate naming X and Y, and two image registrations.
        /// </summary>
        private Dictionary<Guid, FullExerciseDTO> CreateExerciseDictionary(FullExerciseDTO[] exercises, out Dictionary<Guid, string> exerciseImageIdDictionary)
        {
            exerciseImageIdDictionary = new Dictionary<Guid, string>();
            Dictionary<Guid, FullExerciseDTO> createdExerciseDictionary = new Dictionary<Guid, FullExerciseDTO>();

            foreach(FullExerciseDTO exercise in exercises)
            {
                if(!createdExerciseDictionary.ContainsKey(exercise.Id))
                {
                    createdExerciseDictionary.Add(exercise.Id, exercise);
                    string imageId = CreateExerciseImage(exercise.ThumbnailBase64Data, exercise.Id);
                    exerciseImageIdDictionary.Add(exercise.Id, imageId);
                }
                else
                {
                    LogManager.GetLogger(typeof(GetFeedbackProcessor)).Error("Duplicate exerciseId in workout: " +
                                                                             createdExerciseDictionary[exercise.Id].Title +
                                                                             "(" + exercise.Id + ") AND " +
                                                                             exercise.Title + "(" + exercise.Id + ").");
                }
            }
            
            return createdExerciseDictionary;
        }

        /// <summary>
        /// Decodes the base64 thumbnail into bytes, loads them as an image, registers it with
        /// GetTemporaryImageProcessor, and returns the id it hands back. Any failure, such as null
        /// or malformed base64 or bytes that are not an image, is logged and yields an empty
        /// string, so one bad thumbnail does not stop the page.
        /// </summary>
        private string CreateExerciseImage(string thumbnailBase64Data, Guid exerciseId)
        {
            try
            {
                return GetTemporaryImageProcessor.AddImage(Image.FromStream(new System.IO.MemoryStream(Convert.FromBase64CharArray(thumbnailBase64Data.ToCharArray(), 0, thumbnailBase64Data.Length))), true);
            }
            catch(Exception exception)
            {
                LogManager.GetLogger(typeof (GetFeedbackProcessor)).Error("Error creating exerciseImage for exerciseId " + exerciseId + "\r\n" + exception.ToString());
                return "";
            }
        }

        /// <summary>
        /// Maps each plan exercise instance id to its exercise id; a repeated instance id keeps its
        /// first mapping and the repeats are logged. An instance with an empty exercise id is still
        /// stored, and the writer logs it when a result refers to it.
        /// </summary>
        private void CreateExerciseInstanceDictionary(TrainingFeedbackFullDTO trainingFeedbackContent, out Dictionary<Guid, Guid> exerciseInstanceIdToExerciseIdDictionary)
        {
            exerciseInstanceIdToExerciseIdDictionary = new Dictionary<Guid, Guid>();
            foreach (ExerciseInstanceDto exerciseInstance in trainingFeedbackContent.TrainningPlan.ExerciseInstances)
            {
                if(!exerciseInstanceIdToExerciseIdDictionary.ContainsKey(exerciseInstance.Id))
                {
                    exerciseInstanceIdToExerciseIdDictionary.Add(exerciseInstance.Id, exerciseInstance.ExerciseId);
                }
                else
                {
                    LogManager.GetLogger(typeof(GetFeedbackProcessor)).Error("Duplicate exerciseInstanceId " +
                                                                             exerciseInstance.Id + " in received workout.");
                }
            }
        }

        /// <summary>
        /// Splits on '&amp;', accepts exactly three parts, and uses the first two. Example:
        /// "c7&amp;f3&amp;123" gives customerId "c7" and feedbackId "f3". "c7&amp;f3" has only two
        /// parts, so both become empty and ProcessCommand answers 901 for the customer id first.
        /// </summary>
        private void ReadParameters(string paramstring, out string customerId, out string feedbackId)
        {
            string[] parStrings = paramstring.Split(new[] {'&'});
            if (parStrings.Length == 3)
            {
                customerId = parStrings[0];
                feedbackId = parStrings[1];
            }
            else
            {
                LogManager.GetLogger(typeof(GetFeedbackProcessor)).Error("Wrong number of Parameters:" + paramstring);
                customerId = feedbackId = string.Empty;
            }
        }
    }
}
