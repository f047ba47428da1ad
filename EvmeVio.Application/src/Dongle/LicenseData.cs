/*
 * A mutable struct holding license holder details, contract, serial, checksum and customer limits.
 * Created and ValidTo are kept as strings, and the struct is copied on each assignment because it
 * is a value type.
 */
namespace EvmeVio.Application.Dongle
{
	public struct LicenseData
	{
		public string Business;
		public string Cellphone;
		public string CheckSum;
		public string City;
		public string ContractNo;
		public string Created;
		public string Email;
		public string Fax;
		public string Id;
		public string ImageFileName;
		public string ImageHash;
		public string Internet;
		public bool IsOpenLicense;
		public int MaxCustomersPerMonth;
		public int MaxCustomersPerYear;
		public string Name;
		public string PLZ;
		public string Phone;
		public string Serial;
		public string Street;
		public string ValidTo;
		public string ApiCode;
		public string PNr;
	}
}
