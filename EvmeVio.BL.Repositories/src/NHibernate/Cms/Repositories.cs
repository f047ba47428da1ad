/*
 * Supplies NHibernate lookups for workout elements and their parameters, tags, templates, usages,
 * media and pools. Most classes query CurrentSession directly and return either the first match or
 * a filtered sequence. The element repository derives from the change-logged base and does most of
 * its filtering through GetNonDeleted.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.Entities.Cms;
using NHibernate.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.Cms
{
	public class MCWorkoutElementParamsRepository : MCRepository<MCWorkoutElementParams>, IMCWorkoutElementParamsRepository
	{
		public MCWorkoutElementParamsRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		/// <summary>
		/// Returns the first params row for the element, or null. No ordering is applied, so if
		/// several rows match, the database decides which one is returned.
		/// </summary>
		public MCWorkoutElementParams GetByWorkoutElement(string workoutElementId)
		{
			return
				CurrentSession.Query<MCWorkoutElementParams>().FirstOrDefault(p => p.RelatedWorkoutElement == workoutElementId);
		}

		public MCWorkoutElementParams GetByNameGroupId(string groupId)
		{
			return
				CurrentSession.Query<MCWorkoutElementParams>().FirstOrDefault(p => p.NameGroup == groupId);
		}

		/// <summary>
		/// number is converted to its decimal string before being compared with InternalNumber, so
		/// 7 matches "7" but not "07".
		/// </summary>
		public MCWorkoutElementParams GetByInternalNumber(int number)
		{
			return
				CurrentSession.Query<MCWorkoutElementParams>().FirstOrDefault(p => p.InternalNumber == number.ToString());
		}

		/// <summary>
		/// Substring match on Tags, so the tag run also matches a Tags value containing running.
		/// The tag is inserted into the pattern as given, so % or _ inside it act as wildcards.
		/// </summary>
		public IEnumerable<MCWorkoutElementParams> GetByTag(string tag)
		{
			return CurrentSession.Query<MCWorkoutElementParams>().Where(entity => SqlMethods.Like(entity.Tags, "%"+tag+"%"));
		}
	}

	public class MCWorkoutElementRepository : MCChangeLoggedEntityRepository<MCWorkoutElement>, IMCWorkoutElementRepository
	{
		public MCWorkoutElementRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

        /// <summary>
        /// Returns finished, non-deleted elements from all pools.
        /// </summary>
        public IEnumerable<MCWorkoutElement> GetFinished()
        {
            return GetNonDeleted().Where(entity => entity.IsFinished);
        }

		public IEnumerable<MCWorkoutElement> GetByPoolId(string poolDomainId)
		{
		    return GetNonDeleted().Where(entity => entity.RelatedWorkoutPool == poolDomainId);
		}

		public IEnumerable<MCWorkoutElement> GetFinishedByPoolId(string poolDomainId)
		{
			return GetNonDeleted().Where(entity => entity.IsFinished && entity.RelatedWorkoutPool == poolDomainId);
		}

		/// <summary>
		/// Unlike GetByPoolId, this starts from GetAll rather than GetNonDeleted, so that filter
		/// does not apply here.
		/// </summary>
		public IEnumerable<MCWorkoutElement> GetAllByPoolId(string poolDomainId)
		{
			return GetAll().Where(entity => entity.RelatedWorkoutPool == poolDomainId);
		}
		
	}

	public class MCWorkoutElementTagRepository : MCRepository<MCWorkoutElementTag>, IMCWorkoutelementTagRepository
	{
		public MCWorkoutElementTagRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}
	}

	public class MCWorkoutElementTemplateRepository : MCRepository<MCWorkoutElementTemplate>, IMCWorkoutElementTemplateRepository
	{
		public MCWorkoutElementTemplateRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}
	}

	public class MCWorkoutElementUsageRepository : MCRepository<MCWorkoutElementUsage>, IMCWorkoutElementUsageRepository
	{
		public MCWorkoutElementUsageRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		/// <summary>
		/// Returns the first usage row for the element, or null if there is none; no ordering is
		/// applied.
		/// </summary>
		public MCWorkoutElementUsage GetByRelatedWorkoutElement(string workoutElementId)
		{
			return CurrentSession.Query<MCWorkoutElementUsage>().FirstOrDefault(entity => entity.RelatedWorkoutElement == workoutElementId);
		}

		public IEnumerable<MCWorkoutElementUsage> GetByRelatedWorkoutPool(string workoutPoolId)
		{
			// An unknown pool id yields an empty sequence rather than null.
			return CurrentSession.Query<MCWorkoutElementUsage>().Where(entity => entity.RelatedWorkoutPool == workoutPoolId);
		}

	}

	public class MCWorkoutMediaRepository : MCRepository<MCWorkoutMedia>, IMCWorkoutMediaRepository
	{
		public MCWorkoutMediaRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		/// <summary>
		/// Returns all media attached to one element; an unknown id gives an empty sequence.
		/// </summary>
		public IEnumerable<MCWorkoutMedia> GetByWorkoutElementId(string workoutElementId)
		{
			return CurrentSession.Query<MCWorkoutMedia>().Where(entity => entity.RelatedWorkoutElement == workoutElementId);
		}
	}

	public class MCWorkoutPoolRepository : MCRepository<MCWorkoutPool>, IMCWorkoutPoolRepository
	{
		public MCWorkoutPoolRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}
	}
}
