/*
 * Wraps a stored add-on row that gives a customer a number of prepaid units of one type and tracks
 * how many are left. The loading methods query rows by customer, type or booking id, wrap each row
 * in a CRMAddon and sort the results by booking date. Booking a unit decrements the oldest open
 * add-on, saves it and inserts a CRMAddonBookingInformation row keyed by the add-on's BookingId.
 * Details reads those rows back, and Storno deletes them together with the add-on. Writes run
 * inside a DatabaseSession, either a new one or one whose id the caller passes in.
 */
namespace EvmeVio.Application.CustomerRelationManagement
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using EvmeVio.Application.DataObjects;
	using EvmeVio.Application.Database;
	using EvmeVio.Application.Database.Attributes;

	public class CRMAddon
	{
		/// <summary>
		/// Holds every stored value. The properties below read and write straight through to it, so
		/// WriteToDatabase saves whatever they have set.
		/// </summary>
		private readonly CRMAddonDbObject _dbObject;
		private Customer _customer;

		public CRMAddon()
		{
			_dbObject = new CRMAddonDbObject();
		}

		public CRMAddon(CRMAddonDbObject dbObject)
		{
			_dbObject = dbObject;
		}

		public string Name
		{
			get { return _dbObject.Name; }
			set { _dbObject.Name = value; }
		}

		public DateTime BookingDate
		{
			get { return _dbObject.BookingDate; }
			set { _dbObject.BookingDate = value; }
		}

		public string BookingId
		{
			get { return _dbObject.BookingId; }
			set { _dbObject.BookingId = value; }
		}

		public string AddonTypeId
		{
			get { return _dbObject.AddonTypeId; }
			set { _dbObject.AddonTypeId = value; }
		}

		public int UnitCount
		{
			get { return _dbObject.UnitCount; }
			set { _dbObject.UnitCount = value; }
		}

		/// <summary>
		/// The customer is loaded by the stored id only on the first read and then cached. Setting
		/// null clears the cache but keeps the stored CustomerId, so the next read reloads that
		/// same customer.
		/// </summary>
		public Customer Customer
		{
			get { return _customer ?? (_customer = Customer.GetCustomerById(_dbObject.CustomerId)); }
				set
				{
					_customer = value;
					if (_customer != null)
						_dbObject.CustomerId = _customer.Internal.InternalId;
				}
		}

		public int UnitsRemaining
		{
			get { return _dbObject.UnitsRemaining; }
			set { _dbObject.UnitsRemaining = value; }
		}

		public string User => _dbObject.CreatedBy;

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted literal of the filter
		/// strings below. A null value stays null.
		/// </summary>
		static string Quote(string value)
		{
			return value?.Replace("'", "''");
		}

		public void WriteToDatabase()
		{
			using (var session = new DatabaseSession())
				WriteToDatabase(session.SessionId);
		}

		/// <summary>
		/// A DBId above zero marks a row that already exists, so it is updated. Otherwise the row
		/// is inserted.
		/// </summary>
		public void WriteToDatabase(int session)
		{
			if (_dbObject.DBId > 0)
				EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, _dbObject);
			else
				EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, _dbObject);	
		}

		/// <summary>
		/// Returns all of the customer's add-ons, oldest booking date first. A null query result
		/// gives an empty array. Each wrapper is given the passed-in customer, so its Customer
		/// property does not reload it.
		/// </summary>
		public static CRMAddon[] GetAddons(Customer customer)
		{
			var addonsData = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(CRMAddonDbObject), $"CustomerId='{Quote(customer.Internal.InternalId)}'");
			var addons = addonsData?.Cast<CRMAddonDbObject>().Select(a => new CRMAddon(a) { Customer = customer }) ?? new CRMAddon[0];

			var addonList = new List<CRMAddon>(addons);
			addonList.Sort((a, b) => a.BookingDate.CompareTo(b.BookingDate));
			return addonList.ToArray();
		}

		public static CRMAddon[] GetAddons(Customer customer, string typeId)
		{
			var addonsData = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(CRMAddonDbObject), $"CustomerId='{Quote(customer.Internal.InternalId)}' AND AddonTypeId='{Quote(typeId)}'");
			var addons = addonsData?.Cast<CRMAddonDbObject>().Select(a => new CRMAddon(a) { Customer = customer }) ?? new CRMAddon[0];

			var addonList = new List<CRMAddon>(addons);
			addonList.Sort((a, b) => a.BookingDate.CompareTo(b.BookingDate));
			return addonList.ToArray();
		}

		static CRMAddon[] GetOpenAddons(Customer customer, string typeId)
		{
			using (var session = new DatabaseSession())
			{
				if (session != null)
					return GetOpenAddons(session.SessionId, customer, typeId);

				throw new Exception(Localization.SystemStrings.LostSession);
			}
		}

		/// <summary>
		/// An add-on counts as open when UnitsRemaining is above zero. A customer without Internal
		/// data gets an empty array before any query runs.
		/// </summary>
		static CRMAddon[] GetOpenAddons(int session, Customer customer, string typeId)
		{
			if (customer?.Internal == null)
				return new CRMAddon[0];

			var addonsData = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session, typeof(CRMAddonDbObject), $"CustomerId='{Quote(customer.Internal.InternalId)}' AND AddonTypeId='{Quote(typeId)}' AND UnitsRemaining > 0", false);
			if (addonsData == null)
				return new CRMAddon[0];

			var addons = addonsData.Length >= 1 ? addonsData.Cast<CRMAddonDbObject>().Select(a => new CRMAddon(a) { Customer = customer }) : new CRMAddon[0];

			var addonList = new List<CRMAddon>(addons);
			// Sorting oldest first decides which add-on the static BookUnit draws from. Null
			// entries are placed at the end.
			addonList.Sort((a, b) =>
				{
					if (a != null && b != null)
						return a.BookingDate.CompareTo(b.BookingDate);
					if (a != null)
						return -1;
					if (b != null)
						return 1;
					return 0;
				});
			return addonList.ToArray();
		}

		/// <summary>
		/// Sums the remaining units over all open add-ons. For example, two open add-ons with 3 and
		/// 2 units left give 5.
		/// </summary>
		public static int GetOpenUnitCount(Customer customer, string typeId)
		{
			var addons = GetOpenAddons(customer, typeId);
			if (addons == null)
				return 0;

			if (addons.Length == 0)
				return 0;

			return addons.Sum(a => a.UnitsRemaining);
		}

		public void BookUnit(DateTime? bookingDate)
		{
			// Booking on an add-on with no units left does nothing: nothing is saved and no
			// booking record is written.
			if (UnitsRemaining == 0)
				return;

			using (var session = new DatabaseSession())
				BookUnit(session.SessionId, bookingDate);
		}

		void BookUnit(int session, DateTime? bookingDate)
		{
			if (UnitsRemaining == 0)
				return;

			// The decrement is saved before the audit row is inserted, and both use the same
			// session.
			UnitsRemaining--;
			WriteToDatabase(session);

			// write also an info object for audit trails
			var info = new CRMAddonBookingInformation
			{
				CustomerId = Customer.Internal.InternalId,
				RelatedAddon = BookingId,
				Date = bookingDate
			};

			// The audit row links back through RelatedAddon, which holds the BookingId. Details
			// and Storno look up booking records by that value.
			EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, info);
		}

		/// <summary>
		/// Draws one unit from the oldest open add-on of the given type, loading and booking within
		/// one session. It throws when the customer has no open add-on of that type.
		/// </summary>
		public static void BookUnit(Customer customer, string typeId, DateTime? bookingDate)
		{
			using (var session = new DatabaseSession())
			{
				var addons = GetOpenAddons(session.SessionId, customer, typeId);
				if (addons == null || addons.Length == 0)
					throw new Exception("No more Units available!");

				addons.First().BookUnit(session.SessionId, bookingDate);
			}
		}

		public CRMAddonBookingDetail[] Details
		{
			get
			{
				// Builds one detail for each booking record of this add-on. A record with no
				// stored date falls back to its creation time, and the list is sorted by that
				// time.
				var bookingData = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(CRMAddonBookingInformation), $"RelatedAddon='{Quote(BookingId)}'");
				var bookings = bookingData?.Cast<CRMAddonBookingInformation>().Select(i => new CRMAddonBookingDetail
				{
					User = i.CreatedBy,
					BookingTime = i.Date ?? i.Created,
					Id = i.DBId
				}) ?? new CRMAddonBookingDetail[0];

				var bookingList = new List<CRMAddonBookingDetail>(bookings);
				bookingList.Sort((a, b) => a.BookingTime.CompareTo(b.BookingTime));

				return bookingList.ToArray();
			}
		}

		/// <summary>
		/// Returns the first add-on whose BookingId matches, or null when there is none. Its
		/// Customer is loaded only when first read.
		/// </summary>
		public static CRMAddon GetAddon(string id)
		{
			var result = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(CRMAddonDbObject), $"BookingId='{Quote(id)}'", null);
			if (result == null)
				return null;

			return result.Cast<CRMAddonDbObject>().Select(a => new CRMAddon(a)).FirstOrDefault();
		}

		/// <summary>
		/// Removes the add-on row and all of its booking records within one session.
		/// </summary>
		public void Storno()
		{
			using (var session = new DatabaseSession())
			{
				EvmeVioApplication.Instance.Datalayer.DeleteDataObject(session.SessionId, _dbObject);
				EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session.SessionId, typeof(CRMAddonBookingInformation), $"RelatedAddon='{Quote(BookingId)}'");
			}
		}
	}

	public class CRMAddonBookingDetail
	{
		public string User;
		public DateTime BookingTime;
		public int Id;
	}

	[DataTable("CRMAddonBookingInformation")]
	public class CRMAddonBookingInformation : AbstractDataObject
	{
		[DataField("RelatedAddon", false, DataFieldTypes.VarChar, 36)]
		public string RelatedAddon;

		[DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
		public string CustomerId;

		[DataField("Date", false, DataFieldTypes.VarChar, 30)]
		public string Timestamp;

		/// <summary>
		/// The date is stored as a tick count in text. Null writes an empty string, and empty or
		/// non-numeric text reads back as null.
		/// </summary>
		public DateTime? Date
		{
			get
			{
				if (string.IsNullOrEmpty(Timestamp))
					return null;

				long tics;
				if (!long.TryParse(Timestamp, out tics))
					return null;

				return new DateTime(tics);
			}
			set { Timestamp = value.HasValue ? value.Value.Ticks.ToString() : ""; }
		}
	}

	[DataTable("CRMAddons")]
	public class CRMAddonDbObject : AbstractDataObject
	{
		[DataField("AddonName", false, DataFieldTypes.Text)]
		public string Name;

		[DataField("BookingDate", false, DataFieldTypes.Date)]
		public DateTime BookingDate;

		[DataField("BookingId", false, DataFieldTypes.VarChar, 36)]
		public string BookingId;

		[DataField("CustomerId", false, DataFieldTypes.VarChar, 36)]
		public string CustomerId;

		[DataField("AddonTypeId", false, DataFieldTypes.Text)]
		public string AddonTypeId;

		[DataField("UnitCount", false, DataFieldTypes.Integer)]
		public int UnitCount;

		[DataField("UnitsRemaining", false, DataFieldTypes.Integer)]
		public int UnitsRemaining;
	}
}
