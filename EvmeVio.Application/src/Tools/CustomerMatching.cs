using System;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Tools
{
    /// <summary>
    /// Finds the local customer that a person from outside (a synced online user, an iCal
    /// attendee or event title) stands for. A match must be unique; otherwise null is returned and
    /// the caller creates or skips the customer.
    /// </summary>
    public static class CustomerMatching
    {
        public class CustomerMatchingModel
        {
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string EMail { get; set; }
            public DateTime DateOfBirth { get; set; }
            public string Street { get; set; }
            /// <summary>
            /// The online service user id, when the person comes from the sync API.
            /// </summary>
            public string UserId { get; set; }
        }

        /// <summary>
        /// Online user id first, then first name, last name and birthday.
        /// </summary>
        public static Customer MatchCustomer(CustomerMatchingModel model)
        {
            if (model == null)
                return null;

            using (var session = new DatabaseSession())
            {
                Guid userId;
                if (Guid.TryParse(model.UserId, out userId))
                {
                    var byUser = Customer.GetCustomerByOnlineServiceUserId(userId, session.SessionId);
                    if (byUser != null)
                        return byUser;
                }

                if (model.DateOfBirth > ApplicationHelperTools.DateTimeMinValue)
                {
                    var byBirthday = Customer.GetCustomers(session.SessionId, model.FirstName, model.LastName, model.DateOfBirth.Date);
                    if (byBirthday != null && byBirthday.Length == 1)
                        return byBirthday[0];
                }
            }
            return null;
        }

        /// <summary>
        /// First and last name; with an e-mail address given, only customers with that address.
        /// </summary>
        public static Customer ICalCustomerMatching(CustomerMatchingModel model)
        {
            if (model == null || string.IsNullOrEmpty(model.LastName))
                return null;

            using (var session = new DatabaseSession())
            {
                var datalayer = EvmeVioApplication.Instance.Datalayer;
                var candidates = datalayer.SelectDataObjects(session.SessionId, typeof(CustomerDB), "GivenName=@givenName AND Name=@name", null, null, -1, false,
                        new[] { datalayer.Connector.CreateParameter(DataFieldTypes.VarChar, "@givenName", model.FirstName ?? ""),
                                datalayer.Connector.CreateParameter(DataFieldTypes.VarChar, "@name", model.LastName) })
                    .Cast<CustomerDB>().Select(db => new Customer(db)).ToList();

                if (!string.IsNullOrEmpty(model.EMail))
                    candidates = candidates.Where(c => string.Equals(c.Contact?.Email, model.EMail, StringComparison.OrdinalIgnoreCase)).ToList();

                return candidates.Count == 1 ? candidates[0] : null;
            }
        }
    }
}
