/*
 * Issues and queries concurrency tokens, each stored as an MCConcurrencyToken record with a token
 * type, a creation time and a current flag, and identified to callers by its DomainId. Token order
 * is creation order: GetSince and GetAll return DomainIds sorted by Created, which
 * ChangeLogApiService walks to list changes. A token can be marked current; SetAsCurrentToken and
 * SetLastAsCurrentToken move that mark, clearing it on the token found flagged before.
 */
using System.Collections.Generic;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Entities;
using EvmeVio.Entities;
using System.Linq;
using EvmeVio.Entities.Services;
using EvmeVio.ApplicationFramework.Database;
using System;

namespace EvmeVio.BL.Services
{
    public class ConcurrencyTokenService : Service
    {
        private readonly MCConcurrencyTokenEntityService _entityService;

        public ConcurrencyTokenService(MCConcurrencyTokenEntityService entityService)
        {
            _entityService = entityService;
        }

        public string CreateConcurrencyToken(IUnitOfWork unitOfWork, string type)
        {
            var entity = new MCConcurrencyToken()
            {
                TokenType = type
            };
            var created = _entityService.Create(unitOfWork, entity);
            // The DomainId, not Id, is the token string callers keep and pass back to the other
            // methods.
            return created.DomainId;
        }

        public IEnumerable<string> GetSince(IUnitOfWork unitOfWork, string type, string lastKnownToken)
        {
            // Empty input behaves exactly like GetAll.
            if (string.IsNullOrWhiteSpace(lastKnownToken))
            {
                return GetAll(unitOfWork, type);
            }

            var knownTokenEntity = _entityService.GetByDomainId(unitOfWork, lastKnownToken);

            // A token of another type counts as unknown, so one type's token cannot start a read
            // of another type's sequence.
            if (knownTokenEntity == null || knownTokenEntity.TokenType != type)
            {
                throw new Exception("token not found");
            }

            // The comparison is strict, so the known token and any token created at the same
            // instant are left out.
            var tokens = _entityService.GetByType(unitOfWork, type)
                .Where((entity) => entity.Created > knownTokenEntity.Created)
                .OrderBy((entity) => entity.Created)
                .Select((entity) => entity.DomainId)
                .ToList();

            return tokens;
        }

        public IEnumerable<string> GetAll(IUnitOfWork unitOfWork, string type)
        {
            var tokens = _entityService.GetByType(unitOfWork, type)
                .OrderBy((entity) => entity.Created)
                .Select((entity) => entity.DomainId)
                .ToList();

            return tokens;
        }

        public string GetCurrentToken(IUnitOfWork unitOfWork, string type)
        {
            // Null when no token of the type is flagged; if several are flagged, the first
            // GetByType returns wins.
            var entity = _entityService.GetByType(unitOfWork, type)
                .FirstOrDefault((t) => t.CurrentToken);

            return entity?.DomainId;
        }

        internal string GetTokenByDate(IUnitOfWork unitOfWork, string type, DateTime since)
        {
            var entity = _entityService.GetByTypeAndDate(unitOfWork, type, since).FirstOrDefault();

            return entity?.DomainId;
        }

        public string SetAsCurrentToken(IUnitOfWork unitOfWork, string type, string token)
        {
            var entity = _entityService.GetByDomainId(unitOfWork, token);

            if (entity == null || entity.TokenType != type)
            {
                throw new Exception("token not found");
            }

            // An already current token is returned without any write.
            return entity.CurrentToken ? entity.DomainId : SetCurrentToken(unitOfWork, type, entity);
        }

        private string SetCurrentToken(IUnitOfWork unitOfWork, string type, MCConcurrencyToken tokenEntity)
        {
            var currentEntity = _entityService.GetByType(unitOfWork, type)
                .FirstOrDefault((t) => t.CurrentToken);

            if (currentEntity != null && currentEntity.DomainId != tokenEntity.DomainId)
            {
                // The previous flag is cleared and saved before the new token is flagged.
                currentEntity.CurrentToken = false;
                _entityService.Update(unitOfWork, currentEntity.Id, currentEntity);
            }

            tokenEntity.CurrentToken = true;

            return _entityService.Update(unitOfWork, tokenEntity.Id, tokenEntity).DomainId;
        }

        public string SetLastAsCurrentToken(IUnitOfWork unitOfWork, string type)
        {
            // Picks the most recently created token of the type; throws when the type has none.
            var entity = _entityService.GetByType(unitOfWork, type)
                .OrderByDescending((t) => t.Created)
                .Take(1)
                .FirstOrDefault();

            if (entity == null || entity.TokenType != type)
            {
                throw new Exception("token not found");
            }

            return entity.CurrentToken ? entity.DomainId : SetCurrentToken(unitOfWork, type, entity);
        }
    }
}
