/*
 * Serves CRMLocation records by pairing the MCCRMLocation entity service with the DTO mapper
 * through the inherited ApiService base.
 */
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.Entities.Evaluation;
using EvmeVio.Entities.Services.Evaluation;

namespace EvmeVio.BL.Services.Evaluation 
{
    /// <summary>
    /// Locations for evaluation filters; adds nothing to ApiService.
    /// </summary>
    public class CRMLocationService : ApiService<CRMLocation, MCCRMLocation, MCCRMLocationEntityService> 
    {
        /// <summary>
        /// Both dependencies go straight to the base constructor; this class keeps no state of its
        /// own.
        /// </summary>
        public CRMLocationService (MCCRMLocationEntityService entityService, IDtoEntityMapper mapper) : base (entityService, mapper) { }

    }
}
