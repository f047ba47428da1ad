/*
 * Maps one autocomplete keyword to a row of the KeywordStore table. KeywordType groups the rows,
 * so a model can load only the keywords of its own type.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.DataObjects
{
	[DataTable("KeywordStore")]
	public class AutoCompletionKeyword : AbstractDataObject
	{
		[DataField("Keyword", true, DataFieldTypes.VarChar, 100)]
		[DataFieldIndex("keywordvalue")]
		public String Keyword;

		[DataField("KeywordType", true, DataFieldTypes.VarChar, 50)]
		[DataFieldIndex("keywordtype")]
		public String KeywordType;
	}
}
