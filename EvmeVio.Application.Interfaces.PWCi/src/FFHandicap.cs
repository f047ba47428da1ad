/*
 * Handicap levels whose numeric values equal the level, with Anwaerter stored as 16 and Undefined
 * as -1.
 */
namespace EvmeVio.Application.Interfaces.PWCi
{
	public enum FFHandicap
	{
		Undefined					= -1,
		Anwaerter					= 16,
		Handicap15					= 15,
		Handicap14					= 14,
		Handicap13					= 13,
		Handicap12					= 12,
		Handicap11					= 11,
		Handicap10					= 10,
		Handicap9					= 9,
		Handicap8					= 8,
		Handicap7					= 7,
		Handicap6					= 6,
		Handicap5					= 5,
		Handicap4					= 4,
		Handicap3					= 3,
		Handicap2					= 2,
		Handicap1					= 1,
	}
}
