/*
 * Read-only license contract covering validity, customer limits, kind, version, expiry and
 * user-mode flags, plus methods to initialize the license and fetch its users, license data and
 * user logo.
 */
using System;
using System.Drawing;

using EvmeVio.Application.DataObjects;



namespace EvmeVio.Application.Dongle
{
	/// <summary>
	/// Summary description for License.
	/// </summary>
	public interface ILicense
	{
		bool IsValid { get; }
		int MaxCustomersPerMonth { get; }
		int MaxCustomersPerYear { get; }
		bool PasswordRequired { get; }
		long LicenseCode { get; }
		int ContentLevel { get; }
		string ApiCode { get; }
		string ContractNumber { get; }
		LicenseType LicenseType { get; }
		VersionType VersionType { get; }
		DateTime ValidTo { get; }
		bool IsOpenLicense { get; }
		bool IsMultiUser { get; }
		bool IsSingleUser { get; }
		bool IsHardwareLocked { get; }

		bool InitLicense();

		User GetUser(byte[] md5Id);
		User[] GetLicenseUsers();

		/// <summary>
		/// Qualified because this namespace also declares its own LicenseData struct.
		/// </summary>
		DataObjects.LicenseData GetLicenseData();
		Image GetUserlogo();
	}
}
