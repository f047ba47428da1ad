/*
 * Reply of setinbodydata and the error reply of all device routes; IsResult is the text "true" or
 * "false".
 */
namespace EvmeVio.Inbody.Domain.Models
{
    public class SetInbodyDataResponseModel
    {
        public string MeasureId { get; set; }
        public string IsResult { get; set; }
        public string ErrorMsg { get; set; }

        public string[] FileNames { get; set; }
    }
}
