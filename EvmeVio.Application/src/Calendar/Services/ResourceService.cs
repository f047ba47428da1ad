using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Repositories;

namespace EvmeVio.Application.Calendar.Services
{
    /// <summary>
    /// Decides which resources may host which appointment categories.
    /// </summary>
    public static class ResourceService
    {
        /// <summary>
        ///     Resources can have specific legal categories, categories can have specific resources, or be allowed in all
        ///     resources.
        ///     This is determined (per category or per resource)
        ///     Condition 1: Category allows no resources (like Break). => All resources
        ///     Condition 2: Category is specificly allowed in some resource, Resource is also specificly allowed in that category.
        ///     => Resource
        ///     Condition 3: Category allows no resources, but specifies that this resource is allowed within it => Resource
        ///     Condition 4: Resource allows no categories, but specifies that this category is allowed within it => Resource
        /// </summary>
        /// <param name="category"></param>
        /// <param name="calendarManager"></param>
        /// <returns></returns>
        public static IEnumerable<Resource> GetAllowedResourcesForCategory(CalendarManager calendarManager, Category category)
        {
            // With resources switched off, no resource is allowed for any category.
            if (!calendarManager.Configuration.UseResources)
                return new List<Resource>();
            return calendarManager.ResourceConfiguration.UserResources.ToList().Where(r => IsResourceAllowedInCategory(r, category)).ToList();
        }

        /// <summary>
        /// The condition order matters. A null category matches only resources that list no
        /// categories. Both lists being empty means everything is allowed. Otherwise a listing on
        /// either side is enough.
        /// </summary>
        private static bool IsResourceAllowedInCategory(Resource resource, Category category)
        {
            var allowedResourcesA = resource.AllowedAppointmentCategories;
            var allowedResourcesB = category != null ? category.AllowedResources : null;

            if (category == null && resource.AllowedAppointmentCategoryIds.Count == 0)
                return true;

            if (category == null)
                return false;

            if (resource.AllowedAppointmentCategoryIds.Count == 0 && category.AllowedResourceIds.Count == 0)
                return true;

            if (resource.AllowedAppointmentCategoryIds.Count > 0 && resource.AllowedAppointmentCategoryIds.Contains(category.Id))
                return true;

            if (category.AllowedResourceIds.Count > 0 && category.AllowedResourceIds.Contains(resource.Id))
                return true;

            return false;
        }
        public static IEnumerable<Category> FilterAllowedCategoriesForResource(IEnumerable<Category> categories, Resource resource)
        {
            // A null resource leaves the categories unfiltered.
            if (resource == null)
                return categories;

            // A category marked AlwaysAvailable is offered even when the rules exclude this
            // resource.
            return categories.Where(c => IsResourceAllowedInCategory(resource, c) || c.AlwaysAvailable);
        }

        /// <summary>
        /// The default empty appointment id is passed through as is to the repository.
        /// </summary>
        public static bool IsResourceOccupied(string resourceId, DateTime start, DateTime end, string appointmentId = "", string optionalTemplateId = null)
        {
            return ResourceRepository.IsResourceOccupied(resourceId, start, end, appointmentId, optionalTemplateId);
        }

        public static IEnumerable<Appointment> GetResourcesForDay(Resource resource, DateTime day)
        {
            return GetResourcesForDay(resource.Id, day);
        }

        public static IEnumerable<Appointment> GetResourcesForDay(string resourceId, DateTime day)
        {
            return ResourceRepository.GetResourcesForDay(resourceId, day);
        }

        public static void DeleteRelationsToResource(Resource resource)
        {
            ResourceRepository.DeleteRelationsToResource(resource.Id);
        }
    }
}
