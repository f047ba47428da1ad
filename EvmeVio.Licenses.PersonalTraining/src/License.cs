/*
 * Defines a workstation license whose values are all fixed, except the product identifier, which
 * follows the content configuration.
 */
using System.Xml.Serialization;
using EvmeVio.Application;
using EvmeVio.Application.Dongle;

namespace EvmeVio.Licenses.PersonalTraining
{
	public class License : AbstractWorkstationLicense
	{
		public override long LicenseCode { get { return 32L; } }
		public override string ProductIdentifier
		{
			get
			{
				// The configuration is read on every access, so the result follows its current
				// state: "pt" without PPT content, otherwise "ppt".
				if ( !ContentConfiguration.ContainsPPT )
					return "pt";

				return "ppt";
			}
		}

		public override LicenseType LicenseType { get { return LicenseType.PersonalTrainer; } }
		public override VersionType VersionType { get { return VersionType.Professional; } }

		public override string GetLicenseTypeString()
		{
			return "evmevio fitness & personal training";
		}

		public override string GetUpdaterCompatibleLicenseTypeString()
		{
			return "personal training & firmenfitness";
		}

		public override string GetLicenseJobIdentifier()
		{
			return "Personal Trainer";
		}

		/// <summary>
		/// Logo validation always reports success for this license.
		/// </summary>
		protected override bool ValidateLogo() { return true; }

		public override int ContentLevel
		{
			get
			{
				return 2;
			}
		}
	}
}
