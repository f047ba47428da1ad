/*
 * One pool of workout elements: import and archive flags, logo file id, name and description
 * groups, IsDeleted flag, internal and external ETags and a package code.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class WorkoutPool : MCDto
	{
		public bool IsImported { get; set; }
		public bool IsArchive { get; set; }
		public string RelatedLogoFile { get; set; }
		public string NameGroup { get; set; }
		public string DescriptionGroup { get; set; }
		public bool IsDeleted { get; set; }
		public string ExternalETag { get; set; }
		public string InternalETag { get; set; }
		public int PackageCode { get; set; }
	}
}
