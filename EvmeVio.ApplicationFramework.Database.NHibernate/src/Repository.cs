/*
 * Base class for NHibernate repositories. It takes the ISession that UnitOfWork places in its
 * Context under SessionKey, and throws an exception naming the expected and actual types when
 * given any other kind of unit of work.
 */
using System;
using NHibernate;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public abstract class Repository : AbstractRepository
    {
        protected ISession CurrentSession { get; }

        protected Repository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
            if (!unitOfWork.Context.ContainsKey(UnitOfWork.SessionKey))
                throw new Exception(String.Format("UnitOfWork of of type [{0}] expected. ", typeof(UnitOfWork).FullName)
                                    + String.Format("Current type is [{0}]", unitOfWork.GetType().FullName));

            CurrentSession = (ISession)unitOfWork.Context[UnitOfWork.SessionKey];
        }
    }
}
