/*
 * Exposes one POST endpoint at /api/evaluation/appointments/. It binds an
 * AppointmentEvaluationRequest from the body only and passes it with the unit of work from
 * InTransactionContext to AppointmentEvaluationService. The service result is wrapped in Ok. Any
 * exception is logged together with the raw request body and turned into an InternalServerError
 * response.
 */
namespace EvmeVio.Server.WebApplication.Api.Evaluation
{
    using ApplicationFramework.Database;
    using ApplicationFramework.Nancy;
    using BL.Services.Evaluation;
    using Dtos.Evaluation;
    using Nancy;
    using Nancy.ModelBinding;

    /// <summary>
    /// Controller for evaluation of appointments related to EvmeVio.
    /// </summary>
    public class AppointmentEvaluationController : Controller
    {
        #region interfaces 

        /// <summary>Constructor.</summary>
        /// <param name="unitOfWorkFactory">Medo data services factory</param>
        /// <param name="service">The service to access appointment.</param>
        public AppointmentEvaluationController(IUnitOfWorkFactory unitOfWorkFactory, AppointmentEvaluationService service
            ) : base(unitOfWorkFactory, "/api/evaluation/appointments")
        {
            Service = service;
            Post["/"] = CreateAppointmentEvaluation;
        }

        #endregion

        #region properties 

        /// <summary>
        ///     The appointment data provider.
        /// </summary>
        public AppointmentEvaluationService Service { get; }

        #endregion
        
        /// <summary>
        /// Generate appointments evaluation for given period.
        /// </summary>
        /// <returns><see cref="AppointmentEvaluationResponse"/></returns>
        private object CreateAppointmentEvaluation(dynamic arg)
        {
            try
            {
                // Only the body is bound, and Overwrite lets body values replace properties that
                // are already set on the new model.
                var model = this.Bind<AppointmentEvaluationRequest>(new BindingConfig
                {
                    BodyOnly = true,
                    Overwrite = true
                });
                return InTransactionContext(unitOfWork =>
                {
                    // The service receives the unit of work supplied by InTransactionContext, so
                    // its data access runs in the context that method sets up.
                    return Ok(Service.GetAppointmentEvaluation(unitOfWork, model));
                });
            }
            catch (System.Exception ex)
            {
                // The body has already been consumed by binding, so it is rewound to position 0
                // before it is read again for logging.
                Request.Body.Position = 0;
                Logger.Error(ex);
                using (var reader = new System.IO.StreamReader(Request.Body))
                {
                    // The whole raw payload is logged at warning level after the exception itself,
                    // so the failing input can be reproduced from the logs.
                    Logger.Warn(reader.ReadToEnd());
                }
                return InternalServerError(ex);
            }
        }
    }
}
