/*
 * Carries one image as Base64 text together with its Id.
 */
using System;

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class ContactImageDTO
    {
        public Guid Id { get; set; }
        public string Base64Data { get; set; }
    }
}
