/*
 * Describes the JSON shapes returned by the remote member service and turns response strings into
 * arrays with Newtonsoft.Json. MagicLineData is one customer record with optional contact data and
 * tags, and MagicLineRfidData is one entry of a customer's rfid list. Both FromJson methods expect
 * a top-level JSON array and let parse errors reach the caller.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace EvmeVio.Application.Interfaces.MagicLine
{
    public class MagicLineData
    {
        /// <summary>
        /// Remote customer id. The sync stores it in the token of type MagicLine and puts it into
        /// the rfid URL.
        /// </summary>
        [JsonProperty("_id", NullValueHandling = NullValueHandling.Ignore)]
        //customer uid
        public string Id;

        [JsonProperty("gender", NullValueHandling = NullValueHandling.Ignore)]
        public string Gender;

        [JsonProperty("firstname", NullValueHandling = NullValueHandling.Ignore)]
        public string Firstname;

        [JsonProperty("lastname", NullValueHandling = NullValueHandling.Ignore)]
        public string Lastname;

        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email;

        /// <summary>
        /// The sync parses this, ValidTill and ValidFrom with the exact format yyyy-MM-dd, and any
        /// other non-empty form throws there.
        /// </summary>
        [JsonProperty("birthday", NullValueHandling = NullValueHandling.Ignore)]
        public string Birthday;

        [JsonProperty("valid_till", NullValueHandling = NullValueHandling.Ignore)]
        public string ValidTill;

        [JsonProperty("valid_from", NullValueHandling = NullValueHandling.Ignore)]
        public string ValidFrom;

        /// <summary>
        /// Matched against MagicLineStudioConfiguration.Id to choose the CRM location and profile
        /// for new customers.
        /// </summary>
        [JsonProperty("studio_id", NullValueHandling = NullValueHandling.Ignore)]
        //mlStudio id
        public string StudioId;

        [JsonProperty("image", NullValueHandling = NullValueHandling.Ignore)]
        public string Image;

        [JsonProperty("optional", NullValueHandling = NullValueHandling.Ignore)]
        public MagicLineOptionalData OptionalData;

        /// <summary>
        /// Each tag text becomes a keyword, and a text starting with Mitgliedsnummer - also sets
        /// the customer code.
        /// </summary>
        [JsonProperty("tags", NullValueHandling = NullValueHandling.Ignore)]
        public List<MagicLineTagData> Tags;

        /// <summary>
        /// Throws on malformed JSON; DeserializeMagicLineData catches that and the poll ends
        /// without updating anything.
        /// </summary>
        public static MagicLineData[] FromJson(string json)
        {
            var serializer = new JsonSerializer();
            using (var reader = new JsonTextReader(new StringReader(json)))
            {
                return serializer.Deserialize<MagicLineData[]>(reader);
            }
        }
    }

    public class MagicLineOptionalData
    {
        [JsonProperty("address", NullValueHandling = NullValueHandling.Ignore)]
        public string Address;

        [JsonProperty("zip", NullValueHandling = NullValueHandling.Ignore)]
        public string Zip;

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public string City;

        [JsonProperty("phone", NullValueHandling = NullValueHandling.Ignore)]
        public string Phone;

        [JsonProperty("mobile", NullValueHandling = NullValueHandling.Ignore)]
        public string Mobile;

        [JsonProperty("comment", NullValueHandling = NullValueHandling.Ignore)]
        public string Comment;
    }

    public class MagicLineTagData
    {
        [JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
        public string Text;
    }

    public class MagicLineRfidData
    {
        [JsonProperty("rfid", NullValueHandling = NullValueHandling.Ignore)]
        public string Rfid;

        /// <summary>
        /// Called once per customer with no catch of its own, so a malformed rfid response stops
        /// the remaining sync steps for that customer.
        /// </summary>
        public static MagicLineRfidData[] FromJson(string json)
        {
            var serializer = new JsonSerializer();
            using (var reader = new JsonTextReader(new StringReader(json)))
            {
                return serializer.Deserialize<MagicLineRfidData[]>(reader);
            }
        }
    }

}
