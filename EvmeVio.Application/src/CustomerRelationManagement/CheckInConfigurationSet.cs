/*
 * Check-in settings held as attributes of a "CheckIn" XML element and converted with XmlSerializer
 * in both directions. Field initializers are the defaults: they apply to attributes missing from
 * the XML and to the whole set when the input is empty. RefreshConfigEvent is a static delegate
 * outside serialization; RefreshConfig passes its sender and arguments on to it when it is set.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.CustomerRelationManagement
{
    [XmlRoot("CheckIn")]
    public class CheckInConfigurationSet
    {
        [XmlAttribute("automaticCheckIn")]
        public bool AutomaticCheckIn;

        [XmlAttribute("checkInServiceHost")]
        public string CheckInServiceHost;

        [XmlAttribute("useCheckIn")]
        public bool UseCheckIn;

        [XmlAttribute("checkInWithAppointment")]
        public bool CheckInWithAppointment;

        /// <summary>
        /// Static, so it is shared by all instances and XmlSerializer leaves it out.
        /// </summary>
        public static EventHandler RefreshConfigEvent;

        [XmlAttribute("autoCheckOutMinutes")]
        public int AutoCheckOutMinutes = 90;

        [XmlAttribute("createTasks")]
        public bool CreateTasks = true;

        [XmlAttribute("createTasksAfterNonCheckedInDays")]
        public int CreateTasksAfterNonCheckedInDays = 21;

        [XmlAttribute("showCheckedInCustomersInCockpit")]
        public bool ShowCheckedInCustomerInCockpit = true;

        [XmlAttribute("showCheckedInCustomersCount")]
        public int ShowCheckInCount = 6;

        [XmlAttribute("useCheckOut")]
        public bool UseCheckOut = true;

        [XmlAttribute("cockpitAutorefresh")]
        public bool CockpitAutoRefresh = true;

        // In manchen Studios wird pünktlich abgestempelt, in manchen aber auch ein paar Minuten nach dem
        // offiziellen Termin-Start. Die Späti-Toleranz dient dazu, auch den frühzeitigen kommen zu erlauben.
        [XmlAttribute("earlyAdmittanceMinutes")]
        public int EarlyAdmittanceMinutes = 3;

        /// <summary>
        /// Null or empty input gives a fresh instance with all defaults. With DTD processing
        /// prohibited and no resolver, any document type declaration makes reading throw. The root
        /// element must be "CheckIn".
        /// </summary>
        public static CheckInConfigurationSet FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return new CheckInConfigurationSet();
            }
            var serializer = new XmlSerializer(typeof(CheckInConfigurationSet));
            using (StringReader textReader = new StringReader(xml))
            using (XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                var clinic = (CheckInConfigurationSet)serializer.Deserialize(xmlReader);

                return clinic;
            }
        }

        /// <summary>
        /// StringWriter reports UTF-16, so the XML declaration says utf-16; FromXml reads this
        /// output back.
        /// </summary>
        public string ToXml()
        {
            var serializer = new XmlSerializer(typeof(CheckInConfigurationSet));

            using (StringWriter textWriter = new StringWriter())
            {
                serializer.Serialize(textWriter, this);

                return textWriter.ToString();
            }
        }

        /// <summary>
        /// The null check means nothing happens when no handler is attached.
        /// </summary>
        public static void RefreshConfig(Object sender, EventArgs eventArgs)
        {
            if (RefreshConfigEvent != null)
            {
                RefreshConfigEvent.Invoke(sender, eventArgs);
            }
        }
    }
}
