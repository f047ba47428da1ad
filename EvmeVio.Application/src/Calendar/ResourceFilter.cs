/*
 * Persists named resource filters and their filter-to-resource relations through the application's
 * datalayer. LoadResourceFilter returns the stored filters sorted by name behind a synthetic All
 * entry, and fills Resources only for filters that match a location. SetDefaultFilter moves the
 * IsDefault flag. UpdateDb inserts or updates a filter and then each of its relations in the same
 * session. The All entry is rebuilt on each access and recognised by FilterId through Equals, and
 * UpdateDb never writes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Calendar.Configuration;

namespace EvmeVio.Application.Calendar
{
    [DataTable("ResourceFilter")]
    public class ResourceFilter : AbstractDataObject
    {
        /// <summary>
        /// Set to a new GUID in the constructor; Equals compares filters by this value alone.
        /// </summary>
        [DataField("FilterId", false, DataFieldTypes.VarChar, 36)]
        public string FilterId;

        [DataField("Name", false, DataFieldTypes.Text)]
        public string Name = "";

        [DataField("IsDefault", false, DataFieldTypes.Boolean)]
        public bool IsDefault;

        /// <summary>
        /// Null or empty marks a filter without a location; LoadResourceFilter matches such filters
        /// when given an empty locationId.
        /// </summary>
        [DataField("CRMLocationId", false, DataFieldTypes.VarChar, 36)]
        public string CRMLocationId;

        public ResourceFilter()
        {
            FilterId = Guid.NewGuid().ToString();
            Resources = new List<ResourceFilterResourceRelation>();
        }

        public string DisplayName { get { return Name; } }

        #region Foreign Keys

        public List<ResourceFilterResourceRelation> Resources { get; internal set; }

        #endregion Foreign Keys
        
        public static List<ResourceFilter> LoadResourceFilter(string locationId = null)
        {
            // Without a running application instance there is no datalayer, so an empty list is
            // returned.
            if (EvmeVioApplication.Instance == null) return new List<ResourceFilter>();

            var datalayer = EvmeVioApplication.Instance.Datalayer;
            using (var session = new DatabaseSession())
            {
                var list = datalayer.SelectDataObjects(session.SessionId, typeof (ResourceFilter))
                    .Cast<ResourceFilter>().OrderBy(r => r.Name).ToList();
                // All is inserted after sorting, so it stays first whatever the names are.
                list.Insert(0, All);
                foreach (var filter in list)
                {
                    // Operator precedence groups this as not((locationId is empty and the filter
                    // has no location) or locationId equals the filter's location). A null
                    // locationId loads resources for every filter, an empty one for filters
                    // without a location, and L1 only for filters whose CRMLocationId is L1.
                    // Skipped filters stay in the list with empty Resources.
                    if (locationId != null && !(locationId == string.Empty && string.IsNullOrEmpty(filter.CRMLocationId) || locationId == filter.CRMLocationId))
                        continue;
                    
                    var where = string.Format("FilterId = '{0}'", filter.FilterId?.Replace("'", "''"));
                    var resources = datalayer.SelectDataObjects(session.SessionId, typeof(ResourceFilterResourceRelation), where, false).Cast<ResourceFilterResourceRelation>();
                    filter.Resources.AddRange(resources);
                }

                return list;
            }            
        }

        /// <summary>
        /// Returns a new instance on each read, so compare it with Equals rather than by reference.
        /// </summary>
        public static ResourceFilter All => new ResourceFilter {FilterId = "All", Name = "Alle"};

        /// <summary>
        /// Clears the flag on the first row stored with IsDefault = 1, then sets it on the given
        /// filter, both in one session; null only clears. Passing All also only clears, because
        /// UpdateDb returns early for it. Saving the new default saves its relations too.
        /// </summary>
        public static void SetDefaultFilter(ResourceFilter defaultFilter)
        {
            using (var session = new DatabaseSession())
            {
                var filter = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session.SessionId, typeof(ResourceFilter), "IsDefault = 1", false).Cast<ResourceFilter>().FirstOrDefault();
                if (filter != null && !filter.Equals(All))
                {
                    filter.IsDefault = false;
                    filter.UpdateDb(session.SessionId);
                }
                if (defaultFilter == null)
                    return;
                defaultFilter.IsDefault = true;
                defaultFilter.UpdateDb(session.SessionId);
            }      
        }        
        
        public void UpdateDb()
        {
            using (var session = new DatabaseSession())
            {
                UpdateDb(session.SessionId);
            }
        }

        public void UpdateDb(int sessionKey)
        {
            // The synthetic All filter never reaches the database.
            if (Equals(All))
                return;
            
            // A positive DBId selects an update of the existing row; otherwise the filter is
            // inserted.
            if (DBId > 0)
            {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionKey, true, this);
            }
            else
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionKey, this);
            }
            foreach (var resource in Resources)
            {
                resource.UpdateDb(sessionKey);
            }
        }

        public void Delete()
        {
            using (var session = new DatabaseSession())
            {
                Delete(session.SessionId);
            }
        }

        public void Delete(int sessionId)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObject(sessionId, this);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The exact type check makes a subclass instance unequal even when it has the same
            // FilterId.
            if (obj.GetType() != typeof(ResourceFilter))
                return false;
            return Equals((ResourceFilter)obj);
        }

        public bool Equals(ResourceFilter obj)
        {
            return obj.FilterId == FilterId;
        }

        /// <summary>
        /// The hash rests on FilterId alone, as equality does.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = FilterId != null ? FilterId.GetHashCode() : 0;
                return result;
            }
        }
    }

    [DataTable("ResourceFilterResourceRelation")]
    public class ResourceFilterResourceRelation : AbstractDataObject
    {
        [DataField("FilterId", false, DataFieldTypes.VarChar, 36)]
        public string FilterId;

        [DataField("ResourceId", false, DataFieldTypes.VarChar, 36)]
        public string ResourceId;

        /// <summary>
        /// Looks up the configured user resource with this ResourceId. It is null when no resource
        /// matches or when no application instance exists.
        /// </summary>
        public Resource Resource => EvmeVioApplication.Instance?.CalendarManager.ResourceConfiguration.UserResources.FirstOrDefault(r => r.Id == ResourceId);

        internal void UpdateDb(int sessionKey)
        {
            if (DBId > 0)
            {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionKey, true, this);
            }
            else
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionKey, this);
            }
        }

        internal static void DeleteRelationsToResource(string resourceId)
        {
            using (var session = new DatabaseSession())
            {
                DeleteRelationsToResource(resourceId, session.SessionId);
            }
        }

        /// <summary>
        /// Deletes every relation row whose ResourceId matches, with single quotes in the id
        /// doubled for the SQL literal.
        /// </summary>
        internal static void DeleteRelationsToResource(string resourceId, int sessionKey)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(sessionKey, typeof(ResourceFilterResourceRelation),
                                                                      "ResourceId='" + resourceId?.Replace("'", "''") + "'");
        }
    }
}
