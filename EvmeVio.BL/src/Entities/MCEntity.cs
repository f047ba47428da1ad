/*
 * Defines the base persisted entity, which adds audit, mandator, version and DomainId fields to an
 * int-keyed GenericEntity. Also defines a comparer that treats two entities as the same when their
 * DomainIds match.
 */
using System;
using EvmeVio.ApplicationFramework;

namespace EvmeVio.BL.Entities
{
    public abstract class MCEntity: GenericEntity<int>
    {
        public virtual string ChangedBy { get; set; }
        public virtual DateTime Created { get; set; }
        public virtual string CreatedBy { get; set; }
        public virtual DateTime LastChange { get; set; }
        public virtual string MandatorId { get; set; }
        public virtual int Version { get; set; }
        public virtual string DomainId { get; set; }
    }

    public class MCEntityEqualityComparer : System.Collections.Generic.IEqualityComparer<MCEntity>
    {
        private static MCEntityEqualityComparer _instance;

        public static MCEntityEqualityComparer Instance => _instance ?? (_instance = new MCEntityEqualityComparer());

        /// <summary>
        /// Only DomainId counts, so rows with different int Ids but equal DomainIds are equal. A
        /// null entity here, or a null DomainId in GetHashCode, throws.
        /// </summary>
        public bool Equals(MCEntity x, MCEntity y)
        {
            return x.DomainId == y.DomainId;
        }

        public int GetHashCode(MCEntity obj)
        {
            return obj.DomainId.GetHashCode();
        }
    }
}
