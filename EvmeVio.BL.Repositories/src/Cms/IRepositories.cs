using System.Collections.Generic;
using EvmeVio.Entities.Cms;

namespace EvmeVio.BL.Repositories.Cms
{
    /// <summary>
    /// Repository of the MCAeBone entities; MCAeBoneRepository implements it.
    /// </summary>
    public interface IMCAeBoneRepository : IMCEntityRepository<MCAeBone>
    {
    }

    /// <summary>
    /// Repository of the MCAeDiabetes entities; MCAeDiabetesRepository implements it.
    /// </summary>
    public interface IMCAeDiabetesRepository : IMCEntityRepository<MCAeDiabetes>
    {
    }

    /// <summary>
    /// Repository of the MCAeFractureAilment entities; MCAeFractureAilmentRepository implements it.
    /// </summary>
    public interface IMCAeFractureAilmentRepository : IMCEntityRepository<MCAeFractureAilment>
    {
    }

    /// <summary>
    /// Repository of the MCAeFracture entities; MCAeFractureRepository implements it.
    /// </summary>
    public interface IMCAeFractureRepository : IMCEntityRepository<MCAeFracture>
    {
    }

    /// <summary>
    /// Repository of the MCAeFractureToFractureAilment entities; MCAeFractureToFractureAilmentRepository implements it.
    /// </summary>
    public interface IMCAeFractureToFractureAilmentRepository : IMCEntityRepository<MCAeFractureToFractureAilment>
    {
    }

    /// <summary>
    /// Repository of the MCAeHeartDisease entities; MCAeHeartDiseaseRepository implements it.
    /// </summary>
    public interface IMCAeHeartDiseaseRepository : IMCEntityRepository<MCAeHeartDisease>
    {
    }

    /// <summary>
    /// Repository of the MCAeJoint entities; MCAeJointRepository implements it.
    /// </summary>
    public interface IMCAeJointRepository : IMCEntityRepository<MCAeJoint>
    {
    }

    /// <summary>
    /// Repository of the MCAeJointToBone entities; MCAeJointToBoneRepository implements it.
    /// </summary>
    public interface IMCAeJointToBoneRepository : IMCEntityRepository<MCAeJointToBone>
    {
    }

    /// <summary>
    /// Repository of the MCAeJointToModule entities; MCAeJointToModuleRepository implements it.
    /// </summary>
    public interface IMCAeJointToModuleRepository : IMCEntityRepository<MCAeJointToModule>
    {
    }

    /// <summary>
    /// Repository of the MCAeMuscleGroup entities; MCAeMuscleGroupRepository implements it.
    /// </summary>
    public interface IMCAeMuscleGroupRepository : IMCEntityRepository<MCAeMuscleGroup>
    {
    }

    /// <summary>
    /// Repository of the MCAeMuscleGroupToModule entities; MCAeMuscleGroupToModuleRepository implements it.
    /// </summary>
    public interface IMCAeMuscleGroupToModuleRepository : IMCEntityRepository<MCAeMuscleGroupToModule>
    {
    }

    /// <summary>
    /// Repository of the MCAeMuscle entities; MCAeMuscleRepository implements it.
    /// </summary>
    public interface IMCAeMuscleRepository : IMCEntityRepository<MCAeMuscle>
    {
    }

    /// <summary>
    /// Repository of the MCAeMuscleToBone entities; MCAeMuscleToBoneRepository implements it.
    /// </summary>
    public interface IMCAeMuscleToBoneRepository : IMCEntityRepository<MCAeMuscleToBone>
    {
    }

    /// <summary>
    /// Repository of the MCAeMuscleToJoint entities; MCAeMuscleToJointRepository implements it.
    /// </summary>
    public interface IMCAeMuscleToJointRepository : IMCEntityRepository<MCAeMuscleToJoint>
    {
    }

    /// <summary>
    /// Repository of the MCAeMuscleToMuscleGroup entities; MCAeMuscleToMuscleGroupRepository implements it.
    /// </summary>
    public interface IMCAeMuscleToMuscleGroupRepository : IMCEntityRepository<MCAeMuscleToMuscleGroup>
    {
    }

    /// <summary>
    /// Repository of the MCAeOpDisease entities; MCAeOpDiseaseRepository implements it.
    /// </summary>
    public interface IMCAeOpDiseaseRepository : IMCEntityRepository<MCAeOpDisease>
    {
    }

    /// <summary>
    /// Repository of the MCAeOpLocalization entities; MCAeOpLocalizationRepository implements it.
    /// </summary>
    public interface IMCAeOpLocalizationRepository : IMCEntityRepository<MCAeOpLocalization>
    {
    }

