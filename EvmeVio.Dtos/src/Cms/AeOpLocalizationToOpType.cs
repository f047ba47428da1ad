/*
 * Link record between one op type id and one localization id.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class AeOpLocalizationToOpType : MCDto
	{
		public string RelatedOpType { get; set; }
		public string RelatedOpLocalization { get; set; }
	}
}
