/*
 * EMPTY is 0, so a value that was never set reads as EMPTY.
 */
namespace EvmeVio.Application.DocumentManagement
{
    public enum DocumentType
    {        
        EMPTY,
        GIF,
        JPG,
        PDF,
    }
}
