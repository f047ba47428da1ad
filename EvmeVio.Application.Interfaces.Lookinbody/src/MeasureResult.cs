/*
 * Measurement data and optional PDF bytes; either may be null.
 */
namespace EvmeVio.Application.Interfaces.Lookinbody
{
    public class MeasureResult
    {
        public InbodyData MeasureData { get; set; }
        public byte[] Pdf { get; set; }
    }
}
