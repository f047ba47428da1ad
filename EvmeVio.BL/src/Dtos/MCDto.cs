/*
 * Base for every DTO handled by IApiService; a new instance starts at version 1, with Created and
 * LastChange stamped in local time when it is constructed.
 */
using System;
using EvmeVio.ApplicationFramework;

namespace EvmeVio.BL.Dtos
{
    public class MCDto : Dto
    {
        public virtual int Id { get; set; }
        public virtual string DomainId { get; set; }

        public virtual string ChangedBy { get; set; } = "";

        public virtual DateTime Created { get; set; } = DateTime.Now;
        public virtual string CreatedBy { get; set; } = "";

        public virtual DateTime LastChange { get; set; } = DateTime.Now;
        public virtual string MandatorId { get; set; } = "0000";

        public virtual int Version { get; set; } = 1;
    }
}
