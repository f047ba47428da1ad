/*
 * Serves users mapped from the user entity service and attaches each user's rights set from
 * UserRightsService through the ProcessResultItem override. It also resolves the logged-in user
 * from the unit of work's session and lists active users, optionally filtered by location.
 */
using System.Linq;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.BL.Dtos;
using EvmeVio.BL.Extensions;
using EvmeVio.Entities.Common;
using EvmeVio.Entities.Services.Common;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.Dtos.Common;

namespace EvmeVio.BL.Services.Common
{
	public class UserService : ApiService<User, MCUser, MCUserEntityService>
	{
		private readonly UserRightsService _userRightsService;
		
		public UserService(MCUserEntityService entityService, IDtoEntityMapper mapper, UserRightsService userRightsService)
			: base(entityService, mapper)
		{
			_userRightsService = userRightsService;
		}

		/// <summary>
		/// Fills RightSet on a mapped user with the rights looked up by its DomainId.
		/// </summary>
		protected override User ProcessResultItem(IUnitOfWork unitOfWork, User result)
		{
			result.RightSet = _userRightsService.GetByUser(unitOfWork, result.DomainId);
			return result;
		}

		public User GetCurrentUser(IUnitOfWork session)
		{
			var currentUser = session.CurrentUser();
			// A missing session user means no login, so this throws instead of returning null.
			if (currentUser == null)
			{
				throw new System.Exception("please log in");
			}
			var result = GetById(session, currentUser.Id);
			// ContentLevel comes from the session user rather than the stored record, overriding
			// what GetById returned.
			result.ContentLevel = currentUser.ContentLevel;
			return result;
		}

	    public System.Collections.Generic.IEnumerable<User> GetByLocation(IUnitOfWork unitOfWork, string location)
	    {
	        var users = EntityService.GetAllActive(unitOfWork);
	        // A blank location returns every active user.
	        if (!string.IsNullOrWhiteSpace(location))
	        {
	            users = users.Where(user => user.CRMLocationId == location);
	        }

	        return users.Select(user => Mapper.Map<User>(user)).ToList();
	    }
	}
}
