/*
 * Serves check evaluations at /api/evaluation/check. A POST binds a CheckEvaluationRequest from
 * the body and returns the service result. GET /csv binds the request with default rules and
 * returns CheckEvaluationService's CSV output as a file. Both handlers run the service inside
 * InTransactionContext and log failures with the raw request body before answering with
 * InternalServerError.
 */
namespace EvmeVio.Server.WebApplication.Api.Evaluation
{
    using ApplicationFramework.Database;
    using ApplicationFramework.Nancy;
    using BL.Services.Evaluation;
    using Dtos.Evaluation;
    using Nancy;
    using Nancy.ModelBinding;

    public class CheckEvaluationController : Controller
    {
        public CheckEvaluationController(IUnitOfWorkFactory unitOfWorkFactory, CheckEvaluationService service)
            : base(unitOfWorkFactory, "/api/evaluation/check")
        {
            Service = service;
            Post["/"] = CreateCheckEvaluation;
            Get["/csv"] = CreateCheckEvaluationCsv;
        }

        public CheckEvaluationService Service { get; }

        //--- Methods ---

        /// <summary>
        /// Get checks metadata.
        /// </summary>
        /// <returns><see cref="CheckEvaluationItemResponse"/></returns>
        private object CreateCheckEvaluation(dynamic arg)
        {
            try
            {
                // BodyOnly restricts binding to the body, and Overwrite lets body values replace
                // properties that are already set on the new model.
                var model = this.Bind<CheckEvaluationRequest>(new BindingConfig
                {
                    BodyOnly = true,
                    Overwrite = true
                });
                return InTransactionContext(unitOfWork =>
                {
                    return Ok(Service.GetCheckEvaluation(unitOfWork, model));
                });
            }
            catch (System.Exception ex)
            {
                // The body is rewound because binding already read it, and the logged warning
                // needs the full payload.
                Request.Body.Position = 0;
                Logger.Error(ex);
                using (var reader = new System.IO.StreamReader(Request.Body))
                {
                    Logger.Warn(reader.ReadToEnd());
                }
                return InternalServerError(ex);
            }
        }

        private object CreateCheckEvaluationCsv(dynamic arg)
        {
            try
            {
                // Default binding applies here, so on this GET route the request values can come
                // from the query string or route parameters.
                var model = this.Bind<CheckEvaluationRequest>();
                return InTransactionContext(unitOfWork =>
                {
                    // The CSV is returned with the CSV content type under the name produced by
                    // CreateFilename.
                    return Binary(
                        Service.GetCheckEvaluationAsCsv(unitOfWork, model),
                        "text/comma-separated-values",
                        CreateFilename(model, ".csv"));
                });
            }
            catch (System.Exception ex)
            {
                Request.Body.Position = 0;
                Logger.Error(ex);
                using (var reader = new System.IO.StreamReader(Request.Body))
                {
                    Logger.Warn(reader.ReadToEnd());
                }
                return InternalServerError(ex);
            }
        }

        private string CreateFilename(CheckEvaluationRequest model, string extension)
        {
            // Unlike the other evaluation controllers, the name holds no dates: with ".csv" it is
            // always evmevio_Check-Auswertungen.csv, whatever the request period.
            return $"evmevio_Check-Auswertungen{extension}";
        }
    }
}
