/*
 * Holds the reminder settings as an XML document with root ReminderConfiguration. It converts them
 * to and from a string through one static XmlSerializer shared by all calls. Field initializers
 * supply the defaults, so elements missing from the input keep those values.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Reminder
{
	[XmlRoot("ReminderConfiguration")]
	public class ReminderConfig_old
	{
		[XmlElement("IsActive")]
		public bool IsActive = true;
		[XmlElement("MonthsUntilNextReCheck")]
		public int MonthUntilNextReCheck = 6;
		[XmlElement("ShowBeforeExpires")]
		public bool ShowBeforeExpires = true;
		[XmlElement("ShowBirthdays")]
		public bool ShowBirthdays = true;
		[XmlElement("ShowExpired")]
		public bool ShowExpired = true;
		[XmlElement("ShowOpenChecks")]
		public bool ShowOpenChecks = true;
		[XmlElement("ShowReChecks")]
		public bool ShowReChecks = true;
		[XmlElement("ShowWorkouts")]
		public bool ShowWorkouts = true;
		[XmlElement("WeeksAfterExpired")]
		public int WeeksAfterExpired = 2;
		[XmlElement("WeeksBeforeExpires")] 
		public int WeeksBeforeExpires = 4;
		[XmlElement("FilterByLocation")]
		public bool FilterByLocation = true;
		[XmlElement("ShowContactDataInListItem")]
		public bool ShowContactDataInListItem = true;
		[XmlElement("FollowUpDays")]
		public int FollowUpDays = 7;
		[XmlElement("HideDays")]
		public int HideDays = 3;
		[XmlElement("ShowFirstCheck")]
		public bool ShowFirstCheck = true;
		[XmlElement("ShowFirstWorkout")]
		public bool ShowFirstWorkout = true;
		[XmlElement("DaysAfterEditingOpenChecks")]
		public int DaysAfterEditingOpenChecks;
		/// <summary>
		/// Here and in the next field the XML element name differs from the field name. The
		/// ShowOnlyUserElements element fills ShowOnlyUserItems, and ShoeExtendedListOnStartup
		/// fills ShowExtendedListOnStartup, so stored documents load only while those element names
		/// stay as written.
		/// </summary>
		[XmlElement("ShowOnlyUserElements")]
		public bool ShowOnlyUserItems;
		[XmlElement("ShoeExtendedListOnStartup")]
		public bool ShowExtendedListOnStartup;

		static XmlSerializer _xs = new XmlSerializer(typeof(ReminderConfig_old));

		public static ReminderConfig_old FromXml(string xml)
		{
			// Malformed XML makes Deserialize throw rather than return null.
			return _xs.Deserialize(new StringReader(xml)) as ReminderConfig_old;
		}

		public string ToXml()
		{
			using (var sw = new StringWriter())
			{
				_xs.Serialize(sw, this);
				return sw.ToString();
			}
		}
	}
}
