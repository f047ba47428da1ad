/*
 * Holds a postal address in five strings whose setters turn null into an empty string, so every
 * getter returns a non-null value. ToString joins only the non-empty parts into one line, writing
 * ", " after each part and then dropping the final separator.
 */
using System;
using System.IO;
using System.Security;
using System.Xml.Serialization;

namespace EvmeVio.Application.DataObjects
{
	/// <summary>
	/// An address class.
	/// </summary>
	[Serializable]
	public class Address
	{
		private string _city = "";
		private string _country = "";
		private string _street1 = "";
		private string _street2 = "";
		private string _zip = "";

        /// <summary>
        /// First line of address with separate housenumber.
        /// </summary>
        public string Street1
        {
            get { return _street1; }
            set { _street1 = value ?? ""; }
        }

        /// <summary>
        /// Second line of address.
        /// </summary>
        public string Street2
        {
            get { return _street2; }
            set { _street2 = value ?? ""; }
        }

        /// <summary>
        /// Zip code.
        /// </summary>
        public string Zip
        {
            get { return _zip; }
            set { _zip = value ?? ""; }
        }

        /// <summary>
        /// City name.
        /// </summary>
        public string City
        {
            get { return _city; }
            set { _city = value ?? ""; }
        }

        /// <summary>
        /// Country name.
        /// </summary>
        public string Country
        {
            get { return _country; }
            set { _country = value ?? ""; }
        }

		/// <summary>
		/// Strings representation of the address
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string address = "";
			
			using (StringWriter writer = new StringWriter())
			{
				if (Street1 != string.Empty)
				{
					writer.Write(Street1);
					writer.Write(", ");
				}

				if (Street2 != string.Empty)
				{
					writer.Write(Street2);
					writer.Write(", ");
				}

				if (Zip != string.Empty)
				{
					writer.Write(Zip);
					writer.Write(" ");
				}

				if (City != string.Empty)
				{
					writer.Write(City);
				}

				// One separator covers the zip and city pair whenever either is present, so
				// "12345" and "Town" become "12345 Town, " rather than two separated parts.
				if (Zip != string.Empty || City != string.Empty)
				{
					writer.Write(", ");
				}

				if (Country != string.Empty)
				{
					writer.Write(Country);
					writer.Write(", ");
				}

				address = writer.ToString();
			}

			// With every part empty nothing was written, and cutting two characters from an empty
			// string would throw, so the empty string is returned as is.
			if (address == string.Empty)
			{
				return address;
			}
		
			// Each written part ends with ", ", so removing two characters drops the trailing
			// separator: "Main 1, 12345 Town, " becomes "Main 1, 12345 Town".
			return address.Substring(0, address.Length - 2);
		}
	}
}
