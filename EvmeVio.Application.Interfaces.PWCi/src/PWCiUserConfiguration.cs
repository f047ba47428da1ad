/*
 * Wraps the user configuration as raw text and reads or replaces the content between <Label> and
 * </Label> by plain string search, without an XML parser. IsActive and the three table properties
 * all read through GetContainedData. Only IsActive can be written back, and ToString returns the
 * possibly changed text.
 */
using System;

namespace EvmeVio.Application.Interfaces.PWCi
{
    public class PWCiUserConfiguration
    {
        private string _configSettingsFromUserConfiguration;

        public bool IsActive
        {
            get
            {
                var isActiveTag = GetContainedData("IsActive");
                // Case is ignored, so True, TRUE and true all count; a missing tag gives an empty
                // string and therefore false.
                return isActiveTag.ToUpper() == "TRUE";
            }
            set
            {
                SetContainedData("IsActive", value.ToString());
            }
        }

        /// <summary>
        /// Example: in &lt;IsActive&gt;True&lt;/IsActive&gt;, startIndex is 10 and endIndex is 14,
        /// so Remove(14) followed by Remove(0,10) leaves True. Only the first occurrence is read,
        /// and a begin tag without its end tag makes endIndex -1, so Remove throws.
        /// </summary>
        private string GetContainedData(string label)
        {
            var beginTag = "<" + label + ">";
            if (!_configSettingsFromUserConfiguration.Contains(beginTag))
                return string.Empty;
            var startIndex = _configSettingsFromUserConfiguration.IndexOf(beginTag) + beginTag.Length;
            var endTag = "</" + label + ">";
            var endIndex = _configSettingsFromUserConfiguration.IndexOf(endTag, startIndex);
            return _configSettingsFromUserConfiguration.Remove(endIndex).Remove(0,startIndex);
        }

        /// <summary>
        /// Expects both tags to be present. The old text between them is replaced by value, which
        /// for IsActive is True or False from bool.ToString.
        /// </summary>
        private void SetContainedData(string label, string value)
        {
            var beginTag = "<" + label + ">";
            var startIndex = _configSettingsFromUserConfiguration.IndexOf(beginTag) + beginTag.Length;
            var endTag = "</" + label + ">";
            var endIndex = _configSettingsFromUserConfiguration.IndexOf(endTag,startIndex);
            _configSettingsFromUserConfiguration = _configSettingsFromUserConfiguration.Remove(startIndex, endIndex - startIndex).Insert(startIndex, value);
        }

        public PWCiUserConfiguration(string configSettingsFromUserConfiguration)
        {
            _configSettingsFromUserConfiguration = configSettingsFromUserConfiguration.Trim();
        }

        public override string ToString()
        {
            return _configSettingsFromUserConfiguration;
        }

        public string LoadScheme
        {
            get
            {
                return GetContainedData("LoadScheme");
            }            
        }

        public string PWCEvaluation
        {
            get
            {
                return GetContainedData("PWCEvaluation");
            }
        }

        public string TargetPulse
        {
            get
            {
                return GetContainedData("TargetPulse");
            }
        }
    }
}
