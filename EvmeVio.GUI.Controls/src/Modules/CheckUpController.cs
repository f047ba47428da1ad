/*
 * Wraps a CheckUpControl so other code can reach it through the static Instance, and passes help,
 * summary, focus, waiting-mode and document calls straight to that control. It also produces the
 * printed check-up. For each customer, module state is gathered into an XML "print" document along
 * with a map of named images. A DefaultPrintEngine renders that XML through an XSL template into
 * PDF bytes. The customer's stored PDFs that pass a print-type filter are merged in, and the
 * result is saved to the database. The printing flags choose which outputs are made, and a
 * progress callback advances once per output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Printing;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using EvmeVio.Localization;
using System.Linq;
using EvmeVio.Application;
using System.Net.Sockets;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.DocumentManagement;
using DDay.iCal;

namespace EvmeVio.GUI.Controls.Modules
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using Application = global::EvmeVio.Localization.Application;

    /// <summary>
    /// This class is the API of the general check up.
    /// </summary>
    public class CheckUpController : IDisposable
    {
        /// <summary>
        /// The control that every forwarding method delegates to; it is set once in the constructor
        /// and never replaced.
        /// </summary>
        private readonly CheckUpControl _control;

        public CheckUpController(CheckUpControl control)
        {
            // Constructing a second controller replaces Instance, and Dispose clears it without
            // checking whether a newer controller has taken over.
            Instance = this;
            _control = control;
        }

        /// <summary>
        /// Static access point for code that holds no reference to the controller; it is null
        /// before construction and after Dispose.
        /// </summary>
        internal static CheckUpController Instance { get; private set; }

        public void Dispose()
        {
            Instance = null;
        }



        public void ShowHelp()
        {
            _control.ShowHelp();
        }

        public void ShowHelp(string url)
        {
            _control.ShowHelp(url);
        }

        public void ShowHelp(string url, Control focus)
        {
            _control.ShowHelp(url, focus);
        }

        public void ShowHelpId(string id, Control focus)
        {
            _control.ShowHelpId(id, focus);
        }

        public void ShowSummary()
        {
            _control.ShowSummary();
        }

        public void ShowSummary(Control focus)
        {
            _control.ShowSummary(focus);
        }

        public void ResetFocus()
        {
            // The control itself takes keyboard focus first, then resets its own inner focus.
            _control.Focus();
            _control.ResetFocus();
        }

        public void ShowWaitingMode(IWaitingCanceledListener listener, string headline, string description)
        {
            _control.ShowWaitingMode(listener, headline, description);
        }

        public void ShowWaitingMode(IWaitingCanceledListener listener, Image waitImage, string headline, string description)
        {
            _control.ShowWaitingMode(listener, waitImage, headline, description);
        }

        public void ResetWaitingMode()
        {
            _control.ResetWaitingMode();
        }




        /// <summary>
        /// The single key is the name the print template uses for the customer photo. When the
        /// customer has no image, a clone of the shared placeholder is used, so DisposeImages
        /// disposes only the clone and never the shared placeholder.
        /// </summary>
        private static Dictionary<string, Image> CreateImageMap(Customer customer)
        {
            return new Dictionary<string, Image>
                {
                    {"customer.image", customer.GetImage() ?? (Image) EvmeVioImages.NoImage.Clone()}
                };
        }

        /// <summary>
        /// A fresh empty map is made on each call; the same instance is passed to module XML
        /// generation and then to rendering.
        /// </summary>
        private static Dictionary<string, ICustomPrintDefinition> CreatePrintDefinitionsMap()
        {
            return new Dictionary<string, ICustomPrintDefinition>();
        }

        /// <summary>
        /// Builds the anamnesis output like the detailed Print. It uses the template's anamnesis
        /// print structure and XSL, the title suffix " - Anamnesebogen" and PrintType.Anamnesis.
        /// The result of RenderPdf is discarded, so a failure here does not stop the print loop.
        /// </summary>
        private void PrintAnamnesis(DefaultPrintEngine engine, Customer customer, Remarks remarks, IDocumentHolder documentHolder)
        {
            PrintTemplate printTemplate = EvmeVioApplication.Instance.Printing.GetPrintTemplate();

            Dictionary<string, ICustomPrintDefinition> customPrintDefinitions = CreatePrintDefinitionsMap();

            var images = CreateImageMap(customer);
            // The setting is cast to bool?, so a missing or null value counts as not demo; in demo
            // mode an extra "demoversion" image is supplied to the template.
            if ((bool?)EvmeVioApplication.Instance["Demoversion"] == true)
            {
                images.Add("demoversion", Resources.muster);
            }

            var doc = new XmlDocument();
            var data = doc.CreateElement("print");

            // Module state comes back as a single XML node placed under the "print" root; when it
            // is null the root stays empty and rendering still goes ahead.
            var appData = EvmeVioApplication.Instance.Modules.GetModuleStateAsXml(customer, _control.CurrentTemplate.PrintStructureAnamnesis, doc, images, customPrintDefinitions);
            if (appData != null)
            {
                data.AppendChild(appData);
            }

            doc.AppendChild(data);
            var currentModuleBrokerCheck = ModuleBroker.Instance.CurrentCheck;
            RenderPdf(engine, customer, images, customPrintDefinitions,
                printTemplate.AnamnesisTemplate.ProcessPath(), doc, currentModuleBrokerCheck.Title + " - Anamnesebogen", PrintType.Anamnesis, documentHolder);
        }

        /// <summary>
        /// Performs the printing of the complete PDF file
        /// </summary>
        /// <param name="engine">the engine that should be used</param>
        /// <param name="customer">the selected customer</param>
        /// <param name="remarks">the remarks (not used)</param>
        /// <param name="documentHolder">the holder of all PDF documents that should be appended</param>
        /// <returns>the result of saving the PDF, or null if the printing failed</returns>
        private string Print(DefaultPrintEngine engine, Customer customer, Remarks remarks, IDocumentHolder documentHolder)
        {
            PrintTemplate printTemplate = EvmeVioApplication.Instance.Printing.GetPrintTemplate();

            var images = CreateImageMap(customer);
            if ((bool?)EvmeVioApplication.Instance["Demoversion"] == true)
            {
                images.Add("demoversion", Resources.muster);
            }
            Dictionary<string, ICustomPrintDefinition> customPrintDefinitions = CreatePrintDefinitionsMap();

            var doc = new XmlDocument();
            var data = doc.CreateElement("print");

            // The detailed output uses the template's default print structure, where the anamnesis
            // uses its own structure.
            var appData = EvmeVioApplication.Instance.Modules.GetModuleStateAsXml(customer, _control.CurrentTemplate.PrintStructureDefault, doc, images, customPrintDefinitions);
            if (appData != null)
            {
                data.AppendChild(appData);
            }

            doc.AppendChild(data);

            var currentModuleBrokerCheck = ModuleBroker.Instance.CurrentCheck;

            // PrintType.Check is passed on to CheckFilter, so stored documents marked JustMe are
            // appended to this output.
            return RenderPdf(engine, customer, images, customPrintDefinitions,
                printTemplate.DefaultTemplate.ProcessPath(),
                doc,
                currentModuleBrokerCheck.Title + " - Ausführlich",
                PrintType.Check, documentHolder);
        }



        /// <summary>
        /// Serializes the XML to a string and renders it with the XSL template into PDF bytes. It
        /// then appends the filtered stored documents, disposes the images and returns what
        /// Printing.SavePDFToDatabase returns. It returns null when the engine gives no content or
        /// when any exception is caught.
        /// </summary>
        private string RenderPdf(DefaultPrintEngine engine, Customer customer, Dictionary<string, Image> images, 
            Dictionary<string, ICustomPrintDefinition> customDefinitions, 
            string xslTemplate, XmlNode doc, string title, PrintType printType, IDocumentHolder documentHolder)
        {
            try
            {
                using (var stringWriter = new StringWriter())
                {
                    var textWriter = new XmlTextWriter(stringWriter);

                    doc.WriteTo(textWriter);

                    var content = engine.RenderCheck(xslTemplate, stringWriter.ToString(), images,
                                                     EvmeVioApplication.Instance.Modules.GetUsedModules(),
                                                     customDefinitions);
                    // Nothing is appended or saved; the multi-customer Print treats a null from
                    // the detailed output as a reason to stop.
                    if (content == null)
                    {
                        return null;
                    }

                    // Append Already Scanned Document
                    content = CreateAppendix(content, customer, documentHolder, printType);

                    // Images are disposed only after RenderCheck has finished with them; the merge
                    // that comes before this no longer needs them.
                    DisposeImages(images);

                    var currentModuleBrokerCheck = ModuleBroker.Instance.CurrentCheck;

                    return EvmeVioApplication.Instance.Printing.SavePDFToDatabase(printType, title, currentModuleBrokerCheck, customer,
                                                     null, content);
                }
            }
            catch (TypeInitializationException ex)
            {
                // A failed type initializer in the print path is treated as a broken runtime
                // package. The user is told, FixVjRedist is tried, the outcome is reported, and
                // the application is asked to quit; null is then returned.
                MessageBox.Show(Application.PrintEngine_VJRedistFixNeeded + "\r\n\r\n\r\n" + ex);
                if (!FixVjRedist())
                {
                    MessageBox.Show(Application.PrintEngine_VJRedistFixFail + "\r\n" + ex);
                }
                else
                {
                    MessageBox.Show(Application.PrintEngine_VJRedistFixOK);
                }
                EvmeVioApplication.SendQuitSignal();
            }
            catch (IOException ex) when (ex is FileNotFoundException || ex is FileLoadException)
            {
                // File-not-found and file-load errors get the same repair-and-quit handling, while
                // other IOExceptions fall through to the generic handler below.
                MessageBox.Show(Application.PrintEngine_VJRedistFixNeeded + "\r\n\r\n\r\n" + ex);
                if (!FixVjRedist())
                {
                    MessageBox.Show(Application.PrintEngine_VJRedistFixFail + "\r\n" + ex);
                }
                else
                {
                    MessageBox.Show(Application.PrintEngine_VJRedistFixOK);
                }
                EvmeVioApplication.SendQuitSignal();
            }
            catch (Exception ex)
            {
                // Any other failure is shown as an unspecified print error, and the method returns
                // null without quitting.
                EvmeVioUI.Instance.ShowError(Application.PrintController_UnspecError, ex.Message, ex, true);
            }
            return null;
        }

        /// <summary>
        /// Disposes every value in the map: the customer image or its placeholder clone, the demo
        /// image if it was added, and anything the engine added. The null-conditional skips entries
        /// that are null.
        /// </summary>
        private void DisposeImages(Dictionary<string, Image> images)
        {
            // The print engine adds the user's logo, which is null when the studio has none.
            foreach (var image in images)
            {
                image.Value?.Dispose();
            }
        }


        /// <summary>
        /// Tries to fix broken VJRedist packages
        /// </summary>
        /// <returns>true, if the update process was started</returns>
        public static bool FixVjRedist()
        {
            // Looks for the repair tool beside the executing assembly and passes that same
            // directory as the vjredist argument; for a directory D the arguments are /Go
            // /vjredist="D".
            var currentPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            var arguments = "/Go /vjredist=\"" + currentPath + "\"";
            var fixPath = Path.Combine(currentPath + Path.DirectorySeparatorChar, "EvmeVio.Installation.FixEnvironment.exe");
            if (File.Exists(fixPath))
            {
                // The tool is started and not waited for; true only means it was launched, not
                // that the repair worked.
                Process.Start(fixPath, arguments);
                return true;
            }
            // When the tool is absent nothing is started.
            return false;
        }

        /// <summary>
        /// Builds a new PDF from the rendered pages first, then the pages of each stored customer
        /// document that passes CheckFilter, in the order the holder returns them. The whole
        /// document is returned as a byte array.
        /// </summary>
        private byte[] CreateAppendix(byte[] pdf, Customer customer, IDocumentHolder documentHolder, PrintType printType)
        {
            var outputDocument = new PdfDocument();
            AppendDocument(pdf, ref outputDocument);

            foreach (DocumentInformation document in documentHolder.GetDocumentsForCustomer(customer.Internal.InternalId).Where(document => CheckFilter(printType, document)))
            {
                AppendDocument(document.Data, ref outputDocument);
            }

            using (var stream = new MemoryStream())
            {
                // The second argument closes the stream after saving; MemoryStream.ToArray still
                // works on a closed stream.
                outputDocument.Save(stream, true);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The input is opened in Import mode, which PdfSharp requires for copying its pages into
        /// another document, and every page is appended in order. The ref parameter is never
        /// reassigned.
        /// </summary>
        private static void AppendDocument(byte[] pdf, ref PdfDocument outputDocument)
        {
            using (var stream = new MemoryStream(pdf))
            {
                PdfDocument inputDocument = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
                for (int i = 0; i < inputDocument.PageCount; i++)
                {
                    outputDocument.Pages.Add(inputDocument.Pages[i]);
                }
            }
        }

        /// <summary>
        /// Deleted documents and those not marked for this check are never appended. Complete
        /// documents go into every output, OnlyCustomer only into the anamnesis and JustMe only
        /// into the detailed check. Any other combination is excluded.
        /// </summary>
        private static bool CheckFilter(PrintType printType, DocumentInformation document)
        {
            if (document.IsDeleted)
            {
                return false;
            }
            if (!document.PrintInThisCheck)
            {
                return false;
            }
            if (document.DocPrintType == DocumentPrintType.Complete)
            {
                return true;
            }
            if (document.DocPrintType == DocumentPrintType.OnlyCustomer && printType == PrintType.Anamnesis)
            {
                return true;
            }
            if (document.DocPrintType == DocumentPrintType.JustMe && printType == PrintType.Check)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Returns the remarks of the first loaded customer whose internal id matches, or null when
        /// none matches.
        /// </summary>
        internal string GetRemarks(string customerId)
        {
            return (from customer in _control.Customers
                    where customer.Internal.InternalId == customerId
                    select _control.GetRemarks(customer)).FirstOrDefault();
        }

        /// <summary>
        /// Same lookup as GetRemarks, returning the control's notices for the matching customer, or
        /// null.
        /// </summary>
        internal string GetNotices(string customerId)
        {
            return (from customer in _control.Customers
                    where customer.Internal.InternalId == customerId
                    select _control.GetNotices(customer)).FirstOrDefault();
        }

        /// <summary>
        /// Makes the enabled outputs for each customer and returns the first non-null saved result.
        /// For example, detailed and summary enabled with 3 customers gives Begin(6). With no flag
        /// set, the callback is never started and null is returned. A null from a detailed print
        /// returns null at once, and End is not called.
        /// </summary>
        internal string Print(Customer[] customers, IEvmeVioProgressCallback callback, Remarks remarks, IDocumentHolder documentHolder, bool printAsPreview)
        {
            string result = null;

            int numOfPrints = 0;
            if (EvmeVioApplication.Instance.Printing.PrintDefault)
            {
                numOfPrints++;
            }
            if (EvmeVioApplication.Instance.Printing.PrintSummary)
            {
                numOfPrints++;
            }
            if (EvmeVioApplication.Instance.Printing.PrintAnamnesis)
            {
                numOfPrints++;
            }
            if (numOfPrints > 0)
            {
                callback.Begin(numOfPrints * customers.Length, "");
                foreach (Customer cust in customers)
                {
                    // Only with several customers is the control switched to each one; a single
                    // customer is printed with the control as it stands.
                    if (customers.Length > 1)
                    {
                        _control.SetCustomer(cust);
                    }

                    // One engine per customer, shared by all of that customer's outputs and built
                    // from the broker's current customer, group, current check and last check.
                    var engine = new DefaultPrintEngine(ModuleBroker.Instance.CurrentCustomer, ModuleBroker.Instance.CurrentGroup, ModuleBroker.Instance.CurrentCheck, ModuleBroker.Instance.LastCheck);

                    if (EvmeVioApplication.Instance.Printing.PrintDefault)
                    {
                        callback.NextStep(GlobalizationManager.Instance.GetString("checkup", DictionaryType.UI, "printCheckAction.fullCheck", cust.GivenName + " " + cust.Name));

                        var resp = Print(engine, cust, remarks, documentHolder);
                        if (resp == null)
                        {
                            return null;
                        }
                        // result keeps the first successful output across all customers and output
                        // kinds.
                        if (result == null)
                        {
                            result = resp;
                        }
                        // Upload is offered only for a non-preview print of a customer with
                        // IsLanvaRio3User set, and the question is asked once per such customer.
                        // Both this customer's output and the first kept result are passed to the
                        // upload.
                        if (!printAsPreview && cust.IsLanvaRio3User && EvmeVioUI.Instance.ShowQuestion(Application.CheckUp_SyncDocumentQuestion) == DialogResult.Yes && cust.IsLanvaRio3User)
                        {
                            EvmeVio.Application.SyncServices.TrainingFeedback.TrainingFeedbackService.UploadDocument(resp, cust, EvmeVio.Application.SyncServices.TrainingFeedback.DocumentType.checkUp, ModuleBroker.Instance.CurrentCheck.Title, EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false)?.DisplayName, result, false, true, false);
                        }
                    }
                    if (EvmeVioApplication.Instance.Printing.PrintAnamnesis)
                    {
                        callback.NextStep(GlobalizationManager.Instance.GetString("checkup", DictionaryType.UI, "printCheckAction.anamnesis", cust.GivenName + " " + cust.Name));
                        // The anamnesis result is not checked, so a failure here does not end the
                        // loop.
                        PrintAnamnesis(engine, cust, remarks, documentHolder);
                    }
                    if(EvmeVioApplication.Instance.Printing.PrintSummary)
                    {
                        callback.NextStep(GlobalizationManager.Instance.GetString("checkup", DictionaryType.UI, "printCheckAction.summary", cust.GivenName + " " + cust.Name));

                        // A null summary result is not treated as a failure; it only fills result
                        // when nothing was kept yet.
                        var resp = SummaryController.Instance.Print(engine, remarks, documentHolder);
                        if (result == null)
                        {
                            result = resp;
                        }
                    }
                }
                // Reached only when no detailed print returned null.
                callback.End();
            }

            return result;
        }

        public void AddDocument(string filename, DocumentType documentType)
        {
            _control.AddDocument(filename, documentType);
        }

        public void AddDocument(byte[] filedata, DocumentType documentType)
        {
            _control.AddDocument(filedata, documentType);
        }

        public void AddDocument(byte[] filedata, string title, DocumentType documentType)
        {
            _control.AddDocument(filedata, title, documentType);
        }

        public void AddPdfDocument(string id, Stream stream, string name, string description)
        {
            _control.AddPDFDocument(id, stream, name, description);
        }

        public void RemovePdfDocument(string id)
        {
            _control.RemovePDFDocument(id);
        }
    }
}
