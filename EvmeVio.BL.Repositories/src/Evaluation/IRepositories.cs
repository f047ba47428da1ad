using System;
using System.Collections.Generic;
using EvmeVio.Entities.Evaluation;

namespace EvmeVio.BL.Repositories.Evaluation
{
    /// <summary>
    /// Repository of the MCAppointmentCustomerRelation entities; MCAppointmentCustomerRelationRepository implements it.
    /// </summary>
    public interface IMCAppointmentCustomerRelationRepository : IMCEntityRepository<MCAppointmentCustomerRelation>
    {
        IEnumerable<MCAppointmentCustomerRelation> GetByAppointment(string appointmentId);
        IEnumerable<MCAppointmentCustomerRelation> GetByRange(DateTime from, DateTime to);
    }

    /// <summary>
    /// Repository of the MCAppointment entities; MCAppointmentRepository implements it.
    /// </summary>
    public interface IMCAppointmentRepository : IMCEntityRepository<MCAppointment>
    {
        IEnumerable<MCAppointment> GetByDateRange(DateTime from, DateTime to);
    }

    /// <summary>
    /// Repository of the MCCRMLocation entities; MCCRMLocationRepository implements it.
    /// </summary>
    public interface IMCCRMLocationRepository : IMCEntityRepository<MCCRMLocation>
    {
    }

    /// <summary>
    /// Repository of the MCCheckCustomerRelation entities; MCCheckCustomerRelationRepository implements it.
    /// </summary>
    public interface IMCCheckCustomerRelationRepository : IMCEntityRepository<MCCheckCustomerRelation>
    {
        int GetCheckCountForCustomer(string customerId, DateTime from, DateTime to);
    }

    /// <summary>
    /// Repository of the MCCheck entities; MCCheckRepository implements it.
    /// </summary>
    public interface IMCCheckRepository : IMCEntityRepository<MCCheck>
    {
    }

    /// <summary>
    /// Repository of the MCCustomerCheckInOut entities; MCCustomerCheckInOutRepository implements it.
    /// </summary>
    public interface IMCCustomerCheckInOutRepository : IMCEntityRepository<MCCustomerCheckInOut>
    {
        IEnumerable<MCCustomerCheckInOut> GetByCustomerAndRange(string customerId, DateTime from, DateTime to);
        IEnumerable<MCCustomerCheckInOut> GetByLocationAndRange(string locationId, DateTime from, DateTime to);
    }

    /// <summary>
    /// Repository of the MCFmsActiveStraightLegRaise entities; MCFmsActiveStraightLegRaiseRepository implements it.
    /// </summary>
    public interface IMCFmsActiveStraightLegRaiseRepository : IMCEntityRepository<MCFmsActiveStraightLegRaise>
    {
    }

    /// <summary>
    /// Repository of the MCFmsDeepSquat entities; MCFmsDeepSquatRepository implements it.
    /// </summary>
    public interface IMCFmsDeepSquatRepository : IMCEntityRepository<MCFmsDeepSquat>
    {
    }

    /// <summary>
    /// Repository of the MCFmsHurdleStep entities; MCFmsHurdleStepRepository implements it.
    /// </summary>
    public interface IMCFmsHurdleStepRepository : IMCEntityRepository<MCFmsHurdleStep>
    {
    }

    /// <summary>
    /// Repository of the MCFmsInLineLunge entities; MCFmsInLineLungeRepository implements it.
    /// </summary>
    public interface IMCFmsInLineLungeRepository : IMCEntityRepository<MCFmsInLineLunge>
    {
    }

    /// <summary>
    /// Repository of the MCFmsPoints entities; MCFmsPointsRepository implements it.
    /// </summary>
    public interface IMCFmsPointsRepository : IMCEntityRepository<MCFmsPoints>
    {
    }

    /// <summary>
    /// Repository of the MCFmsRotationalStability entities; MCFmsRotationalStabilityRepository implements it.
    /// </summary>
    public interface IMCFmsRotationalStabilityRepository : IMCEntityRepository<MCFmsRotationalStability>
    {
    }

    /// <summary>
    /// Repository of the MCFmsShoulderMobility entities; MCFmsShoulderMobilityRepository implements it.
    /// </summary>
    public interface IMCFmsShoulderMobilityRepository : IMCEntityRepository<MCFmsShoulderMobility>
    {
    }

    /// <summary>
    /// Repository of the MCFmsTrunkStabilityPushUp entities; MCFmsTrunkStabilityPushUpRepository implements it.
    /// </summary>
    public interface IMCFmsTrunkStabilityPushUpRepository : IMCEntityRepository<MCFmsTrunkStabilityPushUp>
    {
    }

    /// <summary>
    /// Repository of the MCGroupCustomerRelation entities; MCGroupCustomerRelationRepository implements it.
    /// </summary>
    public interface IMCGroupCustomerRelationRepository : IMCEntityRepository<MCGroupCustomerRelation>
    {
        IEnumerable<MCGroupCustomerRelation> GetByGroup(string groupId);
        bool IsInGroup(string customerDomainId, string groupId);
    }

    /// <summary>
    /// Repository of the MCGroup entities; MCGroupRepository implements it.
    /// </summary>
    public interface IMCGroupRepository : IMCEntityRepository<MCGroup>
    {
        IEnumerable<MCGroup> GetByLocationId(string location);
    }

    /// <summary>
    /// Repository of the MCWorkout entities; MCWorkoutRepository implements it.
    /// </summary>
    public interface IMCWorkoutRepository : IMCEntityRepository<MCWorkout>
    {
        IEnumerable<MCWorkout> GetWorkoutsByCustomerAndDateRange(string customerId, DateTime from, DateTime to);
    }
}
