/*
 * Declares a scale contract that turns a parameter set into a result, a two-valued gender enum,
 * and a delegate that supplies a scale.
 */
#region Using Directives

using log4net;

#endregion

namespace EvmeVio.Application.Interfaces.InBody {
	public interface IInbodyScale {
		#region Methods

		InBodyResult StartMeasurement(InBodyParameterSet inBodyParameters);

		void StopMeasurement();

		#endregion
	}

	public enum InBodyGender {
		Male = 0,

		Female = 1
	}

	public delegate IInbodyScale GetInBodyInterfaceDelegate();
}
