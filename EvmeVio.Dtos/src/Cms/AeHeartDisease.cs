namespace EvmeVio.Dtos.Cms
{
	/// <summary>
	/// Erkrankungsevaluierung Herzsymptome
	/// </summary>
	public class AeHeartDisease : AeBasicAilmentEntry
	{
		/// <summary>
		/// Free text for the health effects of the heart condition.
		/// </summary>
		public string HealthEffects { get; set; }
	}
}
