/*
 * Storage contract for InbodyUserEntity records keyed by string, adding a query lookup to the
 * inherited CRUD operations.
 */
using System.Collections.Generic;
using com.evmevio.applicationframework.Persistence;
using EvmeVio.Inbody.Domain.Entities;

namespace EvmeVio.Inbody.Domain.Repositories
{
    public interface IInbodyUserRepository : ICrudRepository<InbodyUserEntity, string>
    {
        /// <summary>
        /// Each implementation decides how the query string matches entities.
        /// </summary>
        IEnumerable<InbodyUserEntity> GetByQuery(string query);
    }
}
