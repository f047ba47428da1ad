/*
 * MCDto describing a staff user. It holds identity, contact and address fields, validity dates,
 * calendar display settings, workload, pay and holiday figures, an assigned CRM location and a
 * nested UserRights set.
 */
using EvmeVio.BL.Dtos;
using System;

namespace EvmeVio.Dtos.Common
{
    public class User : MCDto
    {
        /// <summary>
        /// ValidFrom and ValidTo each read the local clock when the object is created. A new
        /// instance therefore starts with a validity window of about zero length until both are
        /// set.
        /// </summary>
        public DateTime ValidFrom { get; set; } = DateTime.Now;

        public DateTime ValidTo { get; set; } = DateTime.Now;

        public int Adress { get; set; }

        public string City { get; set; }

        public string Email { get; set; }

        public string GivenName { get; set; }

        public bool IsActive { get; set; }

        public string MobilePhone { get; set; }

        public string Name { get; set; }

        public string Other { get; set; }

        public string Password { get; set; }

        public string Phone { get; set; }

        public string Street { get; set; }

        public string Title { get; set; }

        public string UserState { get; set; }

        public string Zip { get; set; }

        public bool ShowInCalendar { get; set; }
        
        public string CalendarColor { get; set; }
        
        public double HoursPerWeek { get; set; }
        
        public double Payment { get; set; }
        
        public double Holidays { get; set; }

        public int RelationShip { get; set; }

        /// <summary>
        /// Relation ID to the crm location this user is assigned to
        /// </summary>
        public string CRMLocationId { get; set; }

        /// <summary>
        /// Left null unless assigned, so code that reads rights through a User must handle a
        /// missing set.
        /// </summary>
        public UserRights RightSet { get; set; }

        public int ContentLevel { get; set; }
    }
}
