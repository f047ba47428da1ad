using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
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
        public string StoredScopesAfterUpdate(string dataFolder, string[] scopes)
        {
            var application = DesktopStart.CreateApplication(dataFolder, new StartResult());
            int session = application.Datalayer.OpenSession();
            try
            {
                Guid account = Guid.NewGuid(), user = Guid.NewGuid();
                var customer = new Customer { Name = "Muster", GivenName = "Anna", Birthday = new DateTime(1980, 5, 1),
                    OnlineServices = new List<OnlineServices> { OnlineServices.Common, OnlineServices.LanvaRioV3 },
                    OnlineServiceAccountId = account, OnlineServiceUserId = user };
                customer.CreateDbEntry(session);
                OnlineInvitationService.CheckScopeUpdate(ref customer, OnlineInvitationService.GetEnumListFromScopes(scopes), account, user, session);
                return string.Join(",", Customer.GetCustomerById(session, customer.Internal.InternalId).OnlineServices);
            }
            finally
            {
                application.Datalayer.CloseSession(session);
                ((IDisposable)application).Dispose();
            }
        }

        // The kiosk flag of the account is set and then cleared at the identity service at identificationUrl.
        public void SetAndClearKioskFlag(string dataFolder, string identificationUrl, Guid account, Guid user)
        {
            var application = DesktopStart.CreateApplication(dataFolder, new StartResult());
            try
            {
                MCSyncServiceConfiguration.IdentificationAPIUrl = identificationUrl;
                var current = new CheckAccountDTO { AccountId = account, UserId = user };
                string error;
                InvitationService.Instance.SetKioskFlag(current, "4711", out error);
                InvitationService.Instance.ClearKioskFlag(current, "4711", out error);
            }
            finally
            {
                ((IDisposable)application).Dispose();
            }
        }
    }

    public class OnlineServicesTests : IDisposable
    {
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

            Assert.Equal("Common,LanvaRioV3,LanvaRioV3Pro", stored);
        }

        /// <summary>
        /// Setting and clearing the kiosk flag send the account's user id as the user id (to a
        /// stand-in of the identity service).
        /// </summary>
        [Fact]
        public void KioskFlagRequestsCarryTheUserId()
        {
            int port = Leaves.LocalPort.Free();
            var bodies = new List<string>();
            using (var server = new HttpListener())
            {
                server.Prefixes.Add($"http://127.0.0.1:{port}/");
                server.Start();
                var service = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var context = server.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                            bodies.Add(reader.ReadToEnd());
                        context.Response.Close();
                    }
                });
                Guid user = Guid.NewGuid();

                DesktopStart.CreateDomain<OnlineServicesRun>().SetAndClearKioskFlag(_dataFolder, $"http://127.0.0.1:{port}", Guid.NewGuid(), user);

                Assert.True(service.Wait(10000));
                Assert.All(bodies, body => Assert.Contains(user.ToString(), body));
            }
        }
    }
}
