/*
 * Extends the step-test dataset with evaluation results: a PWC power, and pulse and lactate bounds
 * for the aerobic and anaerobic limits and for the recovery and GA1 to GA3 zones. All fields are
 * public and uninitialised, so they start at 0.
 */
using EvmeVio.Modules.Endurance.Stufentest;

namespace EvmeVio.Modules.Endurance.Auswertung
{
	/// <summary>
	/// Because it inherits StufentestDataset, an instance can be passed wherever step-test data is
	/// expected, such as DiagrammCreator.CreateDiagram.
	/// </summary>
	public class AuswertungsDataSet : StufentestDataset
	{
		//PWC
		public double PWCPower;

		//Pulsgrenzen in beats per minute (BPM)
		public int AnaerobicLimitAsPulse;
		public int AerobicLimitAsPulse;
		public int GA1LowerBoundAsPulse;
		public int GA1UpperBoundAsPulse;
		public int GA2LowerBoundAsPulse;
		public int GA2UpperBoundAsPulse;
		public int GA3LowerBoundAsPulse;
		public int GA3UpperBoundAsPulse;
		public int RecomLowerBoundAsPulse;
		public int RecomUpperBoundAsPulse;

		//Pulsgrenzen in Laktatwerten
		public int AnaerobicLimitAsLaktat;
		public int AerobicLimitAsLaktat;
		public int GA1LowerBoundAsLaktat;
		public int GA1UpperBoundAsLaktat;
		public int GA2LowerBoundAsLaktat;
		public int GA2UpperBoundAsLaktat;
		public int GA3LowerBoundAsLaktat;
		public int GA3UpperBoundAsLaktat;
		public int RecomLowerBoundAsLaktat;
		public int RecomUpperBoundAsLaktat;
	}
}
