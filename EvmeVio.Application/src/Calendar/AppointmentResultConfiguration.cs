/*
 * Holds the appointment-result configuration as a list of result types, each with a title, an id
 * and a value type, plus groups that refer to those types by id, and turns it into XML and back
 * with XmlSerializer. A cached static instance is built on first use from the user configuration
 * key "AppointmentResults". If that value is empty, or loading or parsing it throws, an empty
 * configuration is used instead and the error is logged. Callers edit that shared instance through
 * its add, update and remove methods, and SaveConfig serializes it. OnRefreshConfig clears the
 * cache, so the next access reloads from storage.
 */
namespace EvmeVio.Application.Calendar
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using log4net;

    /// <summary>
	/// Groups several appointment result types under a common title
	/// </summary>
	public class AppointmentResultGroup
	{
        [XmlAttribute]
        public string Id;  
        [XmlAttribute]
        public String Title; 
        [XmlElement]
        public List<String> AppointmentResultTypeIds; 
	}

    /// <summary>
    /// Defines an appointment-result type, e.g. 'Participated'
    /// </summary>
    public class AppointmentResultType
    {
        /// <summary>
        /// XmlSerializer uses this parameterless constructor to create the object during
        /// deserialization and then fills in the attribute fields.
        /// </summary>
        public AppointmentResultType()
        {
        }

        public AppointmentResultType(string appointmentResultTitle, AppointmentResultValueTypes valueType,
            string appointmentResultTypeId = null)
        {
            // A null or empty id is replaced by a newly created one, while any other id is kept as
            // passed, so a type can be rebuilt under a known id.
            this.AppointmentResultTypeId = string.IsNullOrEmpty(appointmentResultTypeId) ? ApplicationHelperTools.CreateId() : appointmentResultTypeId;
            this.Title = appointmentResultTitle;
            this.ValueType = valueType;
        }

        [XmlAttribute]
        public String Title; 

        [XmlAttribute]
        public String AppointmentResultTypeId;

        [XmlAttribute]
        public AppointmentResultValueTypes ValueType;
    }

    public class AppointmentResultConfiguration  
    {
		[XmlElement]
        public List<AppointmentResultType> ResultTypes = new List<AppointmentResultType>();
		[XmlElement]
        public List<AppointmentResultGroup> ResultGroups = new List<AppointmentResultGroup>(); 

        /// <summary>
        /// Backing field for Instance: null means the next read of Instance loads the configuration
        /// again.
        /// </summary>
        [XmlIgnore]
        private static AppointmentResultConfiguration _instance;

        #region construct

        private AppointmentResultConfiguration()
        {
        }

        #endregion construct

        /// <summary>
        /// Removes the given result type
        /// </summary>
        internal void RemoveResultType(AppointmentResultType resultType)
        {
            AppointmentResultType matchingResult = null;
            if (resultType == null)
            {
                return;
            }

            // Types are matched by AppointmentResultTypeId, not by reference, so passing a copy
            // removes the stored entry; if ids repeat, only the first match is removed.
            foreach (var result in this.ResultTypes)
            {
                if (result.AppointmentResultTypeId == resultType.AppointmentResultTypeId)
                {
                    matchingResult = result;
                    break;
                }
            }

            if (matchingResult == null)
            {
                return;
            }

            this.ResultTypes.Remove(matchingResult);
        }

		/// <summary>
		/// Only invokes the service's ConfigChanged delegate when a handler is attached; it neither
		/// saves nor reloads this configuration.
		/// </summary>
		public static void ConfigChanged()
		{
            AppointmentResultService.Instance.ConfigChanged?.Invoke();
		}

	    /// <summary>
	    /// Returns a config for appointment results
	    /// </summary>
	    [XmlIgnore]
		public static AppointmentResultConfiguration Instance
		{
		    get
		    {
                if (_instance == null)
                {
                    try
                    {
                        // Exceptions thrown while loading or parsing, for example from malformed
                        // XML, are caught below, so bad stored data yields an empty configuration
                        // rather than an exception.
                        string configStr = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("AppointmentResults");
                        
                        if (!string.IsNullOrEmpty(configStr))
                        {
                            _instance = FromXml(configStr);
                        }
                        else
                        {
                            _instance = new AppointmentResultConfiguration();
                        }
                    }
                    catch (Exception e)
                    {
                        EvmeVioApplication.Warn(9999, "", e, e.InnerException);
                        _instance = new AppointmentResultConfiguration();
                        LogManager.GetLogger(typeof(AppointmentResultConfiguration)).Error(e);
                    }
                }

				return _instance;

            }
            set
		    {
                // Assigning null makes the next get reload the configuration from the user
                // configuration.
                _instance = value;
            }
		}

        public static void SaveConfig()
        {
            // Uses the field directly instead of Instance, so this triggers no load; Instance must
            // have been read or set before this is called.
            _instance.ToXml();
        }

		/// <summary>
        /// Updates an existing result type in the configuration
        /// </summary>
        public void UpdateAppointmentResult(string appointmentResultId, string appointmentResultTitle, AppointmentResultValueTypes valueType)
        {
            //Find result type with the given id
            AppointmentResultType res = this.ResultTypes.FirstOrDefault(ar => ar.AppointmentResultTypeId == appointmentResultId);
            // An unknown id adds a new type under the id that was passed in; an empty id gets a
            // freshly generated one.
            if (res != null)
            {
                res.Title = appointmentResultTitle;
                res.ValueType = valueType;
            }
            else
            {
                var newRes = new AppointmentResultType(appointmentResultTitle, valueType, appointmentResultId);
                this.ResultTypes.Add(newRes);
            }
        }

        /// <summary>
        /// returns the name of the given result, or null
        /// </summary>
        public string GetResultName(string resultId)
        {
            AppointmentResultType appRes = this.ResultTypes.FirstOrDefault(ar => ar.AppointmentResultTypeId == resultId);
            if (appRes == null)
            {
                return null;
            }

            return appRes.Title;
        }

        /// <summary>
        /// returns the value type of the given result
        /// </summary>
        public AppointmentResultValueTypes GetResultType(string resultId)
        {
            AppointmentResultType appRes = this.ResultTypes.FirstOrDefault(ar => ar.AppointmentResultTypeId == resultId);
            if (appRes == null)
            {
                // An unknown id falls back to booleanValue, so callers cannot tell a missing type
                // apart from a boolean one.
                return AppointmentResultValueTypes.booleanValue;
            }

            return appRes.ValueType;
        }

        /// <summary>
		/// This function serializes this class to an xml string
		/// </summary>
		public string ToXml()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(AppointmentResultConfiguration));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
		}

        /// <summary>
        /// This function deserializes an xml string into an instance of this class
        /// </summary>
        public static AppointmentResultConfiguration FromXml(string xml)
        {
            AppointmentResultConfiguration result = null;
	        // A null string skips parsing and ends in an empty configuration; Instance already
	        // filters out empty strings before it calls this method.
	        if (xml!=null)
	        {
                XmlSerializer serializer = new XmlSerializer(typeof(AppointmentResultConfiguration));
                using (StringReader reader = new StringReader(xml))
                {
                    result = serializer.Deserialize(reader) as AppointmentResultConfiguration;
                }
           }
            // Also covers the case where the XML deserializes to something that is not this type,
            // which makes the as-cast yield null.
            if (result == null)
            {
                result = new AppointmentResultConfiguration();
            }
            return result;
        }

        public void RemoveResultGroup(AppointmentResultGroup appointmentResultGroup)
        {
            AppointmentResultGroup toDel = null;
            
            // Searches the static Instance rather than this object's own list, so the group is
            // removed from the shared configuration no matter which object this is called on;
            // groups are matched by Id.
            foreach (var group in AppointmentResultConfiguration.Instance.ResultGroups)
            {
                if (appointmentResultGroup.Id == group.Id)
                {
                    toDel = group;
                    break;
                }
            }

            if (toDel == null)
            {
                return;                
            }

            AppointmentResultConfiguration.Instance.ResultGroups.Remove(toDel);
        }

        public void OnRefreshConfig(object sender, EventArgs e)
        {
            // Once the cache is cleared, the next Instance read reloads from storage, and edits
            // made to the old object that were never saved are no longer seen.
            _instance = null;
        }
    }
}
