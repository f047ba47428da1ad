/*
 * Serves the getCustomerCheckIns web command: it parses a customer id and a tick-count reference
 * date from the parameters, loads that customer's check-in and check-out records, renders two
 * charts as temporary images and streams an XML document that links the charts and lists the
 * check-ins within the reference date's range. ProcessCommand writes the HTTP headers itself
 * before the body. WriteCheckInData emits one element per check-in, paired with the record that
 * follows it in creation order when that record's CheckInOrOut is 2. A small helper class writes
 * multi-line text as line elements.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Application.Tools.WebServer.Commands;
using EvmeVio.GUI.Style.Charts;
using CustomerRelationManagement = EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.GUI.Controls.Customer {
    public class GetCustomerCheckInsProcessor : IHTTPCommandProcessor, IDisposable {

        public string Command {
            get { return "getCustomerCheckIns"; }
        }

        public string ParameterDescription {
            get { return ("CustomerId"); }
        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(GetCustomerCheckInsProcessor));

        public void ProcessCommand(WebConnection con, string parameters) {
            // The first space-separated token carries the id and date; anything from a '#' after
            // its first character is dropped, e.g. "42,123456#top x" gives lookupId "42,123456".
            string[] paramArray = parameters.Split(new Char[] { ' ' });
            int signIndex = paramArray[0].IndexOf("#", System.StringComparison.Ordinal);
            string lookupId = (signIndex > 0) ? paramArray[0].Substring(0, signIndex) : paramArray[0];
            StreamWriter writer = HttpServer.CreateWriter(con);

			// identity is split on commas only when a second token is present; identity[0] is used
			// as the customer id and identity[1] as the reference date in ticks.
			string[] identity = (paramArray.Length > 1) ? lookupId.Split(",".ToCharArray()) : new string[] { };

			// Any exception below, such as a non-numeric tick value, is logged and ends the
			// response without further output.
			try {
				DateTime refDate = new DateTime(long.Parse(identity[1]));
				EvmeVio.Application.DataObjects.Customer cur_customer = ModuleBroker.Instance.LastSelectedCustomer;
				// Reuses the customer last selected in the application when its internal id
				// matches, instead of looking it up again.
				EvmeVio.Application.DataObjects.Customer customer = (cur_customer != null && cur_customer.Internal.InternalId == identity[0]) ? cur_customer : EvmeVio.Application.DataObjects.Customer.GetCustomerById(identity[0]);
				CustomerRelationManagement.CustomerCheckInOut[] checkins = EvmeVioApplication.Instance.CRM.CheckIn.GetAllCheckInOutsForCustomer(customer);

				writer.WriteLine("HTTP/1.1 200 OK");
				writer.WriteLine("Content-type: text/xml");
				writer.WriteLine("Cache-Control: max-age=1,must-revalidate");
				writer.WriteLine();
				// Headers are flushed before the body; if checkins is null the response ends after
				// this blank line.
				writer.Flush();

				if (checkins != null) {
					List<CustomerRelationManagement.CustomerCheckInOut> sorted_checkins = new List<CustomerRelationManagement.CustomerCheckInOut>(checkins);
					// The pairing loop below relies on this order by creation time, so a check-out
					// is only found when it directly follows its check-in.
					sorted_checkins.Sort((a, b) => a.Created.CompareTo(b.Created));

					// The returned value becomes the image attribute; the day chart below is only
					// drawn when there is at least one record.
					string image_link = GetTemporaryImageProcessor.AddImage(ChartRenderer.DrawCustomerCheckInDataChart(refDate, sorted_checkins, customer), true);

					string imageDay_link = null;
					if (sorted_checkins.Count > 0) {
						imageDay_link = GetTemporaryImageProcessor.AddImage(ChartRenderer.DrawCustomerCheckInDayChart(refDate, sorted_checkins, customer), true);
					}

					XmlWriter xw = new XmlTextWriter(writer);

					xw.WriteStartDocument();
					xw.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"/getXsltFile:CheckInData.xslt\"");
					xw.WriteStartElement("checkins");
					xw.WriteAttributeString("image", image_link);
					if (imageDay_link != null) {
						xw.WriteAttributeString("imageDay", imageDay_link);
					}
					xw.WriteAttributeString("renderOption", ((identity.Length > 1) ? identity[1] : ""));

					var checkin_entries = checkins.Where(c => c.CheckInOutType == CustomerRelationManagement.CheckInOutType.CheckIn);
					List<CustomerRelationManagement.CustomerCheckInOut> checkin_entries_list = (checkin_entries == null) ? null : checkin_entries.ToList();

					// count covers every check-in record of the customer regardless of date, while
					// monthCount covers only the reference range.
					xw.WriteAttributeString("count", ((checkin_entries_list != null) ? checkin_entries_list.Count().ToString() : "0"));

					xw.WriteAttributeString("useCheckOutTime", "");
					// Keeps check-ins dated from the start of refDate.First() up to, but
					// excluding, the day after refDate.Last(), so the whole last day counts.
					List<CustomerRelationManagement.CustomerCheckInOut> monthly = sorted_checkins.Where(
						checkin => {
							bool retval =
								(checkin.CheckInOutType == CustomerRelationManagement.CheckInOutType.CheckIn) &&
								(checkin.CheckInOutDate >= refDate.First().Date) &&
								(checkin.CheckInOutDate < refDate.Last().AddDays(1));

							return retval;
						}).ToList();
					xw.WriteAttributeString("monthCount", monthly.Count.ToString());

					int checkin_count = sorted_checkins.Count;
					foreach (var checkInOut in monthly) {
						if (checkInOut.CheckInOutType == CustomerRelationManagement.CheckInOutType.CheckIn) {
							// Looks at the record right after this one in creation order; e.g.
							// with sorted [in, out, in], the first check-in gets index 1 and is
							// paired when that record's CheckInOrOut is 2, while the last gets
							// index 3, not below Count 3, so no check-out.
							int coIndex = sorted_checkins.IndexOf(checkInOut) + 1;
							CustomerRelationManagement.CustomerCheckInOut checkOut = ((checkin_count > coIndex) && (sorted_checkins[coIndex].CheckInOrOut == 2)) ? sorted_checkins[coIndex] : null;

							WriteCheckInData(checkInOut, checkOut, xw);
						}
					}
					xw.WriteEndElement();
					xw.WriteEndDocument();
					writer.Flush();
				}
			} catch (Exception ex) {
				Logger.Error(ex);
			}
        }



        /// <summary>
        /// Writes one checkin element; date, day name and times use the current culture's formats,
        /// and checkOutTime is omitted when no check-out was paired.
        /// </summary>
        private static void WriteCheckInData(CustomerRelationManagement.CustomerCheckInOut checkin, CustomerRelationManagement.CustomerCheckInOut checkOut, XmlWriter xw) {
            xw.WriteStartElement("checkin");
            xw.WriteAttributeString("date", checkin.CheckInOutDate.ToShortDateString());
            xw.WriteAttributeString("day", checkin.CheckInOutDate.ToString("ddd"));
            xw.WriteAttributeString("time", checkin.CheckInOutDate.ToShortTimeString());
            if (checkOut != null) {
                xw.WriteAttributeString("checkOutTime", checkOut.CheckInOutDate.ToShortTimeString());
            }
            xw.WriteEndElement();
        }

        public void Dispose() {
        } // IDisposable.Dispose

    } // class GetCustomerCheckInsProcessor

    static internal class CustomerFileProcessorTools {
        /// <summary>
        /// Writes each line of text as its own line element, splitting on any line break
        /// StringReader recognises; empty text writes nothing.
        /// </summary>
        internal static void WriteTextAsLines(XmlWriter writer, string text) {
            using(StringReader sr = new StringReader(text)) {
                string line;
                while((line = sr.ReadLine()) != null) {
                    writer.WriteElementString("line", line);
                }
            }
        }
    }
}
