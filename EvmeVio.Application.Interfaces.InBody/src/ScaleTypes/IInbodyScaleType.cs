/*
 * Per-model contract: format outgoing parameters as text, and parse the reply text.
 */
namespace EvmeVio.Application.Interfaces.InBody.ScaleTypes
{
	public interface IInbodyScaleType
	{
		#region Methods

		InBodyResult ProcessInBodyResult(string result);

		string ProcessParameters(InBodyParameterSet parameters);

		#endregion
	}
}
