using EvmeVio.Entities.Cms;

namespace EvmeVio.Entities.Mappings.NHibernate.Cms
{
    /// <summary>
    /// Maps the anatomy lists (bones, joints, muscles, ...): a German and a Latin name per entry,
    /// one table per list.
    /// </summary>
    public abstract class MCAeBasicListEntryMapping<TEntity> : MCEntityMapping<TEntity> where TEntity : MCAeBasicListEntry
    {
        protected MCAeBasicListEntryMapping()
        {
            Map(m => m.DeutscherName).Length(255);
            Map(m => m.LateinischerName).Length(255);
        }
    }

    /// <summary>
    /// Maps the ailment lists (diseases, fracture ailments, ...), one table per list.
    /// </summary>
    public abstract class MCAeBasicAilmentEntryMapping<TEntity> : MCEntityMapping<TEntity> where TEntity : MCAeBasicAilmentEntry
    {
        protected MCAeBasicAilmentEntryMapping()
        {
            Map(m => m.Name).Length(255);
            Map(m => m.ICD10).Length(50);
            Map(m => m.Synonyms).Length(4096);
            Map(m => m.Remarks).Length(4096);
            Map(m => m.DiseaseProcess).Length(4096);
            Map(m => m.HelpInformation).Length(4096);
            Map(m => m.LockedModules).Length(4096);
            Map(m => m.AbdominalCompression);
            Map(m => m.Type).Length(50);
            Map(m => m.Picture).Length(255);
        }
    }

    public class MCAeBoneMapping : MCAeBasicListEntryMapping<MCAeBone>
    {
    }

    public class MCAeFractureMapping : MCAeBasicListEntryMapping<MCAeFracture>
    {
    }

    public class MCAeJointMapping : MCAeBasicListEntryMapping<MCAeJoint>
    {
    }

    public class MCAeMuscleMapping : MCAeBasicListEntryMapping<MCAeMuscle>
    {
    }

    public class MCAeMuscleGroupMapping : MCAeBasicListEntryMapping<MCAeMuscleGroup>
    {
    }

    public class MCAeOpLocalizationMapping : MCAeBasicListEntryMapping<MCAeOpLocalization>
    {
    }

    public class MCAeOpTypeMapping : MCAeBasicListEntryMapping<MCAeOpType>
    {
    }

    public class MCAeDiabetesMapping : MCAeBasicAilmentEntryMapping<MCAeDiabetes>
    {
    }

    public class MCAeOtherDiseaseMapping : MCAeBasicAilmentEntryMapping<MCAeOtherDisease>
    {
    }

    public class MCAeFractureAilmentMapping : MCAeBasicAilmentEntryMapping<MCAeFractureAilment>
    {
        public MCAeFractureAilmentMapping()
        {
            Map(m => m.RelatedFracture).Length(40);
        }
    }

    public class MCAeHeartDiseaseMapping : MCAeBasicAilmentEntryMapping<MCAeHeartDisease>
    {
        public MCAeHeartDiseaseMapping()
        {
            Map(m => m.HealthEffects).Length(4096);
        }
    }

    public class MCAeOpDiseaseMapping : MCAeBasicAilmentEntryMapping<MCAeOpDisease>
    {
        public MCAeOpDiseaseMapping()
        {
            Map(m => m.Localization).Length(255);
            Map(m => m.AssignmentType).Length(50);
        }
    }

    public class MCAeOpLocalizationToOpTypeMapping : MCAeBasicAilmentEntryMapping<MCAeOpLocalizationToOpType>
    {
        public MCAeOpLocalizationToOpTypeMapping()
        {
            Map(m => m.RelatedOpType).Length(40);
            Map(m => m.RelatedOpLocalization).Length(40);
        }
    }

    /// <summary>
    /// Both contraindication lists are comma separated numbers, turned into arrays by the
    /// AutoMapper rules.
    /// </summary>
    public class MCAeOrthopedicDiseaseMapping : MCAeBasicAilmentEntryMapping<MCAeOrthopedicDisease>
    {
        public MCAeOrthopedicDiseaseMapping()
        {
            Map(m => m.Contraindication).Length(4096);
            Map(m => m.CourseContraindication).Length(4096);
            Map(m => m.Localization).Length(255);
        }
    }
}
