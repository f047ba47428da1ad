namespace EvmeVio.Modules.Endurance.Auswertung
{
	/// <summary> Dataservice delegate </summary>
	public delegate DiagrammDataResult GetDiagrammImage(EvmeVio.Modules.Endurance.Stufentest.StufentestDataset dataset, int width, int height, int skalar);
}
