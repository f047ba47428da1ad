/*
 * MCDto for a group. Its strings default to empty, and CRMLocationId defaults to "default", rather
 * than null.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Evaluation
{
    public class Group : MCDto
    {
        public string Description { get; set; } = "";

        public string GroupId { get; set; } = "";

        public bool Lock { get; set; }

        /// <summary>
        /// Id of the crm location
        /// </summary>
        public string CRMLocationId { get; set; } = "default";

        public string Name { get; set; } = "";
    }
}
