/*
 * Link record between a localization id and an ailment id kept in RelatedOpAilment.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
    public class AeOpLocalizationToOpDisease : MCDto
	{
		public string RelatedOpLocalization { get; set; }
		public string RelatedOpAilment { get; set; }
	}
}
