using EvmeVio.Entities.Cms;

namespace EvmeVio.Entities.Mappings.NHibernate.Cms
{
    /// <summary>
    /// Exercise pools and their exercises; links to pools, exercises and files are domain ids
    /// stored as text.
    /// </summary>
    public class MCWorkoutPoolMapping : MCEntityMapping<MCWorkoutPool>
    {
        public MCWorkoutPoolMapping()
        {
            Map(m => m.IsImported);
            Map(m => m.IsArchive);
            Map(m => m.RelatedLogoFile).Length(40);
            Map(m => m.NameGroup).Length(40);
            Map(m => m.DescriptionGroup).Length(40);
            Map(m => m.IsDeleted);
            Map(m => m.ExternalETag).Length(40);
            Map(m => m.InternalETag).Length(40).Index("MCWorkoutPool_internalETag");
            Map(m => m.PackageCode);
        }
    }

    public class MCWorkoutElementMapping : MCChangeLoggedEntityMapping<MCWorkoutElement>
    {
        public MCWorkoutElementMapping()
        {
            Map(m => m.RelatedWorkoutPool).Length(40).Index("MCWorkoutElement_relatedWorkoutPool");
            Map(m => m.InternalNumber);
            Map(m => m.ExternalETag).Length(40);
            Map(m => m.HasDescription);
            Map(m => m.HasPanorama);
            Map(m => m.HasContraindications);
            Map(m => m.HasVideo);
            Map(m => m.IsFinished);
        }
    }

    public class MCWorkoutElementParamsMapping : MCEntityMapping<MCWorkoutElementParams>
    {
        public MCWorkoutElementParamsMapping()
        {
            Map(m => m.Bilateral);
            Map(m => m.Bothsided);
            Map(m => m.DescriptionGroup).Length(40);
            Map(m => m.IsFinished);
            Map(m => m.InternalNumber).Length(50);
            Map(m => m.Level);
            Map(m => m.NameGroup).Length(40);
            Map(m => m.Number).Length(50);
            Map(m => m.DeprecatedId).Length(50);
            Map(m => m.RelatedPrimaryIndications).Length(4096);
            Map(m => m.IgnoreSecondaryFilter);
            Map(m => m.RelatedSecondaryIndications).Length(4096);
            Map(m => m.Category).Length(255);
            Map(m => m.VideoLink).Length(1024);
            Map(m => m.DefaultTable).Length(4096);
            Map(m => m.RelatedWorkoutElement).Length(40).Index("MCWorkoutElementParams_relatedWorkoutElement");
            Map(m => m.Tags).Length(4096);
        }
    }

    public class MCWorkoutElementTagMapping : MCEntityMapping<MCWorkoutElementTag>
    {
        public MCWorkoutElementTagMapping()
        {
            Map(m => m.Text).Length(255);
        }
    }

    public class MCWorkoutElementTemplateMapping : MCEntityMapping<MCWorkoutElementTemplate>
    {
        public MCWorkoutElementTemplateMapping()
        {
            Map(m => m.Title).Length(255);
            Map(m => m.Type);
            Map(m => m.Template).Length(int.MaxValue);
            Map(m => m.InternalETag).Length(40).Index("MCWorkoutElementTemplate_internalETag");
            Map(m => m.ExternalETag).Length(40);
            Map(m => m.IsDeleted);
        }
    }

    public class MCWorkoutElementUsageMapping : MCEntityMapping<MCWorkoutElementUsage>
    {
        public MCWorkoutElementUsageMapping()
        {
            Map(m => m.TrainingsCount);
            Map(m => m.ElementUsageCount);
            Map(m => m.ElementUsagePercent);
            Map(m => m.RelatedWorkoutElement).Length(40);
            Map(m => m.RelatedWorkoutPool).Length(40).Index("MCWorkoutElementUsage_relatedWorkoutPool");
        }
    }

    public class MCWorkoutMediaMapping : MCEntityMapping<MCWorkoutMedia>
    {
        public MCWorkoutMediaMapping()
        {
            Map(m => m.RelatedFile).Length(40);
            Map(m => m.RelatedWorkoutElement).Length(40).Index("MCWorkoutMedia_relatedWorkoutElement");
            Map(m => m.MediaType);
        }
    }
}
