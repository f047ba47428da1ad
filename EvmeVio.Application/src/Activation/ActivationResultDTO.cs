/*
 * Transfer form of an activation result, with the same four fields and an explicit parameterless
 * constructor.
 */
namespace EvmeVio.Application.Activation
{
    public class ActivationResultDTO
    {
        public int Status { get; set; }
        public string Error { get; set; }
        public string Token { get; set; }
        public string Secret { get; set; }

        public ActivationResultDTO() { }
    }
}
