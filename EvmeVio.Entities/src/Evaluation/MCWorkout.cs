/*
 * Holds one workout for a customer and a check. StartDate is a string while EndDate is a DateTime,
 * so comparing the two requires parsing StartDate first.
 */
using EvmeVio.BL.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCWorkout : MCEntity
    {
        public virtual string Name {get;set;}
        public virtual string CheckId {get;set;}
        public virtual string CustomerId {get;set;}
        public virtual DateTime EndDate {get;set;}
        public virtual string StartDate {get;set;}
        public virtual string ApiId { get;set;}
    }
}
