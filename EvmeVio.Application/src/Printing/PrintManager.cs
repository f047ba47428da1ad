/*
 * Stores and retrieves generated PDF documents for customers and checks, and gives the rest of the
 * application the user's printing settings and print templates. The constructor registers the
 * manager for user configuration and reads the stored settings. It then loads the templates, adds
 * the HTTP command processor for PDF access and makes sure both PDF data-object types are known to
 * the data layer. Each document is a PDFDatabaseObject info row keyed by InternalId. Its bytes go
 * either into a PDFDataDatabaseObject row with the same InternalId or into a "<InternalId>.pdf"
 * file, depending on the configured destination. The last saved PDF is kept in memory, and both
 * LoadPDFData overloads return it directly when its id is asked for again.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Xsl;
using log4net;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using static EvmeVio.Localization.Application;

using ICSharpCode.SharpZipLib.Zip;
using Image=System.Drawing.Image;
using IModule=EvmeVio.Application.Modules.IModule;

namespace EvmeVio.Application.Printing
{
    internal class PrintManager : IUserConfigurable, IPrintManager
    {
        private readonly IEvmeVioApplication _app;
        /// <summary>
        /// Resolved by assembly-qualified name from the GUI assembly; Type.GetType returns null
        /// when that type or assembly cannot be found, and CreateControl then yields null.
        /// </summary>
        private readonly Type _guiType;

        private readonly PrintTemplateHolder _templateHolder;

        /// <summary>
        /// Bytes of the PDF most recently passed to SavePDFToDatabase; paired with LastCreatedPDFId
        /// so a repeated load of that id needs no database or file read.
        /// </summary>
        private byte[] _lastCreatedPdfData;

        internal PrintManager(IEvmeVioApplication app)
        {
            _app = app;
            _app.Configuration.RegisterConfigurableElement("common", this);
            // The stored settings are read once here; later changes arrive through
            // RefreshConfiguration, which replaces _userConfig.
            _userConfig = GetConfiguration();

            _guiType = Type.GetType("EvmeVio.GUI.Controls.Printing.PrintingConfigControl,EvmeVio.GUI.Controls");

            // Templates are loaded from disk once, when the holder is built; template files added
            // later are not seen by this instance.
            _templateHolder = new PrintTemplateHolder(EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig);
            // The document views open a stored PDF as http://127.0.0.1:<port>/getPDF:<id>.
            _app.HttpService.AddCommandProcessor(new GetPDFCommandProcessor());

            // The IsRegistered checks skip registration for a type the data layer already knows.
            if (!_app.Datalayer.IsRegistered(typeof(PDFDatabaseObject)))
            {
                _app.Datalayer.RegisterDataObjectType(typeof(PDFDatabaseObject));
            }
            if (!_app.Datalayer.IsRegistered(typeof(PDFDataDatabaseObject)))
            {
                _app.Datalayer.RegisterDataObjectType(typeof(PDFDataDatabaseObject));
            }
        }

        #region public methods

        /// <summary>
        /// Reads the configuration afresh instead of using _userConfig, and looks up the localized
        /// text under "footer." plus the name of the FooterText value, e.g. a value named X gives
        /// the key "footer.X".
        /// </summary>
        public string GetFooterString()
        {
            return GlobalizationManager.Instance.GetString(typeof(IPrintManager), "footer." + GetConfiguration().FooterText.ToString());
        }
        #endregion

        #region IUserConfigurable Members

        public bool PrefereLocalConfig
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region private methods -----------------------------------------------------------------

        /// <summary>
        /// Builds "&lt;destination folder&gt;/&lt;id&gt;.pdf" from the configured destination path
        /// after ProcessPath, creating the folder first if it is missing so that writes with
        /// FileMode.Create do not fail on a missing directory.
        /// </summary>
        private string CreateFilePath(string id)
        {
            var path = ApplicationHelperTools.ProcessPath(_app.Configuration.CommonConfig.PrintingConfig.DesitnationPath);

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return Path.Combine(path, id + ".pdf");
        }

        private static byte[] UnzipData(byte[] zipped)
        {
            return zipped;
        }

        private static byte[] CreateZipData(string title, Check check, byte[] pdfdata)
        {
            return pdfdata;
        }

        /// <summary>
        /// Reads the whole file for the id from the destination folder in 4092-byte chunks until
        /// Read returns 0; FileMode.Open throws when the file does not exist, so a missing file
        /// surfaces as an exception rather than null.
        /// </summary>
        private byte[] LoadPdFile(string id)
        {
            using (FileStream fs = new FileStream(CreateFilePath(id), FileMode.Open, FileAccess.Read))
            {
                var buffer = new Byte[4092];
                using (MemoryStream ms = new MemoryStream())
                {
                    int lidu;
                    while ((lidu = fs.Read(buffer, 0, buffer.Length)) > 0)
                        ms.Write(buffer, 0, lidu);

                    return ms.ToArray();

                }
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted filter literal, e.g.
        /// O'Neil becomes O''Neil; null stays null, and string concatenation turns null into
        /// nothing, so the literal becomes ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #region IPrintManager Members

        /// <summary>
        /// Reads the layout file as UTF-8 and replaces every "[$MODULEDATA$]" marker with the
        /// print-layout fragments of all modules followed by those of all custom definitions, one
        /// per line, skipping null fragments. A layout without the marker comes back unchanged, and
        /// with no non-null fragments the marker is replaced by an empty string.
        /// </summary>
        public string CreatePrintLayout(string file, IModule[] modules, ICustomPrintDefinition[] customeDefinitions)
        {
            string xml;
            using (var prnlayout = new StreamReader(file, Utf8))
            {
                xml = prnlayout.ReadToEnd();
            }
            using (StringWriter writer = new StringWriter())
            {
                foreach (var xmlin in modules.Select(module => module.PrintController.GetPrintLayoutData()).Where(data => data != null))
                {
                    writer.WriteLine(xmlin);
                }
                foreach (var xmlin in customeDefinitions.Select(@def => @def.GetPrintLayoutData()).Where(data => data != null))
                {
                    writer.WriteLine(xmlin);
                }

                xml = xml.Replace("[$MODULEDATA$]", writer.ToString());
            }
            return xml;
        }

        /// <summary>
        /// UTF-8 without a byte-order mark; used as a StreamReader encoding, it still lets a BOM in
        /// the file be detected.
        /// </summary>
        private static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);

        /// <summary>
        /// Loads the "Printing" user configuration XML and parses it, falling back to a new default
        /// PrintingUserConfiguration when nothing is stored or parsing yields null, so callers
        /// never receive null.
        /// </summary>
        public static PrintingUserConfiguration GetConfiguration()
        {
            PrintingUserConfiguration config = null;

            var userConfigXML = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("Printing");

            if (userConfigXML != null)
            {
                config = PrintingUserConfiguration.FromXml(userConfigXML);
            }

            if (config == null)
            {
                config = new PrintingUserConfiguration();
            }

            return config;
        }

        private PrintingUserConfiguration _userConfig;

        /// <summary>
        /// Tries the user's chosen template id first and falls back to the default template id from
        /// the common printing configuration; returns null when neither id is among the loaded
        /// templates.
        /// </summary>
        public PrintTemplate GetPrintTemplate()
        {
            return _templateHolder.GetTemplate(_userConfig.Template) ??
                _templateHolder.GetTemplate(EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.DefaultTemplate);
        }

        public PrintTemplate[] GetAvailablePrintTemplats()
        {
            return _templateHolder.GetAvailableTemplates();
        }

        /// <summary>
        /// Set by SavePDFToDatabase to the InternalId of the document just written, whether that
        /// document was updated or newly inserted.
        /// </summary>
        public string LastCreatedPDFId
        {
            get;
            private set;
        }

        /// <summary>
        /// These properties all read _userConfig, so they reflect the latest RefreshConfiguration.
        /// Several use fields with other names: PrintCustomerDisclaimer reads
        /// PrintDefaultDisclaimer, PrintSelectedParameterCharts reads PrintChartInRechecks,
        /// PrintFigure reads PrintFigureGrafic and EvaluationSetting reads ProgressSettings.
        /// </summary>
        public bool PrintAnamnesisDisclaimer
        {
            get
            {
                return _userConfig.PrintAnamnesisDisclaimer;
            }
        }

        public PrintingDisclaimerConfiguration AnamnesisDisclaimer
        {
            get
            {
                return _userConfig.AnamnesisDisclaimer;
            }
        }

        public bool PrintCustomerDisclaimer
        {
            get
            {
                return _userConfig.PrintDefaultDisclaimer;
            }
        }

        public PrintingDisclaimerConfiguration CustomerDisclaimer
        {
            get
            {
                return _userConfig.CustomerDisclaimer;
            }
        }

        public bool PrintDefault
        {
            get
            {
                return _userConfig.PrintDefault;
            }
        }

        public bool PrintSummary
        {
            get
            {
                return _userConfig.PrintSummary;
            }
        }

        public bool PrintSelectedParameterCharts
        {
            get
            {
                return _userConfig.PrintChartInRechecks;
            }
        }

        public bool PrintAnamnesis
        {
            get
            {
                return _userConfig.PrintAnamnesis;
            }
        }

        public bool PrintFigure
        {
            get
            {
                return _userConfig.PrintFigureGrafic;
            }
        }

        public bool PrintMuscleDetails
        {
            get
            {
                return _userConfig.PrintMuscleDetails;
            }
        }

        public bool PrintTitlePage
        {
            get
            {
                return _userConfig.PrintTitlePage;
            }
        }

        public bool PrintDataBlock
        {
            get
            {
                return _userConfig.PrintDataBlock;
            }
        }

        public PrintProgressSetting EvaluationSetting
        {
            get
            {
                return _userConfig.ProgressSettings;
            }
        }

        /// <summary>
        /// Wraps the session overload in its own data-layer session, closed in finally only if
        /// OpenSession succeeded. An UnauthorizedAccessException is reported as two error messages
        /// and turns into a null return; any other exception reaches the caller.
        /// </summary>
        public string SavePDFToDatabase(PrintType type, string title, Check check, Customer customer, string customId, byte[] pdfdata)
        {
            int session = -1;
            try
            {
                session = _app.Datalayer.OpenSession();
                return SavePDFToDatabase(session, type, title, check, customer, customId, pdfdata);
            }
            catch (UnauthorizedAccessException uae)
            {
                EvmeVioApplication.Error(PrintManager_UnauthorizedAccess, uae, false);
                EvmeVioApplication.Error(PrintManager_EditPossibleInfo, uae, false);
                return null;
            }
            finally
            {
                if (session != -1)
                {
                    _app.Datalayer.CloseSession(session);
                }
            }
        }

        /// <summary>
        /// Deletes, within the given session, every info row of the check together with the first
        /// data row sharing its InternalId; the lookups use the SelectDataObjects overload without
        /// a session, while the deletes use the given one.
        /// </summary>
        public void DeletePDFDataForCheck(int session, Check check)
        {
            foreach (var pdfinfo in _app.Datalayer.SelectDataObjects(typeof(PDFDatabaseObject), "CheckId='" + EscapeSql(check.Internal.CheckID) + "'", null))
            {
                _app.Datalayer.DeleteDataObject(session, pdfinfo);
                var pdfData = _app.Datalayer.SelectDataObjects(typeof(PDFDataDatabaseObject), "InternalId='" + EscapeSql(((PDFDatabaseObject)pdfinfo).InternalId) + "'", null);
                if (pdfData != null && pdfData.Length > 0)
                {
                    _app.Datalayer.DeleteDataObject(session, pdfData[0]);
                }
            }
        }

        /// <summary>
        /// Picks a filter by print type, updates the first matching document or inserts a new one
        /// when none matches, then caches the bytes and returns the document's InternalId.
        /// </summary>
        public string SavePDFToDatabase(int session, PrintType type, string title, Check check, Customer customer, string customId, byte[] pdfdata)
        {
            var zippedData = CreateZipData(title, check, pdfdata);

            // With customId "abc" this gives " AND CustomId='abc' "; with null it is empty, so any
            // CustomId matches and an existing document with another CustomId can be reused and
            // relabelled.
            var customIdFilter = customId == null ? "" : " AND CustomId='" + EscapeSql(customId) + "' ";

            AbstractDataObject[] docInfos;
            // Custom documents are also matched by title, so each distinct title for the same
            // customer, and check if one is given, keeps its own document; without a check the
            // CheckId condition is left out.
            if (type == PrintType.Custom)
            {
                if (check != null)
                {
                    docInfos = _app.Datalayer.SelectDataObjects(session, typeof(PDFDatabaseObject), "CheckId='" + EscapeSql(check.Internal.CheckID) + "' " + customIdFilter + "AND CustomerId='" + EscapeSql(customer.Internal.InternalId) + "' AND PrintType='" + type.ToString() + "' AND Title='" + EscapeSql(title) + "'", null, false);
                }
                else
                {
                    docInfos = _app.Datalayer.SelectDataObjects(session, typeof(PDFDatabaseObject), "CustomerId='" + EscapeSql(customer.Internal.InternalId) + "' AND PrintType='" + type.ToString() + "' " + customIdFilter + "AND Title='" + EscapeSql(title) + "'", null, false);
                }
            }
            else if (type == PrintType.Workout)
            {
                // Workout documents are matched by customer and type alone, ignoring any check.
                docInfos = _app.Datalayer.SelectDataObjects(session, typeof(PDFDatabaseObject), "CustomerId='" + EscapeSql(customer.Internal.InternalId) + "' AND PrintType='" + type.ToString() + "' " + customIdFilter, null, false);
            }
            else
            {
                // All other types match the check when one is given, otherwise any document of
                // that type for the customer.
                if (check != null)
                {
                    docInfos = _app.Datalayer.SelectDataObjects(session, typeof(PDFDatabaseObject), "CheckId='" + EscapeSql(check.Internal.CheckID) + "' AND CustomerId='" + EscapeSql(customer.Internal.InternalId) + "' " + customIdFilter + "AND PrintType='" + type.ToString() + "'", null, false);
                }
                else
                {
                    docInfos = _app.Datalayer.SelectDataObjects(session, typeof(PDFDatabaseObject), "CustomerId='" + EscapeSql(customer.Internal.InternalId) + "' " + customIdFilter + "AND PrintType='" + type.ToString() + "'", null, false);
                }
            }

            // Only the first matching row is updated; further matches are left as they are.
            if (docInfos.Length > 0)
            {
                var docInfo = (PDFDatabaseObject)docInfos[0];
                if (docInfo != null)
                {
                    // Title and CustomId are overwritten, so a null customId clears a previously
                    // stored one.
                    docInfo.DocumentTitle = title;
                    docInfo.CustomId = customId;
                    //update info
                    _app.Datalayer.UpdateDataObject(session, true, docInfo);
                    // In database mode the existing data row is updated, or a new one inserted
                    // when the info row had none; in file mode the file is rewritten, with
                    // FileMode.Create truncating any older content.
                    if (_app.Configuration.CommonConfig.PrintingConfig.Destination == UserFileDestination.Database)
                    {
                        var pdfdataObj =
                            _app.Datalayer.SelectDataObjects(typeof(PDFDataDatabaseObject),
                                                             "InternalId='" + EscapeSql(docInfo.InternalId) + "'", null);
                        //update data if exists
                        if (pdfdataObj != null && pdfdataObj.Length > 0)
                        {
                            ((PDFDataDatabaseObject)(pdfdataObj[0])).PDFData = zippedData;
                            _app.Datalayer.UpdateDataObject(session, true, pdfdataObj[0]);
                        }
                        else
                        {
                            var pdfdata2 = new PDFDataDatabaseObject
                            {
                                InternalId = docInfo.InternalId,
                                PDFData = zippedData
                            };
                        _app.Datalayer.InsertDataObject(session, pdfdata2);
                        }
                    }
                    else
                    {
                        using (FileStream fsPdf = new FileStream(CreateFilePath(docInfo.InternalId), FileMode.Create, FileAccess.Write))
                            fsPdf.Write(zippedData, 0, zippedData.Length);
                    }
                }
                LastCreatedPDFId = docInfo.InternalId;
            }
            else
            {
                //insert info a new 
                var docInfoNew = new PDFDatabaseObject
                {
                    CheckId = check != null ? check.Internal.CheckID : "",
                    CustomerId = customer.Internal.InternalId,
                    CustomId = customId,
                    DocumentTitle = title,
                    PrintType = type.ToString(),
                    InternalId = ApplicationHelperTools.CreateId()
                };
                
                // The info row is inserted before the bytes are stored, in the same session; the
                // new InternalId from CreateId names both the data row and the file, and CheckId
                // is "" when no check is given.
                _app.Datalayer.InsertDataObject(session, docInfoNew);
                if (_app.Configuration.CommonConfig.PrintingConfig.Destination == UserFileDestination.Database)
                {
                var pdfdata2 = new PDFDataDatabaseObject
                {
                    InternalId = docInfoNew.InternalId,
                    PDFData = zippedData
                };
                _app.Datalayer.InsertDataObject(session, pdfdata2);
                }
                else
                {
                    using (FileStream fsPdf = new FileStream(CreateFilePath(docInfoNew.InternalId), FileMode.Create, FileAccess.Write))
                        fsPdf.Write(zippedData, 0, zippedData.Length);
                }
                LastCreatedPDFId = docInfoNew.InternalId;
            }
            //update last printed pdf id and data
            _lastCreatedPdfData = pdfdata;

            // The cache is set after both branches, so a later LoadPDFData for this id returns
            // these bytes without reading the store.
            return LastCreatedPDFId;
        }

        /// <summary>
        /// Looks up one info row by InternalId outside any session; returns null when no row
        /// matches.
        /// </summary>
        public PDFDatabaseObject GetDocumentInfos(String id)
        {
            var data = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(PDFDatabaseObject), "InternalId='" + EscapeSql(id) + "'", null);
            if (data.Length == 0)
            {
                return null;
            }
            return data[0] as PDFDatabaseObject;
        }

        /// <summary>
        /// Returns every info row of the customer, newest LastChange first; a null result from the
        /// data layer becomes an empty array.
        /// </summary>
        public PDFDatabaseObject[] GetAllDocumentInfosForCustomer(int session, Customer customer)
        {
            var filter = "CustomerId='" + EscapeSql(customer.Internal.InternalId) + "'";
            var data = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(PDFDatabaseObject),
                                                                                 filter,
                                                                                 "LastChange DESC", false);
            if (data == null)
            {
                return new PDFDatabaseObject[0];
            }
            var pdfdata = data.Select(d => (PDFDatabaseObject)d).ToArray();
            if (pdfdata != null)
            {
                return pdfdata;
            }
            return null;
        }

        /// <summary>
        /// Returns only Workout documents, newest first; unlike the other lookups this returns
        /// null, not an empty array, when nothing is found, so callers must check for null.
        /// </summary>
        public PDFDatabaseObject[] GetWorkoutInfosForCustomer(int session, Customer currentCustomer)
        {
            var filter = "CustomerId='" + EscapeSql(currentCustomer.Internal.InternalId) + "' AND PrintType='Workout'";
            var data = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(PDFDatabaseObject),
                                                                                 filter,
                                                                                 "LastChange DESC", false);
            if (data == null || data.Length == 0)
            {
                return null;
            }
            return data.Cast<PDFDatabaseObject>().ToArray();
        }

        /// <summary>
        /// Matches CustomId and customer, newest first; a null customId makes the filter
        /// CustomId=''.
        /// </summary>
        public PDFDatabaseObject[] GetDocumentInfosForCustomId(int session, Customer customer, string customId)
        {
            var filter = "CustomId='" + EscapeSql(customId) + "' AND CustomerId='" + EscapeSql(customer.Internal.InternalId) + "'";
            var data = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(PDFDatabaseObject),
                                                                                 filter,
                                                                                 "LastChange DESC", false);
            if (data == null)
            {
                return new PDFDatabaseObject[0];
            }
            var pdfdata = new PDFDatabaseObject[data.Length];
            for (int i = 0; i < pdfdata.Length; i++)
            {
                pdfdata[i] = (PDFDatabaseObject)data[i];
            }
            return pdfdata;

        }

        /// <summary>
        /// Returns an empty array when check or customer is null; rows are ordered by "LastChange"
        /// without DESC, unlike the customer lookups.
        /// </summary>
        public PDFDatabaseObject[] GetDocumentInfosForCheck(int session, Check check, Customer customer)
        {
            if (check == null || customer == null)
            {
                return new PDFDatabaseObject[0];
            }
            var filter = "CheckId='" + EscapeSql(check.Internal.CheckID) + "' AND CustomerId='" + EscapeSql(customer.Internal.InternalId) + "'";
            var data = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(PDFDatabaseObject),
                                                                                 filter,
                                                                                 "LastChange", false);
            if (data == null)
            {
                return new PDFDatabaseObject[0];
            }
            var pdfdata = new PDFDatabaseObject[data.Length];
            for (int i = 0; i < pdfdata.Length; i++)
            {
                pdfdata[i] = (PDFDatabaseObject)data[i];
            }
            return pdfdata;

        }

        /// <summary>
        /// With isAFile the id is a file path, read directly whatever the destination setting.
        /// Otherwise database mode answers from the cache when the id is the last saved one, or
        /// opens a session, loads and closes it, logging and rethrowing any failure; file mode
        /// reads "&lt;id&gt;.pdf" from the destination folder.
        /// </summary>
        public byte[] LoadPDFData(string id, bool isAFile = false)
        {
            byte[] pdfdata;
            if (isAFile)
            {
                using (FileStream fs = new FileStream(id, FileMode.Open, FileAccess.Read))
                {
                    var buffer = new Byte[4092];
                    using (MemoryStream ms = new MemoryStream())
                    {
                        int lidu;
                        while ((lidu = fs.Read(buffer, 0, buffer.Length)) > 0)
                            ms.Write(buffer, 0, lidu);
                        return ms.ToArray();

                    }

                }
            }
            if (_app.Configuration.CommonConfig.PrintingConfig.Destination == UserFileDestination.Database)
            {
                if (LastCreatedPDFId != null && _lastCreatedPdfData != null && LastCreatedPDFId == id)
                {
                    return _lastCreatedPdfData;
                }
                int session = -1;
                try
                {
                    session = _app.Datalayer.OpenSession();

                    pdfdata = LoadPDFData(session, id);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(GetType()).Error(ex.ToString());
                    throw;
                }
                finally
                {
                    if (session != -1)
                    {
                        _app.Datalayer.CloseSession(session);
                    }
                }
            }
            else
            {
                pdfdata = LoadPdFile(id);
            }
            return pdfdata;
        }

        /// <summary>
        /// Uses the caller's session and checks the cache first in either mode; in database mode a
        /// missing data row gives null, in file mode a missing file throws from LoadPdFile.
        /// </summary>
        public byte[] LoadPDFData(int session, string id)
        {
            if (LastCreatedPDFId != null && _lastCreatedPdfData != null && LastCreatedPDFId == id)
            {
                return _lastCreatedPdfData;
            }

            if (_app.Configuration.CommonConfig.PrintingConfig.Destination == UserFileDestination.Database)
            {
                var data = _app.Datalayer.SelectDataObjects(session, typeof(PDFDataDatabaseObject), "InternalId='" + EscapeSql(id) + "'", null, false);
                if (data.Length > 0)
                {
                    return UnzipData((byte[])(data[0] as PDFDataDatabaseObject).PDFData);
                }
            }
            else
            {
                return LoadPdFile(id);
            }
            return null;
        }

        #endregion

        #region IUserConfigurable Members

        /// <summary>
        /// Returns null when the GUI type could not be resolved.
        /// </summary>
        public UserConfigurationControl CreateControl()
        {
            if (_guiType != null)
            {
                return (UserConfigurationControl)_guiType.TryCreateInstance();
            }
            return null;
        }

        #endregion

        #region IUserConfigurable Members


        /// <summary>
        /// Replaces the settings read by the Print* properties, falling back to defaults when the
        /// XML parses to null; GetFooterString reads stored settings through GetConfiguration and
        /// does not use this field.
        /// </summary>
        public void RefreshConfiguration(string xml)
        {
            _userConfig = PrintingUserConfiguration.FromXml(xml) ?? new PrintingUserConfiguration();
        }

        #endregion

        #region IModuleConfigurable Members

        public string DisplayName
        {
            get
            {
                return PrintManager_Title;
            }
        }

        /// <summary>
        /// Matches the "Printing" key GetConfiguration uses to load the stored settings.
        /// </summary>
        public string Id
        {
            get
            {
                return "Printing";
            }
        }

        #endregion
    }
}
