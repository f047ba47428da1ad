/*
 * DTO form of a change-logged entity, adding its InternalETag to MCDto.
 */
namespace EvmeVio.BL.Dtos
{
    public class MCChangeLoggedDto : MCDto
    {
        public string InternalETag { get; set; }

    }
}
