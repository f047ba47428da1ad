/*
 * Builds statistics text for a set of customers, either as an XML report or as CSV. Each public
 * entry point opens a data-layer session, collects customers from a location or a group, and
 * passes them to CreateStatistics. CreateStatistics picks at most one check per customer, then
 * either builds a CSV table or walks the print structure to write one XML "provider" element per
 * report provider. Scale and pie diagrams go into the caller's images dictionary under ids that
 * the XML references, so the renderer needs both the returned text and that dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Printing;
using EvmeVio.Localization;
using log4net;

namespace EvmeVio.Application.Statistics
{
    internal static class StatisticsBuilder
    {
        /// <summary>
        /// Shared core for both entry points. It returns XML, or CSV text when fileType is CSV. The
        /// caller owns the session and must already have called callback.Begin.
        /// </summary>
        private static string CreateStatistics(int session, IEvmeVioProgressCallback callback, StatisticsManager statisticsManager, Customer[] customers, Dictionary<string, Image> images, DateTime from, DateTime to, GenderFilterType genderFilter, StatisticsFileType fileType)
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                // The indented XML writer accumulates into stringWriter. Its text is read only
                // after the root element and document are closed.
                XmlTextWriter xw = new XmlTextWriter(stringWriter) { Formatting = Formatting.Indented };

                WriteStatisticsStartDocument(xw);

                callback.NextStep(EvmeVio.Localization.Application.StatisticsBuilder_LoadingCheckup);

                //get all the data
                Dictionary<Customer, Check> customerCheckMap = new Dictionary<Customer, Check>();

                // Fills customerCheckMap with each remaining customer's latest qualifying check.
                // Customers without one are left out and therefore appear in no output.
                LoadCheckDataForCustomers(from, to, genderFilter, session, customers, customerCheckMap);

                // May be null when the structure file is missing or unreadable.
                PrintStructureTemplate printStructure = statisticsManager.GetPrintStructure();

                // The CSV path returns before the XML root is closed. The started XML document is
                // simply discarded.
                if (fileType == StatisticsFileType.CSV) return CreateCSVStructure(customerCheckMap, session, statisticsManager, printStructure).ToCSV();

                // Without a print structure the XML contains only the empty "statistic" root with
                // its date and time attributes.
                if (printStructure == null)
                {
                    WriteStatisticsEndElement(xw);

                    callback.End();

                    return stringWriter.ToString();
                }

                foreach (var element in printStructure.Elements)
                {
                    ModuleElement element1 = element as ModuleElement;
                    if (element1 != null)
                    {
                        var pse = element1;
                        // Module elements whose Id matches no registered provider are skipped
                        // silently, because GetProvider returns null for them.
                        IReportProvider provider = statisticsManager.GetProvider(pse.Id);
                        if (provider != null)
                            CreateStatisticsProviderData(callback, images, session, customers, xw, customerCheckMap, provider, element.Id);
                    }

                    if (element is CustomElement)
                    {
                        DynamicProviderFactory.Create((CustomElement)element);
                    }
                }
                WriteStatisticsEndElement(xw);

                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// Builds one CSV row per customer that has a check. Each row holds five fixed columns,
        /// then one column per module element of the print structure, followed by every provider
        /// registered under the "UserDefinedModules_" prefix.
        /// </summary>
        private static CSVStructure CreateCSVStructure(Dictionary<Customer, Check> customerCheckMap, int session, StatisticsManager statisticsManager, PrintStructureTemplate printStructure)
        {
            CSVStructure csvStructure = new CSVStructure();
            int rowCounter = 0;

            var userDefinedProviders = statisticsManager.GetUserDefinedModuleProviders();
            // The list is copied so that appending user-defined providers does not alter the print
            // structure's own element collection.
            List<PrintStructureElement> reportProviders = printStructure != null
                ? new List<PrintStructureElement>(printStructure.Elements)
                : new List<PrintStructureElement>();
            foreach (var userEntry in userDefinedProviders)
            {
                if (userEntry.Key == null) LogManager.GetLogger("CreateCSVStructure").Error("Userdefined entry with key == null was encountered. userEntry.Value=" + userEntry.Value);
                else
                    reportProviders.Add(new ModuleElement { Id = userEntry.Key });
            }

            // Checked only after the provider list is built. A null map yields an empty structure.
            if (customerCheckMap == null) return csvStructure;
            foreach (var customerCheck in customerCheckMap)
            {
                if (customerCheck.Key == null) LogManager.GetLogger("CreateCSVStructure").Error("CustomerCheck entry with key == null was encountered. customerCheck.Value=" + customerCheck.Value);
                else if (customerCheck.Value != null)
                {
                    if(customerCheck.Value != null)
                    {
                        // Dates use the invariant "yyyy-MM-dd" format, so the CSV does not depend
                        // on the machine culture. A check on 5 March 2021 becomes "2021-03-05".
                        csvStructure.AddValue("Checkup-Date", "Checkup-Date", customerCheck.Value.CheckDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                        csvStructure.AddValue("Client", "Client", customerCheck.Key.FullName);
                        csvStructure.AddValue("Birthday", "Birthday", customerCheck.Key.Birthday.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                        csvStructure.AddValue("Gender", "Gender", ToScvGender(customerCheck.Key.Gender));
                        // Age is computed at the check date, not today.
                        csvStructure.AddValue("Age", "Age", customerCheck.Key.GetAge(customerCheck.Value.CheckDate).ToString());
                    }

                    foreach (var element in reportProviders)
                    {
                        ModuleElement element1 = element as ModuleElement;
                        if (element1 != null && element1 != null && element1.Id != null)
                        {
                            var pse = element1;
                            IReportProvider reportProvider = statisticsManager.GetProvider(pse.Id);
                            if (reportProvider != null && customerCheck.Key != null && customerCheck.Value != null)
                            {
                                // element.Id and pse.Id refer to the same object here.
                                // User-defined entries carry the dictionary key as their Id.
                                IReportParameter reportParameter = reportProvider.GetReport(session, element.Id, customerCheck.Key, customerCheck.Value);
                                if (reportParameter != null)
                                {
                                    // Single and Double values are both widened to double and
                                    // written with the invariant culture, so the decimal separator
                                    // is always "." (2.5f gives "2.5"). Int32 is formatted the
                                    // same way. Any other type falls back to its own ToString.
                                    if (reportParameter.ParameterType == typeof (Single))
                                    {
                                        csvStructure.AddValue(reportProvider.ModuleId, reportProvider.DisplayName, Convert.ToDouble(reportParameter.Parameter).ToString(CultureInfo.InvariantCulture));
                                        continue;
                                    }
                                    if (reportParameter.ParameterType == typeof (Double))
                                    {
                                        csvStructure.AddValue(reportProvider.ModuleId, reportProvider.DisplayName, Convert.ToDouble(reportParameter.Parameter).ToString(CultureInfo.InvariantCulture));
                                        continue;
                                    }
                                    if (reportParameter.ParameterType == typeof (Int32))
                                    {
                                        csvStructure.AddValue(reportProvider.ModuleId, reportProvider.DisplayName, Convert.ToInt32(reportParameter.Parameter).ToString(CultureInfo.InvariantCulture));
                                        continue;
                                    }

                                    csvStructure.AddValue(reportProvider.ModuleId, reportProvider.DisplayName, reportParameter.Parameter.ToString());
                                }
                            }
                        }
                    }
                    // Incremented before CompleteRow, so the first completed row is numbered 1.
                    rowCounter++;
                    csvStructure.CompleteRow(rowCounter);
                }
            }
            return csvStructure;
        }

        /// <summary>
        /// Maps the stored gender code to a one-letter CSV value: 0 gives "m", 1 gives "f", 2 gives
        /// "d", and 3 or any other value gives "-".
        /// </summary>
        private static string ToScvGender(int gender)
        {
            switch (gender)
            {
                case 0:
                    return "m";
                case 1:
                    return "f";
                case 2:
                    return "d";
                case 3:
                    return "-";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Entry point for all customers of a location. The progress range is one step per
        /// registered provider plus two. With 5 providers that is 7: one step for loading the
        /// location, one for loading checkups, and one per provider element written.
        /// </summary>
        internal static string CreateLocationStatistics(IEvmeVioProgressCallback callback, StatisticsManager statisticsManager, CRMLocation location, Dictionary<string, Image> images, DateTime from, DateTime to, GenderFilterType genderFilter, StatisticsFileType fileType)
        {
            int steps = (statisticsManager.RegisteredProviders.Length) + 2;

            callback.Begin(steps, EvmeVio.Localization.Application.StatisticsBuilder_ComputingData);

            // -1 marks "no session opened", so the finally block closes the session only if
            // OpenSession succeeded.
            int session = -1;

            try
            {
                callback.NextStep(EvmeVio.Localization.Application.StatisticsBuilder_LoadingLocationData + location.DisplayName);

                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                var customers = Customer.GetCustomers(session, location);

                return CreateStatistics(session, callback, statisticsManager, customers, images, from, to, genderFilter, fileType);
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);

                // Runs even when statistics creation throws, so the progress callback is always
                // ended.
                callback.End();
            }
        }

        /// <summary>
        /// Same flow as CreateLocationStatistics, but customers come from a group and the progress
        /// range is sized the same way.
        /// </summary>
        internal static string CreateGroupCheckStatistics(IEvmeVioProgressCallback callback,
            StatisticsManager statisticsManager, Dictionary<string, Image> images, Group group, DateTime from, DateTime to, GenderFilterType genderFilter, StatisticsFileType fileType)
        {
            int steps = (statisticsManager.RegisteredProviders.Length) + 2;

            callback.Begin(steps, EvmeVio.Localization.Application.StatisticsBuilder_ComputingData);

            int session = -1;

            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                callback.NextStep(EvmeVio.Localization.Application.StatisticsBuilder_LoadingGroupData + group.Name);

                // A non-temporary group reloads its customers from the session. A temporary group
                // uses the customers it already holds in memory.
                if (false == group.IsTemporary)
                {
                    group.LoadCustomers(session);
                }
                var customers = group.Customers.ToArray();

                return CreateStatistics(session, callback, statisticsManager, customers, images, from, to, genderFilter, fileType);
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);

                callback.End();
            }

            
        }

        /// <summary>
        /// Emits one progress step per provider, then collects the provider's report parameter for
        /// every customer that has a non-null check in the map. Null parameters are dropped. The
        /// provider element is written only if at least one parameter remains, which keeps the
        /// percentage division in WriteProviderElement away from zero.
        /// </summary>
        private static void CreateStatisticsProviderData(IEvmeVioProgressCallback callback, IDictionary<string, Image> images, int session, IEnumerable<Customer> customers, XmlWriter xw, IDictionary<Customer, Check> customerCheckMap, IReportProvider provider, string reportProviderID)
        {
            callback.NextStep(EvmeVio.Localization.Application.StatistiscsBuilder_ComputingDataFor + provider.DisplayName);

            var providerData = (from customer
                                    in customers
                                where customerCheckMap.ContainsKey(customer)
                                select new
                                           {
                                               customer,
                                               check = customerCheckMap[customer]
                                           } into a
                                where a.check != null
                                select provider.GetReport(session, reportProviderID, a.customer, a.check)
                                   into param
                                   where param != null
                                   select param).ToList();

            if (providerData.Count > 0)
            {
                WriteProviderElement(images, xw, provider, providerData);
            }
        }

        /// <summary>
        /// Selects, for each customer passing the gender filter, the newest check that is neither
        /// deleted nor unfinished. Its date must fall within from.Date to to.Date, both bounds
        /// inclusive and with times ignored.
        /// </summary>
        private static void LoadCheckDataForCustomers(DateTime @from, DateTime to, GenderFilterType genderFilter, int session, IEnumerable<Customer> customers, IDictionary<Customer, Check> customerCheckMap)
        {
            foreach (Customer c in customers)
            {
                // Filter Male skips customers with code 1, and filter Female skips code 0. Codes 2
                // and 3 pass both filters, and any other filter value keeps everyone.
                switch (genderFilter)
                {
                    case GenderFilterType.Male:
                        if (c.Gender == 1) continue;
                        break;
                    case GenderFilterType.Female:
                        if (c.Gender == 0) continue;
                        break;
                }
                Check[] checks = Check.GetChecksForCustomer(session, c);

                Check checkForCustomer = null;

                foreach (Check check in checks.Where(check => !check.IsDeleted && check.IsFinished && ( check.CheckDate.Date >= from.Date && check.CheckDate.Date <= to.Date ) == true))
                {
                    if (checkForCustomer == null)
                        checkForCustomer = check;
                    else
                    {
                        // The later calendar date wins. On the same date, the check with the later
                        // Internal.Created wins. Given checks on 3 May and 10 May, the 10 May one
                        // is chosen; given two on 10 May, the one created later is chosen.
                        if ((check.CheckDate.Date > checkForCustomer.CheckDate.Date)
                            || (check.CheckDate.Date == checkForCustomer.CheckDate.Date && check.Internal.Created > checkForCustomer.Internal.Created))
                        {
                            checkForCustomer = check;
                        }
                    }
                }

                if (checkForCustomer != null)
                {
                    // Dictionary.Add throws on a duplicate key, so each customer must appear only
                    // once in the input.
                    customerCheckMap.Add(c, checkForCustomer);
                }
            }
        }

        /// <summary>
        /// Closes the "statistic" root opened by WriteStatisticsStartDocument. It must be called
        /// exactly once after it, before the text is read.
        /// </summary>
        private static void WriteStatisticsEndElement(XmlWriter xw)
        {
            xw.WriteEndElement();
            xw.WriteEndDocument();
        }

        private static void WriteStatisticsStartDocument(XmlWriter xw)
        {
            xw.WriteStartDocument();
            xw.WriteStartElement("statistic");
            // Date and time use the current culture's short formats, so their text varies between
            // machines.
            xw.WriteAttributeString("date", DateTime.Now.ToShortDateString());
            xw.WriteAttributeString("time", DateTime.Now.ToShortTimeString());
        }

        /// <summary>
        /// Writes one "provider" element. It carries summary attributes, an optional average, and,
        /// for providers with a report scale, one "scaleValue" child per scale index. The matching
        /// diagram and pie images are added to images under ids built from provider.Id.
        /// </summary>
        private static void WriteProviderElement(IDictionary<string, Image> images, XmlWriter xw, IReportProvider provider, List<IReportParameter> parameter)
        {
            // These ids are written as attributes even when no image was created, for example when
            // ReportScale is null.
            string pieId = "statistics." + provider.Id + ".pie";
            string diagramId = "statistics." + provider.Id + ".diagram";

            //create scale diagram if applicable
            if (null != provider.ReportScale)
            {
                try
                {
                    Image diagram = StatisticsRenderer.CreateScaleDiagram(400, 175, 3f, provider, parameter);
                    // Dictionary.Add throws ArgumentException if the id already exists, i.e. when
                    // the same provider appears twice in the print structure. A throw here also
                    // skips creating the pie.
                    images.Add(diagramId, diagram);

                    Image pie = StatisticsRenderer.CreatePieDiagram(300, 185, 3f, provider, parameter);
                    images.Add(pieId, pie);
                }
                catch (ArgumentException ex)
                {
                    ILog _logger = LogManager.GetLogger("StatisticsBuilder");

                    _logger.Error("Possible duplicate diagram entry for " + diagramId + "! Check StatisticsPrintStructure.xml!\\" + ex);
                }
            }

            //write statistics
            xw.WriteStartElement("provider");
            xw.WriteAttributeString("diagramId", diagramId);
            xw.WriteAttributeString("pieId", pieId);
            xw.WriteAttributeString("providerId", provider.Id);
            xw.WriteAttributeString("providerName", provider.DisplayName);
            xw.WriteAttributeString("parameterCount", parameter.Count.ToString());
            xw.WriteAttributeString("unit", provider.ReportParameterUnit);
            // Written as "true" or "false" because bool.ToString gives "True" or "False".
            xw.WriteAttributeString("hasGraphics", (provider.ReportScale != null).ToString().ToLowerInvariant());

            // The average attribute is omitted when the provider returns null.
            object averageResult = provider.CreateAverage(parameter.ToArray());
            if (null != averageResult)
            {
                xw.WriteAttributeString("average", averageResult.ToString());
            }


            if (null != provider.ReportScale)
            {
                // Both bounds are inclusive. MinValue 1 and MaxValue 5 give five scaleValue
                // elements.
                for (int i = provider.ReportScale.MinValue; i <= provider.ReportScale.MaxValue; i++)
                {
                    int paramIndex = i;

                    // Count runs immediately inside the loop, so each iteration counts against its
                    // own index.
                    int paramCount = parameter.Count(param => param.ScaleIndex == paramIndex);

                    xw.WriteStartElement("scaleValue");
                    xw.WriteAttributeString("value", i.ToString());
                    xw.WriteAttributeString("parameterCount", paramCount.ToString());
                    // parameter.Count is at least 1 here because the caller writes this element
                    // only for non-empty data. With 8 parameters, 2 of them at index 3 give a
                    // percentage of 25. The value is formatted with the current culture.
                    double percentage = (((double)paramCount) / ((double)parameter.Count)) * 100d;
                    xw.WriteAttributeString("percentage", percentage.ToString());
                    xw.WriteEndElement();
                }
            }

            xw.WriteEndElement();
        }
    }
}
