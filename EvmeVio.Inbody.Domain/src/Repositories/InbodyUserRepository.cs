/*
 * Finds users whose Name or Id contains the query text anywhere, using an NHibernate criteria
 * query.
 */
using System;
using System.Collections.Generic;
using com.evmevio.applicationframework.Persistence;
using com.evmevio.applicationframework.Processing;
using EvmeVio.Inbody.Domain.Entities;
using NHibernate.Criterion;

namespace EvmeVio.Inbody.Domain.Repositories
{
    public class InbodyUserRepository : GenericCrudRepository<InbodyUserEntity, String>, IInbodyUserRepository
    {
        public InbodyUserRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        public IEnumerable<InbodyUserEntity> GetByQuery(String query)
        {
            // MatchMode.Anywhere wraps the text in wildcards, so "ab" matches "xaby". List() runs
            // the query immediately.
            return CurrentSession.QueryOver<InbodyUserEntity>().Where(Restrictions.Like("Name", query, MatchMode.Anywhere) || Restrictions.Like("Id", query, MatchMode.Anywhere)).List();
        }
    }
}
