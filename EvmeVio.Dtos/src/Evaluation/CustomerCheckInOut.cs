/*
 * MCDto recording one customer check-in or check-out event, with its time and CRM location.
 */
using EvmeVio.BL.Dtos;
using System;

namespace EvmeVio.Dtos.Evaluation
{
    public class CustomerCheckInOut : MCDto
    {
        public CheckInOutType CheckInOrOut { get; set; }

        public DateTime CheckInOutDate { get; set; }

        public string CRMLocationId { get; set; }

        public string CustomerId { get; set; }
    }
}
