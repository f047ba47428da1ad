using System.Linq;
using com.evmevio.applicationframework;

namespace EvmeVio.Inbody.Domain.Models
{
    /// <summary>
    ///   Connect Inbody Standard PHP-interface RESTful-style
    /// </summary>
    public class InbodyUser : Dto<string>
    {
        /// <summary>
        ///   Username
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///   Gender (1=Male, 2=Female)
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        ///   Birthday
        /// </summary>
        public string Birthday { get; set; }

        /// <summary>
        ///   Age
        /// </summary>
        public string Age { get; set; }

        /// <summary>
        ///   Height
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        ///   Phone number
        /// </summary>
        public string Tel_HP { get; set; }

        /// <summary>
        ///   Home number
        /// </summary>
        public string Tel_Home { get; set; }

        /// <summary>
        ///   Medication history
        /// </summary>
        public string Poster { get; set; }

        /// <summary>
        ///   Address
        /// </summary>
        public string Addr { get; set; }

        /// <summary>
        ///   Mail
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Short label for log lines and debugging, in the form "Name + (Id)"; the plus sign is
        /// part of the literal text.
        /// </summary>
        public override string ToString()
        {
            return $"{Name} + ({Id})";
        }

        /// <summary>
        /// Lists every public property as Name=value, joined with semicolons, through reflection.
        /// New properties show up automatically, so phone, address and email all appear in the
        /// output too.
        /// </summary>
        public string ToDetailsString()
        {
            return string.Join(";", GetType().GetProperties().Select(property => property.Name + "=" + property.GetValue(this)));
        }

    }
}
