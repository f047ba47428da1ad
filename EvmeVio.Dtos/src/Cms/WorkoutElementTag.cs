/*
 * A single tag text stored as a record of its own.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class WorkoutElementTag : MCDto
	{
		public string Text { get; set; }
	}
}
