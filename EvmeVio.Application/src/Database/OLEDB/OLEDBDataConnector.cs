/*
 * Declares the internal OLE DB connector and mapper types, which have no members.
 */
namespace EvmeVio.Application.Database.OLEDB
{
    internal class OLEDBDataConnector
    {
        
    }

    internal class OLEDBDataMapper
    {
       
    }
}
