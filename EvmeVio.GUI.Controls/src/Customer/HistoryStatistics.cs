/*
 * Computes summary figures from a customer's history items and check-in/out log, and writes part
 * of them as XML. CreateHistoryStatistics resets the counters and dictionaries and tallies each
 * history item (optionally limited to a date range) by author and by type. It then passes the
 * check-in events to CheckInStatistics. That method first runs them through
 * SortAndFilterCheckInOutEvents, which orders them by time and prunes them into alternating
 * check-in/check-out pairs, then counts check-ins, distinct visit days and the average pair
 * length. ToXml only reads the public fields, so it must run after CreateHistoryStatistics has
 * filled the dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;
using EvmeVio.Application;
using EvmeVio.Application.Reminder;

namespace EvmeVio.GUI.Controls.Customer
{
	public class HistoryStatistics
	{
        #region variables

        //****************************
        // variables - public
        //****************************
	    public Dictionary<string, int> TrainerList;
        public Dictionary<string, int> EventTypeList;
        public Dictionary<string, string> EventNameList;
        public Dictionary<string, int> AppointmentTypeList;
        public Dictionary<string, int> CheckTemplateList;
        public int NumberOfCheckIns;
        public int NumberOfContacts;
        public int NumberOfCheckups;
        public int NumberOfAppointments;
        public int NumberOfAttendedAppointments;
        public int NumberOfEvents;
        public int NumberOfVisits;
        /// <summary>
        /// Stays -1 until CheckInStatistics finds equal, nonzero numbers of check-ins and
        /// check-outs in the range.
        /// </summary>
        public double AverageHoursPerVisit = -1;
	    #endregion

        #region methodes

        //########################
        // methodes - public
        //########################
        /// <summary>
        /// Counts the history items (within beginDate to endDate when filterByDate is set) per
        /// author, appointment type, check template and event type, then the check-in figures.
        /// </summary>
        public void CreateHistoryStatistics(IEnumerable<ICustomerHistoryItem> historyItems, CustomerCheckInOut[] checkInEvents, bool customerIsCheckedIn, DateTime beginDate, DateTime endDate, bool filterByDate)
        {
            // The results are reset here so a second call does not add to the figures of the
            // first; NumberOfCheckIns and NumberOfVisits are reset in CheckInStatistics instead.
            TrainerList = new Dictionary<string, int>();
            EventTypeList = new Dictionary<string, int>();
            EventNameList = new Dictionary<string, string>();
            AppointmentTypeList = new Dictionary<string, int>();
            CheckTemplateList = new Dictionary<string, int>();
            NumberOfContacts = 0;
            NumberOfCheckups = 0;
            NumberOfAppointments = 0;
            NumberOfAttendedAppointments = 0;
            NumberOfEvents = 0;

            if (historyItems != null)
            {
                foreach (var item in historyItems)
                {
                    if (filterByDate && !item.Created.IsWithin(beginDate, endDate))
                        continue;

                    // Every item that passes the date filter counts as a contact and is credited
                    // to its CreatedBy author, whatever its type.
                    NumberOfContacts += 1;
                    Count(TrainerList, item.CreatedBy);
                    switch (item.TypeId)
                    {
                        case "Appointment":
                            NumberOfAppointments += 1;
                            // An appointment counts as attended once its Created time is not in
                            // the future; one created for tomorrow counts as an appointment but
                            // not yet as attended.
                            if (item.Created <= DateTime.Now)
                                NumberOfAttendedAppointments += 1;
                            Count(AppointmentTypeList, item.Text);
                            break;
                        case "CheckUp":
                            NumberOfCheckups += 1;
                            Count(CheckTemplateList, item.Text);
                            break;
                        default:
                            // Any other TypeId, including null, is treated as an event.
                            NumberOfEvents += 1;
                            Count(EventTypeList, item.TypeId);
                            // The null key is mapped to the empty string as in Count; a later item
                            // of the same type overwrites the stored name, so the last matching
                            // item's Text wins.
                            EventNameList[item.TypeId ?? string.Empty] = item.Text;
                            break;
                    }
                }
            }

            CheckInStatistics(checkInEvents, customerIsCheckedIn, beginDate, endDate, filterByDate);
        }

        /// <summary>
        /// Increments the tally for key, starting at 1 for a new key, because TryGetValue leaves n
        /// at 0 when the key is missing. A null key is stored as the empty string, since Dictionary
        /// does not accept null keys.
        /// </summary>
        private static void Count(Dictionary<string, int> list, string key)
        {
            key = key ?? string.Empty;
            int n;
            list.TryGetValue(key, out n);
            list[key] = n + 1;
        }

	    /// <summary>
	    /// Builds a historyStatistics document holding the check-in count, visit count, average
	    /// hours per visit and per-trainer and per-appointment-type counts; event types and check
	    /// templates are not written. TrainerList and AppointmentTypeList are enumerated, so they
	    /// must have been created by CreateHistoryStatistics first.
	    /// </summary>
	    public string ToXml()
	    {

            var xmlStats = new System.Xml.XmlDocument();
            var statistics = xmlStats.CreateElement("historyStatistics");
            xmlStats.AppendChild(statistics);

            // xml - numberOfCheckIns
            var numberOfCheckInsNode = xmlStats.CreateElement("numberOfCheckins");
            // Numbers are formatted with the application's current culture, so the average may,
            // for example, use a comma as the decimal separator.
            numberOfCheckInsNode.InnerText = NumberOfCheckIns.ToString(LocalizationProperties.CurrentCulture);
            statistics.AppendChild(numberOfCheckInsNode);

            // xml - numberOfVisits
            var numberOfVisits = xmlStats.CreateElement("numberOfVisits");
            numberOfVisits.InnerText = NumberOfVisits.ToString(LocalizationProperties.CurrentCulture);
            statistics.AppendChild(numberOfVisits);

            // xml - hourspervisit
            var hoursPerVisit = xmlStats.CreateElement("averageHoursPerVisit");
            hoursPerVisit.InnerText = AverageHoursPerVisit.ToString(LocalizationProperties.CurrentCulture);
            statistics.AppendChild(hoursPerVisit);

            // xml - trainers
            var trainers = xmlStats.CreateElement("trainers");
	        foreach (var kv in TrainerList)
	        {
                var trainer = xmlStats.CreateElement("trainer");
	            
                var attrName = xmlStats.CreateAttribute("name");
                attrName.Value = kv.Key;

                var attrContacts = xmlStats.CreateAttribute("contacts");
                attrContacts.Value = kv.Value.ToString(LocalizationProperties.CurrentCulture);

	            trainer.Attributes.Append(attrName);
                trainer.Attributes.Append(attrContacts);

                trainers.AppendChild(trainer);
	        }

	        statistics.AppendChild(trainers);


            // xml - appointmenttypes
            var appointmentTypes = xmlStats.CreateElement("appointmentTypes");
            foreach (var kv in AppointmentTypeList)
            {
                var appointmentType = xmlStats.CreateElement("appointmentType");

                var attrName = xmlStats.CreateAttribute("name");
                attrName.Value = kv.Key;

                // The count for each appointment type is written under the attribute name visits.
                var attrContacts = xmlStats.CreateAttribute("visits");
                attrContacts.Value = kv.Value.ToString(LocalizationProperties.CurrentCulture);

                appointmentType.Attributes.Append(attrName);
                appointmentType.Attributes.Append(attrContacts);

                appointmentTypes.AppendChild(appointmentType);
            }

            statistics.AppendChild(appointmentTypes);

            return xmlStats.OuterXml;
	    }
        #endregion

		#region private, internal methodes
		//########################
		// methodes - private, internal
		//########################

        private Dictionary<string, string> _checkTemplateList;

        private Dictionary<string, string> CheckTemplates
		{
			get
			{
				if (_checkTemplateList == null)
				{
                    _checkTemplateList = new Dictionary<string, string>();

                    foreach (var template in EvmeVioApplication.Instance.Modules.ModuleActivationTemplates)
                    {
                        if (!template.DisplayName.Trim().Equals(string.Empty))
                        {
                            if (!_checkTemplateList.ContainsKey(template.Id))
                            {
                                _checkTemplateList.Add(template.Id, template.DisplayName);
                            }
                        }
                    }
				}
				return _checkTemplateList;
			}
		}

        /// <summary>
        /// Counts the check-ins in the range and the distinct check-in days as visits. When
        /// check-ins and check-outs balance, it also computes the mean length of a visit in hours.
        /// </summary>
        private void CheckInStatistics(CustomerCheckInOut[] checkInEvents, bool customerIsCheckedIn, DateTime beginDate, DateTime endDate, bool filterByDate)
        {
            NumberOfCheckIns = 0;
            NumberOfVisits = -1; //keep -1 to show empty statistic in case of no check ins.
            var numberOfCheckOuts = 0;
            var totalTimeSpanInHours_In = 0.0;
            var totalTimeSpanInHours_Out = 0.0;
            var uniqueVisitsPerDayPerCustomer = new List<long>();
           
            var checkInOutEvents = SortAndFilterCheckInOutEvents(checkInEvents)?.ToArray();

            if (checkInOutEvents != null)
            {
                foreach (var entry in checkInOutEvents)
                {
                    // The date filter is applied after pairing, so a pair that straddles beginDate
                    // or endDate can leave a check-in counted without its check-out.
                    if (!filterByDate || entry.CheckInOutDate.IsWithin(beginDate, endDate))
                    {
                        if (entry.CheckInOrOut == 1)
                        {
                            NumberOfCheckIns += 1;
                            // Each time is stored as an offset from now, and Now cancels in the
                            // final subtraction. For example, with a check-in at 08:00, a
                            // check-out at 10:00 and now at 12:00, the offsets are -4 and -2
                            // hours, giving (-2 - -4) / 1 = 2 hours per visit.
                            totalTimeSpanInHours_In += (entry.CheckInOutDate - DateTime.Now).TotalHours;
                            // Date.Ticks identifies the calendar day, so two check-ins on the same
                            // day count as one visit.
                            if (!uniqueVisitsPerDayPerCustomer.Contains(entry.CheckInOutDate.Date.Ticks))
                                uniqueVisitsPerDayPerCustomer.Add(entry.CheckInOutDate.Date.Ticks);
                        }
                        if (entry.CheckInOrOut == 2)
                        {
                            numberOfCheckOuts += 1;
                            totalTimeSpanInHours_Out += (entry.CheckInOutDate - DateTime.Now).TotalHours;
                        }
                    }
                }
                // The average is computed only when every counted check-in has a matching
                // check-out.
                if (NumberOfCheckIns == numberOfCheckOuts && NumberOfCheckIns > 0)
                {
                    AverageHoursPerVisit = (totalTimeSpanInHours_Out - totalTimeSpanInHours_In) / NumberOfCheckIns;
                }
                NumberOfVisits = uniqueVisitsPerDayPerCustomer.Count();
            }
        }

        /// <summary>
        /// Returns the events sorted by time and reduced to an alternating check-in/check-out
        /// sequence; null input yields an empty list.
        /// </summary>
        private List<CustomerCheckInOut> SortAndFilterCheckInOutEvents(CustomerCheckInOut[] checkInEvents)
        {
	        if (checkInEvents == null)
	        {
		        // creates a empty list
				return new List<CustomerCheckInOut>();
	        }
            List<CustomerCheckInOut> _sortedLogEntrys = checkInEvents.ToList();
            _sortedLogEntrys.Sort((first, second) => first.CheckInOutDate.Ticks.CompareTo(second.CheckInOutDate.Ticks));

	        //remove an unbalanced first checkout element
	        if (_sortedLogEntrys.Count > 0 && _sortedLogEntrys[0].CheckInOutType == CheckInOutType.CheckOut)
		        _sortedLogEntrys.Remove(_sortedLogEntrys[0]);
             
            // Caps the loop at count-squared passes so the scan ends even if removals and steps
            // back keep i from advancing.
            int maxIteration = _sortedLogEntrys.Count * _sortedLogEntrys.Count;
            int i = 0;
            while ((i >= 0) && (i < _sortedLogEntrys.Count && maxIteration > 0))
            {
                maxIteration--;

	            //remove repeated checkouts
	            if (i > 0 && _sortedLogEntrys[i].CheckInOutType == CheckInOutType.CheckOut && _sortedLogEntrys[i-1].CheckInOutType == CheckInOutType.CheckOut)
	            {
		            // Of two consecutive check-outs the later one is dropped; stepping i back
		            // makes the next pass compare the earlier check-out with its predecessor
		            // again.
		            _sortedLogEntrys.Remove(_sortedLogEntrys[i]);
		            i--;
	            }
	            // repeated checkins
	            else if (i > 0 && _sortedLogEntrys[i].CheckInOutType == CheckInOutType.CheckIn && _sortedLogEntrys[i - 1].CheckInOutType == CheckInOutType.CheckIn)
	            {
		            // Of two consecutive check-ins the earlier one is dropped, so the latest
		            // check-in before a check-out is kept.
		            _sortedLogEntrys.Remove(_sortedLogEntrys[i-1]);
		            i--;
	            }
	            else
	            {
		            //remove Check-In/Check-Out with daydifference larger then one day besides the last one 
		            if (i > 0 && _sortedLogEntrys[i-1].CheckInOutType == CheckInOutType.CheckIn && _sortedLogEntrys[i].CheckInOutType == CheckInOutType.CheckOut)
		            {
			            // A pair spanning 24 hours or more, such as in Monday 18:00 and out
			            // Tuesday 18:00, is removed entirely. The continue skips the Nothing check
			            // so the element now at i is examined against its new predecessor.
			            if ((_sortedLogEntrys[i].CheckInOutDate - _sortedLogEntrys[i-1].CheckInOutDate).TotalHours >= 24) 
			            {
				            _sortedLogEntrys.Remove(_sortedLogEntrys[i]);
				            _sortedLogEntrys.Remove(_sortedLogEntrys[i - 1]);
				            i--;
				            continue;
			            }
		            }

		            // remove invalid entries
		            if (_sortedLogEntrys[i].CheckInOutType == CheckInOutType.Nothing)
		            {
			            // Entries typed Nothing are dropped without advancing i, because the next
			            // entry has moved into position i.
			            _sortedLogEntrys.Remove(_sortedLogEntrys[i]);
		            }
		            else //nothing to remove so we need to proceed
		            {
			            i += 1;
		            }
	            }
            }

			//Add current checkout to an open checkin
            if (_sortedLogEntrys.Count > 0 && _sortedLogEntrys[_sortedLogEntrys.Count - 1].CheckInOutType == CheckInOutType.CheckIn)
            {
	            // An open check-in from today gets a synthetic check-out at the current time, so
	            // the ongoing visit counts with its length so far; an open check-in from an
	            // earlier day is discarded.
	            if (_sortedLogEntrys[_sortedLogEntrys.Count - 1].CheckInOutDate.Date == DateTime.Now.Date)
	            {
		            _sortedLogEntrys.Add(new CustomerCheckInOut() { CheckInOutDate = DateTime.Now, CheckInOrOut = (int)CheckInOutType.CheckOut });
	            }
	            else // open checkin before today
	            {
		            _sortedLogEntrys.Remove(_sortedLogEntrys[_sortedLogEntrys.Count - 1]);
	            }
            }

            return _sortedLogEntrys;
        }
	    #endregion
    }
}
