/*
 * Loads one Thedex message file, ini-style text read in the configured Thedex encoding, into a
 * dictionary of sections that each hold a dictionary of parameters. The properties read fixed
 * section and parameter names through Value, which returns an empty string for anything missing
 * and logs the miss.
 */
using System;
using System.Collections.Generic;

using EvmeVio.Application.Tools.IniFiles;

namespace EvmeVio.Application.Interfaces.Thedex
{
    /// <summary>
    /// represents a Thedex file
    /// </summary>
    public class ThedexMessage
    {
        public enum MessageTypes 
        {
            Unknown=-1,
            ClientNew=0,
            ClientChange=1,
            ClientDelete=2,
            ClientReport=3,
            ClientInfo=4,
            ClientCheckInOut=5
        };

        /// <summary>
        /// Maps section name to parameter name to value; keys compare exactly, and case is handled
        /// only by the fallbacks in Value.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _sections;

        public ThedexMessage(string filename)
        {
            // Reading ThedexEncoding loads the Thedex configuration if it isn't cached yet.
            var parser = new IniFileParser(filename, false, ThedexInterface.ThedexEncoding);
            var i = parser.GetList();
            _sections = new Dictionary<string, Dictionary<string, string>>();

            foreach (string[] s in i)
            {
                if (!_sections.ContainsKey(s[0]))
                    _sections.Add(s[0], new Dictionary<string, string>());
                // A parameter repeated within one section makes Dictionary.Add throw
                // ArgumentException, so such a file can't be loaded.
                _sections[s[0]].Add(s[1], s[2]);
            }
        }

        public string ThedexVersionNumber
        {
            get { return Value("Thedex", "ThedexVersionNumber"); }
        }

        public string SenderIdentification
        {
            get { return Value("Sender", "SenderIdentification"); }
        }

        public string SenderVerification
        {
            get { return Value("Sender", "SenderVerification"); }
        }

        public string SenderDescription
        {
            get { return Value("Sender", "SenderDescription"); }
        }

        public string SenderSoftwareVersionInformation
        {
            get { return Value("Sender", "SoftwareVersionInformation"); }
        }

        public string SenderLanIdentification
        {
            get { return Value("Sender", "SenderLanIdentification"); }
        }

        /// <summary>
        /// Compares the MessageType text with the enum names case-sensitively, so "ClientChange"
        /// gives ClientChange, while "clientchange" or a missing entry gives Unknown.
        /// </summary>
        public MessageTypes MessageType
        {
            get
            {
                string s = Value("Message", "MessageType");
                var names = Enum.GetNames(typeof (MessageTypes));
                Array values = Enum.GetValues(typeof(MessageTypes));

                for (int i = 0; i < names.Length; i++)
                {
                    if (names[i] == s)
                        return (MessageTypes)(values.GetValue(i));
                }
                return MessageTypes.Unknown;
            }
        }

        public string MessageCountryInformation
        {
            get
            {
                return Value("Message", "MessageCountryInformation");
            }
        }

        public string MessageCodePageInformation
        {
            get { return Value("Message", "MessageCodePageInformation"); }
        }

        public string MessageDate
        {
            get { return Value("Message", "MessageDate"); }
        }

        public string MessageTime
        {
            get { return Value("Message", "MessageTime"); }
        }

        /// <summary>
        /// Display name as last name, comma, first name; when both parts are missing the result is
        /// just ", ".
        /// </summary>
        public string Client
        {
            get { return Value("Client", "CLastName") + ", " + Value("Client", "CFirstName"); }
        }

        /// <summary>
        /// Tries the parameter name as given, then in upper case, then in lower case, so
        /// "userDefinedLength" also finds USERDEFINEDLENGTH or userdefinedlength but no other mixed
        /// spelling. The section name must match exactly. A miss is logged at debug level and
        /// yields an empty string.
        /// </summary>
        public string Value(string section, string parameterName)
        {
            Dictionary<string, string> parameters;
            if (_sections.TryGetValue(section, out parameters))
            {
                string val;
                if (parameters.TryGetValue(parameterName, out val))
                    return val;

                if (parameters.TryGetValue(parameterName.ToUpperInvariant(), out val))
                    return val;

                if (parameters.TryGetValue(parameterName.ToLowerInvariant(), out val))
                    return val;

                Logger.Debug("Parameter '" + parameterName + "' was not found in section '" + section + "'.");
                return string.Empty;
            }
            Logger.Debug("Section '" + section + "' was not found (while looking for parameter '" + parameterName + "').");
            return "";
        }

        public string[] SectionEntries(string section)
        {
            var collection = _sections.Keys;
            var entries = new string[collection.Count];
            collection.CopyTo(entries,0);
            return entries;
        }


        #region logging
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(ThedexMessage)); 
        #endregion
    }
}
