/*
 * Reports whether processing succeeded for each sync event, with error text when it did not.
 */
#region

#endregion


namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public class ResultDTO
    {
        public string EventId { get; set; }
        public bool Success { get; set; }
        public string Error { get; set; }
    }
}
