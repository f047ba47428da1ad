/*
 * Stores an InBody user's profile as a string-keyed entity, with every profile field kept as text
 * plus a CheckTimestamp, and maps each property to a column.
 */
using System;
using com.evmevio.applicationframework;
using com.evmevio.applicationframework.Database;

namespace EvmeVio.Inbody.Domain.Entities
{
    public class InbodyUserEntity : Entity<string>
    { 
        public virtual string Name { get; set; }

        public virtual string Gender { get; set; }

        public virtual string Birthday { get; set; }

        public virtual string Age { get; set; }

        public virtual string Height { get; set; }

        public virtual string Tel_HP { get; set; }

        public virtual string Tel_Home { get; set; }

        public virtual string Poster { get; set; }

        public virtual string Addr { get; set; }

        public virtual string Email { get; set; }

        /// <summary>
        /// Defaults to local time at construction, so a new user carries its creation time unless
        /// this is set explicitly.
        /// </summary>
        public virtual DateTime CheckTimestamp { get; set; } = DateTime.Now;
    }

    public class InbodyUserEntityMapping : DatabaseMapping<InbodyUserEntity, string>
    {
        public InbodyUserEntityMapping()
        {
            // No lengths or indexes are set here, unlike InbodyDataEntityMapping; column sizes are
            // left to the mapping base.
            Map(m => m.Name);
            Map(m => m.Gender);
            Map(m => m.Birthday);
            Map(m => m.Age);
            Map(m => m.Addr);
            Map(m => m.Height);
            Map(m => m.Tel_Home);
            Map(m => m.Tel_HP);
            Map(m => m.Poster);
            Map(m => m.Email);
            Map(m => m.CheckTimestamp);
        }
    }
}
