/*
 * Looks up the UserRights DTO stored under a user's id, and resolves the rights for the user
 * attached to the unit of work. A user without a stored record gets a freshly constructed
 * UserRights instead of null, while having no current user at all is an error.
 */
using System;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.BL.Extensions;
using EvmeVio.Dtos.Common;
using EvmeVio.Entities.Common;
using EvmeVio.Entities.Services.Common;

namespace EvmeVio.BL.Services.Common
{
    public class UserRightsService : ApiService<UserRights, MCUserRights, MCUserRightsEntityService>
    {
        public UserRightsService(MCUserRightsEntityService entityService, IDtoEntityMapper mapper) : base(entityService, mapper)
        {

        }

        public UserRights GetByUser(IUnitOfWork unitOfWork, string userId)
        {
            var entity = this.EntityService.GetByDomainId(unitOfWork, userId);
            if (entity != null)
            {
                return this.Mapper.Map<UserRights>(entity);
            }
            return null;
        }

        public UserRights GetCurrentUserRights(IUnitOfWork unitOfWork)
        {
            var user = unitOfWork.CurrentUser();
            if (user == null)
            {
                throw new Exception("please log in");
            }
            // Because of this fallback, a caller that gets past the login check never receives
            // null.
            return this.GetByUser(unitOfWork, user.Id) ?? new UserRights();
        }
    }
}
