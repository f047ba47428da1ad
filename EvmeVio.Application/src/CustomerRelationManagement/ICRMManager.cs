/*
 * Contract for the disposable CRM service. It covers customer categories, locations, check-in,
 * customer identification devices and diary entries.
 */
using System;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public interface ICRMManager : IDisposable
    {
        CustomerAdministrationSystem CustomerAdministrationSystem { get; }
        CRMLocation CurrentLocation { get; set; }
        CRMLocation LogInLocation { get; set; }
        CheckInManager CheckIn { get; }
        CustomerCategory[] GetAvailableCustomerCategories();
        CustomerCategory GetCustomerCategory(string id);
        /// <summary>
        /// Location lookups come in pairs: one overload takes an explicit session key and the other
        /// does not.
        /// </summary>
        CRMLocation[] GetAvailableCustomerLocations(int session);
        CRMLocation[] GetAvailableCustomerLocations();
        CRMLocation GetLocation(int session, string id);
        CRMLocation GetLocation(string id);
        void UpdateCategories(CustomerCategory[] categories);
        void RegisterCustomerIdentificationDevice(ICustomerIdentificationDevice device);
        void UnregisterCustomerIdentificationDevice(ICustomerIdentificationDevice device);
        ICustomerIdentificationDevice[] GetAvailableCustomerIdentificationDevices();
        /// <summary>
        /// Identification starts with a handler that receives the results through
        /// CustomerIdentificated, and ends with a call that takes no parameters.
        /// </summary>
        void StartCustomerIdentification(ICustomerIdentificationHandler handler);
        void EndCustomerIdentification();
        MCDiaryEntry GetDiaryEntry(Guid id);
        void DeleteDiaryEntry(MCDiaryEntry entity);
        void AddDiaryEntry(MCDiaryEntry entity);
    }
}
