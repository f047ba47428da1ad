/*
 * Builds an XML description of a workout printout and turns it into a stored PDF. Print wraps the
 * given items in a workout root element that carries workout metadata and all attribute templates.
 * It groups runs of exercise items into ExerciseBlock elements sized by the block's attribute
 * template, renders the XML through the XSLT stylesheet that template names, and saves the bytes
 * through the printing service. Exercises pass through FillPlaceholders before serialization, and
 * any failure is reported to the user and yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Xml;
using log4net;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Localization;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.Application;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Workout.Exercises;

namespace EvmeVio.GUI.Workout
{
    public static class PrintController
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PrintController));

        /// <summary>
        /// Serializes every template the workout manager holds into one attributeTemplates element;
        /// with no templates the element is still added, just empty.
        /// </summary>
        private static XmlElement CreateAttributeTemplates(XmlDocument doc)
        {
            AttributeTemplate[] templates = WorkoutManager.Instance.AttributeTemplates.GetTemplates();
            XmlElement result = doc.CreateElement("attributeTemplates");
            foreach (AttributeTemplate t in templates)
            {
                result.AppendChild(WorkoutManager.Instance.AttributeTemplates.ToXmlNode(doc, t));
            }
            return result;
        }

        /// <summary>
        /// Prints for the customer currently selected in the module broker; the overload below does
        /// the work.
        /// </summary>
        public static string Print(IXmlConvertable[] data, Dictionary<string, Image> images, string title, PrintType printType, Application.Workout.Workout workout)
        {
            return Print(ModuleBroker.Instance.CurrentCustomer, data, images, title, printType, workout);
        }

        /// <summary>
        /// Returns whatever SavePDFToDatabase returns, or null when rendering yields no bytes or
        /// any exception is caught. The images dictionary is changed in place and must not already
        /// hold the keys added here, since Dictionary.Add throws on a duplicate key and the general
        /// handler then shows an error.
        /// </summary>
        public static string Print(Customer customer, IXmlConvertable[] data, Dictionary<string, Image> images, string title, PrintType printType, Application.Workout.Workout workout)
        {
			try
            {
                if ((bool)EvmeVioApplication.Instance["Demoversion"])
                {
					images.Add("demoversion", GUI.Workout.Properties.Resources.muster);
                }

                // Affiliate link
                string affiliateLink = "https://www.amazon.de/dp/B07Z2PQ6MC?ref=ppx_pop_mob_ap_share";
                // The QR image is handed to the renderer under the key affiliateQR, and the same
                // string is written as the affiliate attribute when a workout is given.
                images.Add("affiliateQR", QRCode.CreateQrCode(affiliateLink));

                XmlDocument doc = new XmlDocument();
                XmlElement mainNode = doc.CreateElement("workout");
                // bool.ToString yields True or False, so it is lowercased to give the attribute
                // the value true or false.
                mainNode.SetAttribute("debug", EvmeVioApplication.Instance.Configuration.CommonConfig.Debug.ToString().ToLower());

                if (EvmeVioApplication.Instance.Configuration.CommonConfig.Debug)
                {
                    _logger.Error("Debug mode enabled for printing. (See EvmeVio.StartUp.exe.config.)");
                }

                if (workout != null)
                {
                    mainNode.SetAttribute("from", workout.StartDate.ToShortDateString());
                    mainNode.SetAttribute("to", workout.EndDate.ToShortDateString());
                    mainNode.SetAttribute("title", workout.Block.Name);
                    mainNode.SetAttribute("printTitle", (!string.IsNullOrEmpty(workout.Block.Name)).ToString().ToLower());
                    mainNode.SetAttribute("affiliate", affiliateLink);
                }

                doc.AppendChild(mainNode);

                // add attribute templates
                mainNode.AppendChild(CreateAttributeTemplates(doc));

                // Grouping state: looseElements is true while consecutive exercises fill an open
                // ExerciseBlock, actualNode is where the next item is appended, and actualMissing
                // counts the items appended to the current block.
                bool looseElements = false;
                XmlNode actualNode = mainNode;
                string templateName = "exercises";
                // printEvery must be positive, because with zero the modulo below throws
                // DivideByZeroException on the second exercise of a run.
                int printEvery = 1;
                // A null workout has no block template, so the defaults above are kept.
                AttributeTemplate template = workout != null ? WorkoutManager.Instance.AttributeTemplates.GetTemplate(workout.Block.AttributeTemplate) : null;
                if (template != null)
                {
                    printEvery = template.ExerciseGroupSize;
                    templateName = template.PrintTemplate;
                }

				// The kiosk print template overrides the block's settings with groups of four and
				// the stylesheet of the blockSmall template.
				if (EvmeVioApplication.Instance.Printing.GetPrintTemplate().Id == "kiosk")
				{
					printEvery = 4;
					template = WorkoutManager.Instance.AttributeTemplates.GetTemplate("blockSmall");
					templateName = template.PrintTemplate;
				}
                
                int actualMissing = 0;

                // Example with printEvery 4 and items E E E E E X E, where E is an exercise and X
                // another item: the first E opens block 1, and the next three join it because
                // counts 1 to 3 fail the modulo. The fifth E finds count 4, 4 % 4 == 0, and opens
                // block 2. X resets to the root and is appended there, and the last E opens block
                // 3.
                for (int i = 0; i < data.Length; i++)
                {
                    IXmlConvertable tmpData = data[i];
                    if (tmpData == null) continue;

                    // Exercises are replaced by the result of FillPlaceholders before the type
                    // checks and serialization below.
                    if (tmpData is ExerciseData) // IXmlConvertable.ToXml is not able to handle passed objects as parameters
                    {
                        tmpData = FillPlaceholders((ExerciseData)tmpData);
                    }

                    if (tmpData.GetDataType() == typeof(ExerciseData) && !looseElements)
                    {
                        actualMissing = 0;
                        looseElements = true;
                        actualNode = doc.CreateElement("ExerciseBlock");
                        mainNode.AppendChild(actualNode);
                    }
                    else if (tmpData.GetDataType() == typeof(ExerciseData) && looseElements && actualMissing % printEvery == 0)
                    {
                        actualMissing = 0;
                        actualNode = doc.CreateElement("ExerciseBlock");
                        mainNode.AppendChild(actualNode);
                    }
                    else if (tmpData.GetDataType() != typeof(ExerciseData))
                    {
                        looseElements = false;
                        actualNode = mainNode;
                    }

                    try
                    {
                        XmlDocument tmpDoc = new XmlDocument();
                        tmpDoc.LoadXml(tmpData.ToXml(images));
                        XmlNode importNode = doc.ImportNode(tmpDoc.DocumentElement, true);
                        actualNode.AppendChild(importNode);
                        // The count advances only on success, so an item whose XML fails to load
                        // or import is logged and skipped without taking a slot in the block.
                        actualMissing++;
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }

                string xmlString = "";
                using (StringWriter sw = new StringWriter())
                {
                    doc.WriteContentTo(new XmlTextWriter(sw));
                    xmlString = sw.ToString();
                }

                DefaultPrintEngine printEngine = new DefaultPrintEngine(customer, ModuleBroker.Instance.CurrentGroup, ModuleBroker.Instance.CurrentCheck, ModuleBroker.Instance.LastCheck);
                // The stylesheet path is the print template's exercise base path joined with
                // templateName plus .xslt, for example exercises.xslt when no block template
                // applies, and it passes through ProcessPath before rendering.
                byte[] printDocument = printEngine.RenderCustom(xmlString, images, (ApplicationHelperTools.ProcessPath(Path.Combine(EvmeVioApplication.Instance.Printing.GetPrintTemplate().ExerciseTemplatesBasePath, templateName + ".xslt"))));
                if (printDocument != null)
                {
                    Check check = ModuleBroker.Instance.CurrentCheck;
                    // The PDF is stored against the broker's current check and the given customer;
                    // the workout id is null when no workout was passed.
                    return EvmeVioApplication.Instance.Printing.SavePDFToDatabase(printType, title, check, customer, workout?.Id, printDocument);
                }
            }
            catch (TypeInitializationException ex)
            {
                // Type-initialization failures get this recovery: tell the user, try FixVjRedist,
                // report its outcome, then signal the application to quit whatever the outcome.
                MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixNeeded + "\r\n\r\n\r\n" + ex.ToString());
                if (!PrintEngine.FixVjRedist())
                {
                    MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixFail + "\r\n" + ex.ToString());
                }
                else
                {
                    MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixOK);
                }
                EvmeVioApplication.SendQuitSignal();
            }
            catch (IOException ex) when (ex is FileNotFoundException || ex is FileLoadException)
            {
                // Filtered to FileNotFoundException and FileLoadException, which get the same
                // recovery as above; other IOExceptions fall to the general handler.
                MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixNeeded + "\r\n\r\n\r\n" + ex.ToString());
                if (!PrintEngine.FixVjRedist())
                {
                    MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixFail + "\r\n" + ex.ToString());
                }
                else
                {
                    MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixOK);
                }
                EvmeVioApplication.SendQuitSignal();
            }
            catch (Exception exception)
            {
                // Any other failure is shown through the UI's error dialog, and the method then
                // falls through to return null.
                EvmeVioUI.Instance.ShowError(Localization.Application.PrintController_UnspecError, exception.Message, exception, true);
            }
            return null;
        }

		/// <summary>
		/// Returns a copy of the exercise with ComputePrintingContent applied to each non-null
		/// element of Data; each element is passed by reference, so the call can replace it inside
		/// the copy's array.
		/// </summary>
		private static IXmlConvertable FillPlaceholders(ExerciseData exercise)
		{
			exercise = ExerciseDataTools.CloneExercise(exercise);
			for (int i = 0; i < exercise.Data.Length; i++)
			{
				if (exercise.Data[i] == null) continue;
				ExerciseDataTools.ComputePrintingContent(ref exercise.Data[i]);
			}
			return exercise;
		}
    }
}
