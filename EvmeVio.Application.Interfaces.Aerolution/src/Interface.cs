using System;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.Aerolution
{
    /// <summary>
    /// NotSet (-1) is outside the selectable levels and marks an aborted query.
    /// </summary>
    public enum AerolutionChallengeLevel
    {
		NotSet = -1,
		Easy = 0,
		Medium = 1,
		Hard = 2,
		Performance = 3
    }

	/// <summary>
	/// The ergometer types are 0 to 3, while AnderesGerät (100) and Ruhemessung (101) sit apart
	/// from them; NotSet (-1) means that no choice was made.
	/// </summary>
	public enum AerolutionDiscipline
	{
		NotSet = -1,
		Laufband = 0,
		Rad = 1,
		Rudern = 2,
		Crosstrainer = 3,
		AnderesGerät = 100,
		Ruhemessung = 101
	}

	/// <summary>
	/// The Aerolution measurement mode
	/// </summary>
	public enum AerolutionMode
	{
		Rest = 0,
		Easy = 1,
		Pro = 2
	}

	/// <summary>
	/// Female is 0 and Male is 1, so the values differ from declaration order; keep them if they
	/// are stored or passed on as numbers.
	/// </summary>
	public enum AerolutionSex
	{
		Male = 1,
		Female = 0
	}

	/// <summary>
	/// Tells how powerAtStartup and powerIncrement in AerolutionMeasurement are read: as watts or
	/// as a speed in the chosen unit.
	/// </summary>
	public enum PowerUnit
	{
		Watt = 0,
		Kmh = 1,
		Mph = 2,
		MetresPerSec = 3
	}

	/// <summary>
	/// Listen for messages from the Aerolution object
	/// </summary>
	public interface IAerolutionMeasureListener
	{
		/// <summary>
		/// The Aerolution system has started a measurement
		/// </summary>
		void AerolutionMeasurementStarted();

		/// <summary>
		/// The Aerolution system has finished a measurement (successfull or canceled by the user)
		/// </summary>
		void AerolutionMeasurementFinished(AerolutionResult result);
	}

	#region interface IAerolution
	/// <summary>
	/// The easy and rest measurement methods take size before weight in one order and weight before
	/// size in another, so callers must match each signature.
	/// </summary>
	public interface IAerolution : IEvmeVioInterface, IDisposable
	{
		/// <summary>
		/// Start a measurement in easy mode
		/// </summary>
		void AerolutionEasyMeasurement(IAerolutionMeasureListener listener, User user, Customer customer, double weight,
									  double size, AerolutionDiscipline aerolutionDiscipline,
									  AerolutionChallengeLevel aerolutionChallengeLevel);

		/// <summary>
		/// Start a Aerolution measurement
		/// </summary>
		void AerolutionMeasurement(IAerolutionMeasureListener listener, User user, Customer customer, double size, double weight,
			AerolutionDiscipline deviceType, double powerAtStartup, double powerIncrement, PowerUnit powerUnit, double duration,
			double measurementDuration);

		/// <summary>
		/// Measure the resting pulse
		/// </summary>
		void AerolutionRestMeasurement(IAerolutionMeasureListener listener, User user, Customer customer, double size, double weight);

		/// <summary>
		/// Full path to the Aerolution executable
		/// </summary>
		string AerolutionExePath { get; }

		/// <summary>
		/// Gets the Aerolution measurement duration
		/// </summary>
		double GetAerolutionMeasurementDuration();

		/// <summary>
		/// Ask the user for an challenge level for easy mode
		/// </summary>
		AerolutionChallengeLevel QueryChallengeLevel(Control parent);

		/// <summary>
		/// Ask the user for a discpline (ergometer) for easy mode
		/// </summary>
		AerolutionDiscipline QueryDiscipline(Control parent);

		/// <summary>
		/// Returns true if an user with pro modus was assigned to this work session, otherwise false.
		/// </summary>
		bool ProModeEnabled { get; }

		/// <summary>
		/// True: An Aerolution measurement is currently active, otherwise false.
		/// </summary>
		bool AerolutionIsActive { get; }

		/// <summary>
		/// Ends the measurement identified by id; the listener is then told through
		/// AerolutionMeasurementFinished.
		/// </summary>
		void FinishMeasurement(string id);

		/// <summary>
		/// Aborts the measurement identified by id, with errorText describing the reason.
		/// </summary>
		void CancelMeasurement(string id, string errorText);

		/// <summary>
		/// True: Aerolution result documents have to be created as well, false: Server generates the documents
		/// </summary>
		bool ProcessDocuments { get; }

		/// <summary>
		/// True: Resting metabolic rate has to be calculated with Aerolution, false: Server calculates resting metabolic rate
		/// </summary>
		bool ProcessMetabolicRate { get; }

		/// <summary>
		/// True: Resting pulse has to be calculated with Aerolution, false: Server calculates resting pulse
		/// </summary>
		bool ProcessRestPulse { get; }
	}
	#endregion
}
