/*
 * Computes a check-in evaluation from a posted request at /api/evaluation/checkin. It derives from
 * the plain Controller, so it takes no application context and gets no inherited record routes. On
 * failure it logs the exception and then the raw request body before answering 500.
 */
using System;
using System.IO;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Services.Evaluation;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.ApplicationFramework.Nancy;
using Nancy.ModelBinding;

namespace EvmeVio.Server.WebApplication.Api.Evaluation
{
    public class CheckInEvaluationController : Controller
    {
        public CheckInEvaluationController(IUnitOfWorkFactory unitOfWorkFactory, CheckInEvaluationService service) : base(unitOfWorkFactory, "/api/evaluation/checkin")
        {
            Service = service;
            Post["/"] = CreateCheckInEvaluation;
        }

        protected CheckInEvaluationService Service { get; }

        private object CreateCheckInEvaluation(object arg)
        {
            try
            {
                // BodyOnly binds from the request body alone, ignoring route and query values, and
                // Overwrite lets bound values replace the model's defaults.
                var model = this.Bind<CheckInEvaluationRequest>(new BindingConfig { BodyOnly = true, Overwrite = true });
                return InTransactionContext(unitOfWork => Ok(Service.GetCheckInEvaluation(unitOfWork, model)));
            }
            catch (Exception e)
            {
                // The body has already been read by binding, so it is rewound before the raw text
                // is logged.
                Request.Body.Position = 0;
                Logger.Error(e);
                using (var sr = new StreamReader(Request.Body))
                {
                    Logger.Warn(sr.ReadToEnd());
                }
                return InternalServerError(e);
            }
        }
    }
}
