using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.Entities;
using NHibernate.Linq;

namespace EvmeVio.BL.Repositories.NHibernate
{
    /// <summary>
    ///     Repository Implementation for the ConcurrencyToken entity.
    /// </summary>
    public class MCConcurrencyTokenRepository : MCRepository<MCConcurrencyToken>, IMCConcurrencyTokenRepository
    {
        // Konstruktor wird für die Dependency Injection benötigt
        public MCConcurrencyTokenRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        ///     For the get by type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>The concurrency tokens.</returns>
        public IEnumerable<MCConcurrencyToken> GetByType(string type)
        {
            // Queries the session directly rather than through GetAll, so the mandator filter is
            // not added; the query is deferred and runs only when enumerated.
            return CurrentSession.Query<MCConcurrencyToken>().Where(entity => entity.TokenType == type);
        }

        /// <summary>
        /// For the get by type and date.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="since">The date filter</param>
        /// <returns>The concurrency tokens.</returns>
        public IEnumerable<MCConcurrencyToken> GetByTypeAndDate(string type, DateTime since)
        {
            // The lower bound is inclusive, so a token created exactly at since is returned; no
            // mandator filter is added and execution is deferred.
            return CurrentSession.Query<MCConcurrencyToken>().Where(entity => entity.TokenType == type && entity.Created >= since);
        }
    }
}
