/*
 * Lists the add-on types that can be sold and creates and saves a new add-on from one of them.
 */
namespace EvmeVio.Application.CustomerRelationManagement
{
	using System;

	using log4net;

	using EvmeVio.Application.DataObjects;

	public static class CRMAddonFactory
	{
		static readonly ILog Logger = LogManager.GetLogger(typeof(CRMAddonFactory));

		/// <summary>
		/// A new configuration is built on each call, so the current check-in setting decides
		/// whether the check-in type is listed.
		/// </summary>
		public static CRMAddonPrototype[] GetAvailableAddonTypes()
		{
			var conf = new CRMAddonConfiguration();
			return conf.Prototypes;
		}

		/// <summary>
		/// The new add-on starts with all of its units remaining and a fresh BookingId. If saving
		/// fails, the error is logged and null is returned, so callers must check for null.
		/// </summary>
		public static CRMAddon CreateAndBook(CRMAddonPrototype prototype, int units, Customer customer, DateTime bookingDate)
		{
			var addon = new CRMAddon
			{
				AddonTypeId = prototype.AddonTypeId,
				Name = prototype.Name,
				UnitCount = units,
				UnitsRemaining = units,
				BookingId = ApplicationHelperTools.CreateId(),
				BookingDate = bookingDate,
				Customer = customer
			};

			try
			{
				addon.WriteToDatabase();
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
				return null;
			}

			return addon;
		}
	}
}
