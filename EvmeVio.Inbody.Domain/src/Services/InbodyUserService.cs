/*
 * Handles user creation and lookup. DTOs are mapped to entities and back with IDtoEntityMapper,
 * and storage goes through InbodyUserEntityService. A lookup first gathers the matching entities,
 * then turns them into one of three replies: no users, too many users, or the mapped list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.evmevio.applicationframework.Domain;
using com.evmevio.applicationframework.Mapping;
using com.evmevio.applicationframework.Processing;
using EvmeVio.Inbody.Domain.Entities;
using EvmeVio.Inbody.Domain.Models;

namespace EvmeVio.Inbody.Domain.Services
{
    public class InbodyUserService : Service
    {
        private readonly IDtoEntityMapper _mapper;
        private readonly InbodyUserEntityService _userEntityService;

        public InbodyUserService(InbodyUserEntityService userEntityService, IDtoEntityMapper mapper)
        {
            _userEntityService = userEntityService;
            _mapper = mapper;
        }

        /// <summary>
        /// Maps back the entity returned by Save rather than the input entity.
        /// </summary>
        public InbodyUser CreateInbodyUser(IUnitOfWork unitOfWork, InbodyUser user)
        {
            var userEntity = _mapper.Map<InbodyUserEntity>(user);
            var savedUser = _userEntityService.Save(unitOfWork, userEntity);
            return _mapper.Map<InbodyUser>(savedUser);
        }

        /// <summary>
        /// The empty check runs before the size check. For example, 0 users gives NO_USER_FOUND
        /// with IsResult false; 11 users gives ERR_DATA_NUM_OVER with IsResult true and an empty
        /// list; 10 users are all returned.
        /// </summary>
        public GetUserInfoResponseModel GetUserInfo(IUnitOfWork unitOfWork, GetUserInfoRequestModel request)
        {
            var users = GetUsersByRequestModel(unitOfWork, request);

            GetUserInfoResponseModel result;
            if (CheckForEmptyUserListAndCreateEmptyResult(users, out result))
            {
                return result;
            }

            if (CheckForLargeResultAndCreateLargeResult(users, out result))
            {
                return result;
            }

            return CreateResult(users);
        }

        private GetUserInfoResponseModel CreateResult(List<InbodyUserEntity> users)
        {
            return new GetUserInfoResponseModel
            {
                ErrorMsg = "",
                IsResult = true,
                Users = users.Select((user => _mapper.Map<InbodyUser>(user))).ToList()
            };
        }

        /// <summary>
        /// More than 10 matches is reported as an error code, but still with IsResult true and no
        /// users.
        /// </summary>
        private static bool CheckForLargeResultAndCreateLargeResult(List<InbodyUserEntity> users, out GetUserInfoResponseModel responseModel)
        {
            if (users.Count > 10)
            {
                responseModel = new GetUserInfoResponseModel
                {
                    ErrorMsg = "ERR_DATA_NUM_OVER",
                    IsResult = true,
                    Users = new List<InbodyUser>()
                };
                return true;
            }
            responseModel = null;
            return false;
        }

        private static bool CheckForEmptyUserListAndCreateEmptyResult(List<InbodyUserEntity> users, out GetUserInfoResponseModel responseModel)
        {
            if (users.Count == 0)
            {
                responseModel = new GetUserInfoResponseModel
                {
                    ErrorMsg = "NO_USER_FOUND",
                    IsResult = false,
                    Users = new List<InbodyUser>()
                };

                return true;
            }
            responseModel = null;
            return false;
        }

        /// <summary>
        /// Any Id other than "*" runs a substring search on Name or Id. "*" instead returns every
        /// user whose CheckTimestamp is later than one hour before now, in local time.
        /// </summary>
        private List<InbodyUserEntity> GetUsersByRequestModel(IUnitOfWork unitOfWork, GetUserInfoRequestModel request)
        {
            if (request.Id != "*")
            {
                return _userEntityService.Search(unitOfWork, request.Id).ToList();
            }

            return _userEntityService.GetAll(unitOfWork).Where((user => user.CheckTimestamp > DateTime.Now.AddHours(-1))).ToList();
        }
    }
}
