/*
 * Holds one billable article: number, category, name, description and unit, plus price, factor,
 * co-payment and tax rate as doubles, with no logic tying them together.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.BackOffice
{
	public class Article : MCChangeLoggedDto
	{
		public string ArticleNo { get; set; }
		public string Category { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string Unit { get; set; }
		public double Price { get; set; }
		public double Factor { get; set; }
		public double CoPayment { get; set; }
		public double TaxRate { get; set; }
		public string Collection { get; set; }
	}
}
