/*
 * Plain user record; UnitOfWorkExtensions copies it and its MandatorId into a unit of work's
 * context.
 */
namespace EvmeVio.BL.Authorization
{
    public class MCUser
    {
        #region Properties

        public string Username { get; set; }
        public string Id { get; set; }
        public string MandatorId { get; set; }
        public int ContentLevel { get; set; }

        #endregion
    }
}
