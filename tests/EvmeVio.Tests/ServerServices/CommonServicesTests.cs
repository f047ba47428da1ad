using System;
using System.Linq;
using Autofac;
using EvmeVio.BL.Services.Common;
using EvmeVio.BL.Services.CoursePlanner;
using EvmeVio.Dtos.Common;
using EvmeVio.Dtos.CoursePlanner;
using EvmeVio.Tests.ServerData;
using Xunit;

namespace EvmeVio.Tests.ServerServices
{
    /// <summary>
    /// Shares the SQLiteDatabase fixture with the other tests of this collection, never in
    /// parallel.
    /// </summary>
    [Collection(SQLiteDatabase.Collection)]
    public class CommonServicesTests
    {
        private readonly SQLiteDatabase _db;
        private readonly IContainer _container;

        public CommonServicesTests(SQLiteDatabase db)
        {
            _db = db;
            _container = ServerContainer.Build(db);
        }

        [Fact]
        public void UsersTextTemplatesAndLocationsAreStoredAndFound()
        {
            // Random location and group ids keep the lookups by location and group to this test's
            // rows.
            var locationId = Guid.NewGuid().ToString();
            var group = Guid.NewGuid().ToString();
            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                var location = _container.Resolve<LocationService>().Create(unitOfWork, new Location { DisplayName = "Studio Nord", City = "Kiel" });
                var user = _container.Resolve<UserService>().Create(unitOfWork, new User { Name = "Trainer", IsActive = true, CRMLocationId = locationId });
                // The rights row takes the user's domain id, which is how the user read below gets
                // its RightSet.
                _container.Resolve<UserRightsService>().Create(unitOfWork, new UserRights { DomainId = user.DomainId, CanEditInvoices = true });
                var templates = _container.Resolve<TextTemplateService>();
                var first = templates.Create(unitOfWork, new TextTemplate { Group = group, Language = "de", Text = "Hallo", Default = true });
                var second = templates.Create(unitOfWork, new TextTemplate { Group = group, Language = "de", Text = "Guten Tag" });
                // The first template was stored as the default. Only the second is expected as
                // default afterwards, so making a template default clears the others of the same
                // group and language.
                templates.MakeTemplateDefault(unitOfWork, second.DomainId);
                transaction.Commit();

                // This read runs after the commit, in the same unit of work.
                Assert.Equal("Kiel", _container.Resolve<LocationService>().GetById(unitOfWork, location.DomainId).City);
            }

            using (var unitOfWork = _db.Factory.Create())
            {
                var user = _container.Resolve<UserService>().GetByLocation(unitOfWork, locationId).Single();
                Assert.True(_container.Resolve<UserService>().GetById(unitOfWork, user.DomainId).RightSet.CanEditInvoices);
                Assert.Equal(new[] { "Guten Tag" },
                    _container.Resolve<TextTemplateService>().GetByGroupAndLanguage(unitOfWork, group, "de").Where(t => t.Default).Select(t => t.Text));
            }
        }

        [Fact]
        public void CourseMetaDataIsChangeLogged()
        {
            var locationId = Guid.NewGuid().ToString();
            var service = _container.Resolve<CourseMetaDataService>();
            using (var unitOfWork = _db.Factory.Create())
            {
                var transaction = unitOfWork.WithTransaction();
                var course = service.Create(unitOfWork, new CourseMetaData { Name = "Rücken fit", RelatedLocation = locationId });
                transaction.Commit();

                Assert.Equal(course.DomainId, service.GetByLocation(unitOfWork, locationId).Single().DomainId);
                // A course just created counts as changed.
                Assert.Contains(service.GetChanged(unitOfWork), changed => changed.DomainId == course.DomainId);
            }
        }
    }
}
