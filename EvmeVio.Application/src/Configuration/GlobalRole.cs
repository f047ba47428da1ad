/*
 * Two roles: Master is 0 and the default, Slave is 1.
 */
namespace EvmeVio.Application.Configuration
{
    public enum GlobalRole
    {
        Master,
        Slave
    }
}
