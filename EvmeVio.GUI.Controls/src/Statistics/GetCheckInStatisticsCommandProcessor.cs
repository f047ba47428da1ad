/*
 * Serves check-in statistics as XML through the application's HTTP command interface.
 * ProcessCommand loads every check-in from the CRM and passes them to CreateDataStructure, which
 * groups them into one StatData per month key. ProcessCommand then writes HTTP headers followed by
 * one report element per month. Each report holds the month's total check-ins, its number of
 * distinct customers, a tally per day, and a histogram of how many customers checked in a given
 * number of times. If loading or writing throws, the exception is logged and an error text goes to
 * the same stream.
 */
using EvmeVio.Application;
using EvmeVio.Application.Tools.WebServer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;

namespace EvmeVio.GUI.Controls.Statistics
{
    public class GetCheckInStatisticsCommandProcessor : IHTTPCommandProcessor, IDisposable
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(GetCheckInStatisticsCommandProcessor));
        public String Command
        {
            get
            {
                return "checkInStatistics";
            }
        }
    
        public String ParameterDescription
        {
            get
            {
                return String.Empty;    
            }
        }

        public void ProcessCommand(WebConnection con, string parameters)
        {
            var stream = HttpServer.CreateWriter(con);

            try
            {
                var checkIns = EvmeVioApplication.Instance.CRM.CheckIn.GetAllCheckIns();

                var data = this.CreateDataStructure(checkIns);
                stream.WriteLine("HTTP/1.1 200 OK");
                stream.WriteLine("Content-type: text/xml");
                // Lets clients cache the response for one second only, so a repeated request soon
                // gets fresh figures.
                stream.WriteLine("Cache-Control: max-age=1,must-revalidate");
                stream.WriteLine();
                stream.Flush();

                XmlWriter writer = new XmlTextWriter(stream);

                writer.WriteStartDocument();
                writer.WriteStartElement("checkins");

                var months = data.Keys.ToList();
                // Newest month first.
                months.Sort((a, b) => b.Date.CompareTo(a.Date));
                foreach (var monthKey in months)
                {
                    var monthReportData = data[monthKey];
                    writer.WriteStartElement("report");
                    // The "y" format gives the current culture's year-month pattern, so the label
                    // names a month rather than a full date.
                    writer.WriteAttributeString("month", monthKey.ToString("y"));
                    writer.WriteAttributeString("sum", monthReportData.Count.ToString());
                    writer.WriteAttributeString("sumCustomers", monthReportData.PerCustomer.Keys.Count.ToString());
                    writer.WriteStartElement("days");
                    // Days has 31 slots, but only the first DaysInMonth entries are written, so a
                    // 30-day month emits days 1 to 30.
                    for(int i = 0; i < DateTime.DaysInMonth(monthKey.Year, monthKey.Month); i++)
                    {
                        writer.WriteStartElement("day");
                        writer.WriteAttributeString("no", (i+1).ToString());
                        writer.WriteAttributeString("sum", monthReportData.Days[i].ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteStartElement("byCount");
                    // Ascending check-in counts. For example, customers A and B with 3 check-ins
                    // each and C with 1 give sum=1 count=1, then sum=3 count=2.
                    var sums = monthReportData.PerCheckInCount.Keys.ToList();
                    sums.Sort((a, b) => a.CompareTo(b));
                    foreach(var sum in sums)
                    {
                        writer.WriteStartElement("value");
                        writer.WriteAttributeString("sum", sum.ToString());
                        writer.WriteAttributeString("count", monthReportData.PerCheckInCount[sum].ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                

                writer.WriteEndElement();

                writer.WriteEndDocument();
            }
            catch (Exception ex)
            {
                // Logs the failure and writes the exception text to the client in place of the
                // report.
                Logger.Error(ex);
                stream.WriteLine("HTTP/1.1 200 OK");
                stream.WriteLine("Content-type: text/xml");
                stream.WriteLine("Cache-Control: max-age=1,must-revalidate");
                stream.WriteLine();
                stream.Flush();
                stream.WriteLine(string.Format("<html><body><h1>Fehler:</h1><p>{0}</p></body>", ex));
            }
            stream.Flush();
        }

        /// <summary>
        /// Copies the input before sorting, so the caller's array keeps its order. An empty array
        /// yields an empty dictionary and a checkins element with no reports.
        /// </summary>
        private Dictionary<DateTime, StatData> CreateDataStructure(EvmeVio.Application.CustomerRelationManagement.CustomerCheckInOut[] data)
        {
            var rdyData = new List<EvmeVio.Application.CustomerRelationManagement.CustomerCheckInOut>(data);
            rdyData.Sort((a, b) => b.CheckInOutDate.CompareTo(a.CheckInOutDate));

            var databyMonth = new Dictionary<DateTime, StatData>();
            foreach(var entry in rdyData)
            {
                // The value returned by First() is the month key, and entries that map to the same
                // key share one StatData.
                var monthDate = entry.CheckInOutDate.Date.First();

                if(databyMonth.ContainsKey(monthDate) == false)
                    databyMonth.Add(monthDate, new StatData());

                var monthData = databyMonth[monthDate];
                monthData.Count++;
                if(monthData.PerCustomer.ContainsKey(entry.CustomerId) == false)
                    monthData.PerCustomer.Add(entry.CustomerId, 0);
                monthData.PerCustomer[entry.CustomerId] = monthData.PerCustomer[entry.CustomerId] + 1;

                // Day runs from 1 to 31, so Day - 1 always falls inside the 31-slot array.
                monthData.Days[entry.CheckInOutDate.Day - 1]++;
            }
            // Second pass, run only after every per-customer total is final: it folds those totals
            // into a histogram keyed by check-in count. Summing key times value over the histogram
            // gives back Count.
            foreach(var entry in databyMonth.Values)
            {
                foreach(var customerCount in entry.PerCustomer.Values)
                {
                    if(entry.PerCheckInCount.ContainsKey(customerCount) == false)
                        entry.PerCheckInCount.Add(customerCount, 0);
                    entry.PerCheckInCount[customerCount] = entry.PerCheckInCount[customerCount] + 1;
                }
            }
            return databyMonth;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Per-month accumulator. Count is total check-ins, PerCustomer maps customer id to that
        /// customer's check-ins, Days holds per-day totals at index day minus one, and
        /// PerCheckInCount maps a check-in count to how many customers reached it.
        /// </summary>
        public class StatData
        {
            public int Count { get; set; }
            public Dictionary<String, int> PerCustomer { get; private set; } = new Dictionary<string, int>();
            public int[] Days = new int[31];
            public Dictionary<int, int> PerCheckInCount { get; private set; } = new Dictionary<int, int>();
        }

    }
}
