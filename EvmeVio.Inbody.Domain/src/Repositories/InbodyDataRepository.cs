/*
 * Reads measurement rows through the NHibernate session inherited from the generic CRUD
 * repository. It can filter by measurement id or by user id, or pick a user's newest row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.evmevio.applicationframework.Persistence;
using com.evmevio.applicationframework.Processing;
using EvmeVio.Inbody.Domain.Entities;
using NHibernate.Linq;

namespace EvmeVio.Inbody.Domain.Repositories
{
    public class InbodyDataRepository : GenericCrudRepository<InbodyDataEntity, String>, IInbodyDataRepository
    {
        public InbodyDataRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// Returns a deferred query, so the database is read only when the caller enumerates it;
        /// GetByUser below behaves the same way.
        /// </summary>
        public IEnumerable<InbodyDataEntity> GetByMeasureId(String measureId)
        {
            return CurrentSession.Query<InbodyDataEntity>().Where(entity => entity.MeasureId == measureId);
        }

        public IEnumerable<InbodyDataEntity> GetByUser(String userId)
        {
            return CurrentSession.Query<InbodyDataEntity>().Where(entity => entity.InBodyUserId == userId);
        }

        /// <summary>
        /// Newest row by SendToServer; returns null when the user has no rows.
        /// </summary>
        public InbodyDataEntity GetByLatestByUser(String userId)
        {
            return CurrentSession.Query<InbodyDataEntity>().Where(entity => entity.InBodyUserId == userId).OrderByDescending(entity => entity.SendToServer).FirstOrDefault();

        }
    }
}
