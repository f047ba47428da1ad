/*
 * Abstract base that adds the DeutscherName and LateinischerName strings to each subclass, such as
 * AeMuscle and AeOpType.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
    public abstract class AeBasicListEntry : MCDto
    {
		public string DeutscherName { get; set; }

		public string LateinischerName { get; set; }

    }
}
