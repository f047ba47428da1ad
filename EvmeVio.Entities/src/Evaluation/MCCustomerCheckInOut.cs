/*
 * Records one check-in or check-out event with its customer, location and time. CheckInOrOut is an
 * int whose values are not defined here.
 */
using EvmeVio.BL.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCCustomerCheckInOut : MCEntity
    {
        public virtual string CustomerId { get; set; }

        public virtual int CheckInOrOut { get; set; }

        public virtual string CRMLocationId { get; set; }

        public virtual DateTime CheckInOutDate { get; set; }
    }
}
