/*
 * Shape of a seed JSON file as read by JsonFileDatabaseSeeder: an on/off flag, a repository type
 * name and the records to insert.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public class SeedData
    {
        public bool Seed { get; set; }

        public string IdFieldName { get; set; }

        public string Repository { get; set; }

        public List<JObject> Data { get; set; }
    }
}
