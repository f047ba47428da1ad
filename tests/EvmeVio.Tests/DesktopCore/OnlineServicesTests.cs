using System;
using System.Collections.Generic;
using System.IO;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.OnlineInvitation;
using EvmeVio.Application.SyncServices;
using Xunit;

namespace EvmeVio.Tests.DesktopCore
{
    // The scopes the online service reports for a linked customer are stored with the customer, as the
    // LanvaRio user check does with the account it gets back.
    public class OnlineServicesRun : MarshalByRefObject
    {
        /// <summary>
        /// Stores a customer linked to Common and LanvaRioV3, applies the scope update for the
        /// given scopes, and returns the services read back from the store, comma-joined in stored
        /// order.
        /// </summary>
        public string StoredScopesAfterUpdate(string dataFolder, string[] scopes)
        {
            var application = DesktopStart.CreateApplication(dataFolder, new StartResult());
            int session = application.Datalayer.OpenSession();
            try
            {
                // The update is given the same account and user ids the customer holds.
                Guid account = Guid.NewGuid(), user = Guid.NewGuid();
                var customer = new Customer { Name = "Muster", GivenName = "Anna", Birthday = new DateTime(1980, 5, 1),
                    OnlineServices = new List<OnlineServices> { OnlineServices.Common, OnlineServices.LanvaRioV3 },
                    OnlineServiceAccountId = account, OnlineServiceUserId = user };
                customer.CreateDbEntry(session);
                OnlineInvitationService.CheckScopeUpdate(ref customer, OnlineInvitationService.GetEnumListFromScopes(scopes), account, user, session);
                // The customer is loaded again by id, so the result shows what was saved, not the
                // object passed by ref.
                return string.Join(",", Customer.GetCustomerById(session, customer.Internal.InternalId).OnlineServices);
            }
            finally
            {
                // The session is closed before the application it belongs to is disposed.
                application.Datalayer.CloseSession(session);
                ((IDisposable)application).Dispose();
            }
        }
    }

    public class OnlineServicesTests : IDisposable
    {
        /// <summary>
        /// A folder per test instance, so runs never share a data store.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-onlineservices-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void ScopeAddedOnlineIsStoredForTheCustomer()
        {
            var stored = DesktopStart.CreateDomain<OnlineServicesRun>().StoredScopesAfterUpdate(_dataFolder, new[]
            {
                OnlineInvitationService.OnlineServicesScopeCommon, OnlineInvitationService.OnlineServicesScopeLanvaRioV3,
                OnlineInvitationService.OnlineServicesScopeLanvaRioV3Pro,
            });

            // The Pro scope follows the two services the customer already had.
            Assert.Equal("Common,LanvaRioV3,LanvaRioV3Pro", stored);
        }
    }
}
