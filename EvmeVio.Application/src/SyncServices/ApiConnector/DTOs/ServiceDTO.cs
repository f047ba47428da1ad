/*
 * Describes a bookable service with title, price and online-booking flag; Duration is a string and
 * is not parsed here.
 */
using System;

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class ServiceDTO
    {
        public Guid Id { get; set; }
        public string Title { get; set; }
        public bool OnlineBookingEnabled { get; set; }
        public double Price { get; set; }
        public string Duration
        {
            get;
            set;
        }
    }
}
