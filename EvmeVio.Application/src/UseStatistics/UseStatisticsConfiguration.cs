using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.UseStatistics
{
    /// <summary>
    /// Whether use statistics are sent for each team member, with a log of every change of that
    /// choice. Kept by <see cref="UseStatisticsService"/> in the user configuration "UseStatistics".
    /// </summary>
    [XmlRoot("UseStatistics")]
    public class UseStatisticsConfiguration
    {
        [XmlElement("User")]
        public List<UseStatisticsUserConfiguration> Users = new List<UseStatisticsUserConfiguration>();

        /// <summary>
        /// The entry of the team member signed in now (created on first use, not active); without
        /// a signed-in team member the entry with an empty id.
        /// </summary>
        public static UseStatisticsUserConfiguration CurrentUser
        {
            get
            {
                var id = EvmeVioApplication.Instance?.UserManager?.GetCurrentTeamMember(false)?.TeamMemberId ?? string.Empty;
                var users = UseStatisticsService.Instance.Configuration.Users;
                var user = users.FirstOrDefault(u => u.TeamMemberId == id);
                if (user == null)
                {
                    user = new UseStatisticsUserConfiguration { TeamMemberId = id };
                    users.Add(user);
                }
                return user;
            }
        }

        public static bool ActiveForCurrentUser
        {
            get { return CurrentUser.Active; }
        }

        public static UseStatisticsConfiguration FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return new UseStatisticsConfiguration();
            }
            var serializer = new XmlSerializer(typeof(UseStatisticsConfiguration));
            using (StringReader textReader = new StringReader(xml))
            using (XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return (UseStatisticsConfiguration)serializer.Deserialize(xmlReader);
            }
        }

        public string ToXml()
        {
            var serializer = new XmlSerializer(typeof(UseStatisticsConfiguration));
            using (StringWriter textWriter = new StringWriter())
            {
                serializer.Serialize(textWriter, this);
                return textWriter.ToString();
            }
        }
    }

    /// <summary>
    /// The use statistics choice of one team member; <see cref="StatusChanges"/> is the log shown
    /// in the configuration, one line per change.
    /// </summary>
    public class UseStatisticsUserConfiguration
    {
        [XmlAttribute("teamMemberId")]
        public string TeamMemberId;

        [XmlAttribute("active")]
        public bool Active;

        [XmlElement("StatusChanges")]
        public string StatusChanges = string.Empty;

        public void ChangeStatus(bool active)
        {
            this.Active = active;
            this.StatusChanges += DateTime.Now.ToString("g") + ": " + (active ? "activated" : "deactivated") + Environment.NewLine;
        }
    }
}