    /// <summary>
    /// Repository of the MCAeOpLocalizationToOpDisease entities; MCAeOpLocalizationToOpDiseaseRepository implements it.
    /// </summary>
    public interface IMCAeOpLocalizationToOpDiseaseRepository : IMCEntityRepository<MCAeOpLocalizationToOpDisease>
    {
    }

    /// <summary>
    /// Repository of the MCAeOpLocalizationToOpType entities; MCAeOpLocalizationToOpTypeRepository implements it.
    /// </summary>
    public interface IMCAeOpLocalizationToOpTypeRepository : IMCEntityRepository<MCAeOpLocalizationToOpType>
    {
    }

    /// <summary>
    /// Repository of the MCAeOpType entities; MCAeOpTypeRepository implements it.
    /// </summary>
    public interface IMCAeOpTypeRepository : IMCEntityRepository<MCAeOpType>
    {
    }

    /// <summary>
    /// Repository of the MCAeOrthopedicDisease entities; MCAeOrthopedicDiseaseRepository implements it.
    /// </summary>
    public interface IMCAeOrthopedicDiseaseRepository : IMCEntityRepository<MCAeOrthopedicDisease>
    {
    }

    /// <summary>
    /// Repository of the MCAeOtherDisease entities; MCAeOtherDiseaseRepository implements it.
    /// </summary>
    public interface IMCAeOtherDiseaseRepository : IMCEntityRepository<MCAeOtherDisease>
    {
    }

    /// <summary>
    /// Repository of the MCContraindication entities; MCContraindicationRepository implements it.
    /// </summary>
    public interface IMCContraindicationRepository : IMCEntityRepository<MCContraindication>
    {
        IEnumerable<MCContraindication> GetByWorkoutElementId(string id);
    }

    /// <summary>
    /// Repository of the MCWorkoutElementParams entities; MCWorkoutElementParamsRepository implements it.
    /// </summary>
    public interface IMCWorkoutElementParamsRepository : IMCEntityRepository<MCWorkoutElementParams>
    {
        MCWorkoutElementParams GetByInternalNumber(int number);
        MCWorkoutElementParams GetByNameGroupId(string groupId);
        MCWorkoutElementParams GetByWorkoutElement(string workoutElementId);
    }

    /// <summary>
    /// Repository of the MCWorkoutElement entities; MCWorkoutElementRepository implements it.
    /// </summary>
    public interface IMCWorkoutElementRepository : IMCChangeLoggedEntityRepository<MCWorkoutElement>
    {
        IEnumerable<MCWorkoutElement> GetAllByPoolId(string poolDomainId);
        IEnumerable<MCWorkoutElement> GetByPoolId(string poolDomainId);
        IEnumerable<MCWorkoutElement> GetFinished();
        IEnumerable<MCWorkoutElement> GetFinishedByPoolId(string poolDomainId);
    }

    /// <summary>
    /// Repository of the MCWorkoutElementTemplate entities; MCWorkoutElementTemplateRepository implements it.
    /// </summary>
    public interface IMCWorkoutElementTemplateRepository : IMCEntityRepository<MCWorkoutElementTemplate>
    {
    }

    /// <summary>
    /// Repository of the MCWorkoutElementUsage entities; MCWorkoutElementUsageRepository implements it.
    /// </summary>
    public interface IMCWorkoutElementUsageRepository : IMCEntityRepository<MCWorkoutElementUsage>
    {
        MCWorkoutElementUsage GetByRelatedWorkoutElement(string workoutElementId);
        IEnumerable<MCWorkoutElementUsage> GetByRelatedWorkoutPool(string workoutPoolId);
    }

    /// <summary>
    /// Repository of the MCWorkoutMedia entities; MCWorkoutMediaRepository implements it.
    /// </summary>
    public interface IMCWorkoutMediaRepository : IMCEntityRepository<MCWorkoutMedia>
    {
        IEnumerable<MCWorkoutMedia> GetByWorkoutElementId(string workoutElementId);
    }

    /// <summary>
    /// Repository of the MCWorkoutPool entities; MCWorkoutPoolRepository implements it.
    /// </summary>
    public interface IMCWorkoutPoolRepository : IMCEntityRepository<MCWorkoutPool>
    {
    }

    /// <summary>
    /// Repository of the MCWorkoutElementTag entities; MCWorkoutElementTagRepository implements it.
    /// </summary>
    public interface IMCWorkoutelementTagRepository : IMCEntityRepository<MCWorkoutElementTag>
    {
    }
}
