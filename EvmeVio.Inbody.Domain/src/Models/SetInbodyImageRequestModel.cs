/*
 * Request body for setinbodyimage: the device serial EId, the user Id, the time and the image
 * payload as text.
 */
namespace EvmeVio.Inbody.Domain.Models
{
    public class SetInbodyImageRequestModel
    {
        public string EId { get; set; }

        public string Id { get; set; }

        public string DateTimes { get; set; }

        public string InBodyImage { get; set; }
    }
}
