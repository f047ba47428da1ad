using EvmeVio.Entities.Cms;

namespace EvmeVio.Entities.Mappings.NHibernate.Cms
{
    /// <summary>
    /// Relation tables between the anatomy and ailment lists; each side is a domain id, stored as
    /// text like the other links, without a foreign key.
    /// </summary>
    public class MCAeFractureToFractureAilmentMapping : MCEntityMapping<MCAeFractureToFractureAilment>
    {
        public MCAeFractureToFractureAilmentMapping()
        {
            Map(m => m.RelatedFracture).Length(40);
            Map(m => m.RelatedFractureAilment).Length(40);
        }
    }

    public class MCAeJointToBoneMapping : MCEntityMapping<MCAeJointToBone>
    {
        public MCAeJointToBoneMapping()
        {
            Map(m => m.RelatedJoint).Length(40);
            Map(m => m.RelatedBone).Length(40);
        }
    }

    public class MCAeJointToModuleMapping : MCEntityMapping<MCAeJointToModule>
    {
        public MCAeJointToModuleMapping()
        {
            Map(m => m.RelatedJoint).Length(40);
            Map(m => m.RelatedModule).Length(40);
        }
    }

    public class MCAeMuscleGroupToModuleMapping : MCEntityMapping<MCAeMuscleGroupToModule>
    {
        public MCAeMuscleGroupToModuleMapping()
        {
            Map(m => m.RelatedMuscle).Length(40);
            Map(m => m.RelatedModule).Length(40);
        }
    }

    public class MCAeMuscleToBoneMapping : MCEntityMapping<MCAeMuscleToBone>
    {
        public MCAeMuscleToBoneMapping()
        {
            Map(m => m.RelatedMuscle).Length(40);
            Map(m => m.RelatedBone).Length(40);
        }
    }

    /// <summary>
    /// RelatedJoints holds several joint numbers, comma separated.
    /// </summary>
    public class MCAeMuscleToJointMapping : MCEntityMapping<MCAeMuscleToJoint>
    {
        public MCAeMuscleToJointMapping()
        {
            Map(m => m.RelatedMuscle).Length(40);
            Map(m => m.RelatedJoints).Length(4096);
        }
    }

    public class MCAeMuscleToMuscleGroupMapping : MCEntityMapping<MCAeMuscleToMuscleGroup>
    {
        public MCAeMuscleToMuscleGroupMapping()
        {
            Map(m => m.RelatedMuscle).Length(40);
            Map(m => m.RelatedMuscleGroup).Length(40);
        }
    }

    public class MCAeOpLocalizationToOpDiseaseMapping : MCEntityMapping<MCAeOpLocalizationToOpDisease>
    {
        public MCAeOpLocalizationToOpDiseaseMapping()
        {
            Map(m => m.RelatedOpLocalization).Length(40);
            Map(m => m.RelatedOpAilment).Length(40);
        }
    }

    public class MCContraindicationMapping : MCEntityMapping<MCContraindication>
    {
        public MCContraindicationMapping()
        {
            Map(m => m.RelatedJoint);
            Map(m => m.ContraindicationType);
            Map(m => m.RelatedWorkoutElement).Length(40).Index("MCContraindication_relatedWorkoutElement");
        }
    }
}
