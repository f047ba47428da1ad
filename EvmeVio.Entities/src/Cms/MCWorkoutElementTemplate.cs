/*
 * Stores one template text together with a title and an int Type. InternalETag and ExternalETag
 * are kept as separate strings, and IsDeleted is a stored flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCWorkoutElementTemplate : MCEntity
    {
        public virtual string Title { get; set; }

        public virtual int Type { get; set; }

        public virtual string Template { get; set; }

        public virtual string InternalETag { get; set; }

        public virtual string ExternalETag { get; set; }

        public virtual bool IsDeleted { get; set; }
    }
}
