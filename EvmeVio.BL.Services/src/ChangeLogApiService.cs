/*
 * Adds concurrency-token tracking to a generic API service for change-logged DTOs and entities.
 * Every create, update and soft delete first asks ConcurrencyTokenService for a fresh token of
 * this service's token type. That token is stamped on the DTO as InternalETag, or handed to the
 * entity service for a soft delete. GetChanged later walks the tokens issued after a starting
 * token and collects every entity matched to one of them, giving clients the records changed since
 * a point they already know.
 */
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Dtos;
using EvmeVio.BL.Entities;
using System.Collections.Generic;
using System;
using System.Linq;
using EvmeVio.ApplicationFramework;

namespace EvmeVio.BL.Services
{
    public abstract class ChangeLogApiService<TDto, TEntity, TEntityService> : ApiService<TDto, TEntity, TEntityService>, IChangeLogApiService<TDto>
        where TDto : MCChangeLoggedDto
        where TEntity : MCChangeLoggedEntity
        where TEntityService : IMCChangeLoggedEntityService<TEntity>
    {
        /// <summary>
        /// concurrencyTokenType selects which tokens this service creates and reads, since every
        /// token lookup is filtered by it.
        /// </summary>
        protected ChangeLogApiService(TEntityService entityService, ConcurrencyTokenService concurrencyTokenService, IDtoEntityMapper mapper, string concurrencyTokenType) : base(entityService, mapper)
        {
            ConcurrencyTokenService = concurrencyTokenService;
            ConcurrencyTokenType = concurrencyTokenType;
        }

        protected string ConcurrencyTokenType { get; }

        protected ConcurrencyTokenService ConcurrencyTokenService { get; }

        public override TDto Create(IUnitOfWork unitOfWork, TDto dto)
        {
            // The token is issued here, and the virtual WithConcurrencyToken overload receives it,
            // so a subclass can override the write while keeping token creation.
            return WithConcurrencyToken(unitOfWork, (token) => CreateWithConcurrencyToken(unitOfWork, token, dto));
        }

        public virtual TDto CreateWithConcurrencyToken(IUnitOfWork unitOfWork, string token, TDto dto)
        {
            // Overwrites any InternalETag sent by the caller with the token issued for this write.
            dto.InternalETag = token;
            return base.Create(unitOfWork, dto);
        }

        public override TDto Update(IUnitOfWork unitOfWork, string id, TDto dto)
        {
            return WithConcurrencyToken(unitOfWork, (token) => UpdateWithConcurrencyToken(unitOfWork, token, id, dto));
        }

        public virtual TDto UpdateWithConcurrencyToken(IUnitOfWork unitOfWork, string token, string id, TDto dto)
        {
            dto.InternalETag = token;
            return base.Update(unitOfWork, id, dto);
        }

        public override IEnumerable<TDto> GetAll(IUnitOfWork unitOfWork)
            => EntityService.GetNonDeleted(unitOfWork).Select((entity) => Mapper.Map<TDto>(entity)).ToList();

        public virtual TDto SoftDelete(IUnitOfWork unitOfWork, string id)
        {
            return WithConcurrencyToken(unitOfWork, (token) => SoftDeleteWithConcurrencyToken(unitOfWork, token, id));
        }

        public virtual TDto SoftDeleteWithConcurrencyToken(IUnitOfWork unitOfWork, string token, string id)
        {
            var entity = EntityService.SoftDelete(unitOfWork, id, token);

            // A null entity yields default(TDto), which is null because TDto is a class.
            return entity == null ? default(TDto) : Mapper.Map<TDto>(entity);
        }

        public IEnumerable<TDto> GetChanged(IUnitOfWork unitOfWork)
        {
            // Tokens strictly newer than the current one are used, so changes under the current
            // token itself are excluded; with no current token every token of the type is scanned.
            var currentToken = ConcurrencyTokenService.GetCurrentToken(unitOfWork, ConcurrencyTokenType);

            return GetChangedByToken(unitOfWork, currentToken);
        }

        public IEnumerable<TDto> GetChanged(IUnitOfWork unitOfWork, DateTime since)
        {
            var lastToken = ConcurrencyTokenService.GetTokenByDate(unitOfWork, ConcurrencyTokenType, since);

            return GetChangedByToken(unitOfWork, lastToken);
        }

        protected TResult WithConcurrencyToken<TResult>(IUnitOfWork unitOfWork, Func<string, TResult> invocation)
        {
            var token = ConcurrencyTokenService.CreateConcurrencyToken(unitOfWork, ConcurrencyTokenType);

            return invocation(token);
        }

        private IEnumerable<TDto> GetChangedByToken(IUnitOfWork unitOfWork, string lastToken)
        {
            var changedEntities = new List<TEntity>();
            // A null or whitespace start token means no known position, so all tokens of the type
            // are used, oldest first. GetSince throws if the start token is unknown or of another
            // type.
            var tokensSince = string.IsNullOrWhiteSpace(lastToken) ? 
                ConcurrencyTokenService.GetAll(unitOfWork, ConcurrencyTokenType).ToList() :
                ConcurrencyTokenService.GetSince(unitOfWork, ConcurrencyTokenType, lastToken).ToList();

            foreach (var tokenSince in tokensSince)
            {
                var changedByToken = EntityService.GetByETag(unitOfWork, tokenSince);

                foreach (var entity in changedByToken)
                {
                    // An entity matched by several tokens is kept once, at its first (oldest)
                    // position; e.g. tokens A and B returning [x] and [x, y] give [x, y].
                    if (!changedEntities.Contains(entity, MCEntityEqualityComparer.Instance))
                    {
                        changedEntities.Add(entity);
                    }
                }
            }

            return changedEntities.Select((entity) => Mapper.Map<TDto>(entity)).ToList();
        }
    }
}
