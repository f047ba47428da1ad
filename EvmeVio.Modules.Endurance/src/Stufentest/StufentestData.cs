namespace EvmeVio.Modules.Endurance.Stufentest
{
	/// <summary> Stufentest dataservice delegate </summary>
	public delegate StufentestDataset GetStufentestDataset(string customerId);

    /// <summary> Stufentest Anamnese Service Delegate </summary>
    public delegate int GetAerolutionAnamnesisPointsDelegate();
	/// <summary>
	/// Identifies which device or entry path a point came from; Manual covers hand-entered values.
	/// </summary>
	public enum DataSource { Manual, PWCi, aerolution, aerolutionPro, aerolutionRest }
}
