/*
 * Holds one user's personal, contact and employment data as plain properties. Adress is an int
 * while the other address parts are strings. RelationShip is an int whose values are not defined
 * here.
 */
using EvmeVio.BL.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Common
{
    public class MCUser : MCEntity
    {
        public virtual int Adress {get;set;}
        public virtual string City {get;set;}
        public virtual string Email {get;set;}
        public virtual string GivenName {get;set;}
        public virtual bool IsActive {get;set;}
        public virtual string MobilePhone {get;set;}
        public virtual string Name {get;set;}
        public virtual string Other {get;set;}
        public virtual string Password {get;set;}
        public virtual string Phone {get;set;}
        public virtual string Street {get;set;}
        public virtual string Title {get;set;}
        /// <summary>
        /// Each of these two defaults reads DateTime.Now in local time when an instance is
        /// constructed. A new user therefore starts with ValidFrom and ValidTo at nearly the same
        /// instant until they are set, and ValidTo can be a few ticks later.
        /// </summary>
        public virtual DateTime ValidFrom { get; set; } = DateTime.Now;
        public virtual DateTime ValidTo { get; set; } = DateTime.Now;
        public virtual string UserState { get; set; }
        public virtual string Zip {get;set;}
        public virtual bool ShowInCalendar { get; set; }
        public virtual string CalendarColor { get; set; }
        public virtual double HoursPerWeek { get; set; }
        public virtual double Payment { get; set; }

        /// <summary>
        /// number of holiday-days per year
        /// </summary>
        public virtual double Holidays { get; set; }

        public virtual int RelationShip { get; set; }

        public virtual string CRMLocationId { get; set; }
    }
}
