using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Workout.Exercises
{
    /// <summary>
    ///     Contains the information for a given indication (category and groijp)
    /// </summary>
    public class Indication
    {
        /// <summary>
        ///     Gets the category, that exercise has indication for
        /// </summary>
        [XmlAttribute("category")]
        public string Category
        {
            get;
            set;
        }

        /// <summary>
        ///     Gets the group, that exercise has indication for
        /// </summary>
        [XmlAttribute("group")]
        public int Group
        {
            get;
            set;
        }

        /// <summary>
        ///     Gives a string representation of this object (mainly for debugging purposes)
        /// </summary>
        /// <returns>String: <code>Category + "(" + Group + ")"</code></returns>
        public override string ToString()
        {
            return Category + "(" + Group + ")";
        }

        /// <summary>
        ///     Creates an instance from the given xml definition
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        internal static Indication[] FromXml(string xml)
        {
            // Blank or whitespace-only XML gives an empty array instead of a deserialization
            // error. A null argument throws here.
            if (xml.Trim() == string.Empty) return new Indication[0];
            // A new serializer is built on every call.
            XmlSerializer serializer = new XmlSerializer(typeof (Indication[]));
            return (Indication[]) serializer.Deserialize(new StringReader(xml));
        }

        /// <summary>
        ///     converts an array of indications to its xmlrepresentation
        /// </summary>
        /// <param name="indicationArray">The indication array.</param>
        /// <returns>The xml representation of array</returns>
        internal static string ArrayToXml(Indication[] indicationArray)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Indication[]));
            using (var stringWriter = new StringWriter())
            {
                // A null array is written as a nil root element. FromXml does not treat that as
                // blank input.
                serializer.Serialize(stringWriter, indicationArray);
                return stringWriter.ToString();
            }
        }
    }
}
