/*
 * Serves BGF evaluations. A POST returns the BgfEvaluationService result as a model, and GET /csv
 * returns the same evaluation as a CSV file named after the From/To period. Each handler binds a
 * BgfEvaluationRequest and runs the service inside InTransactionContext. On any exception it logs
 * the error, rewinds the body, logs the raw body as a warning and returns InternalServerError.
 */
namespace EvmeVio.Server.WebApplication.Api.Evaluation
{
    using System;
    using System.IO;
    using ApplicationFramework.Database;
    using ApplicationFramework.Nancy;
    using BL.Services.Evaluation;
    using Dtos.Evaluation;
    using Nancy;
    using Nancy.ModelBinding;

    public class BgfEvaluationController : Controller
    {
        public BgfEvaluationController(IUnitOfWorkFactory unitOfWorkFactory, BgfEvaluationService service)
            : base(unitOfWorkFactory, "/api/evaluation/bgf")
        {
            Service = service;
            Post["/"] = CreateBgfEvaluation;
            // GET /api/evaluation/bgf/csv is handled by the method named
            // CreateActivationEvaluationCsv in this class, which calls the BGF service.
            Get["/csv"] = CreateActivationEvaluationCsv;
        }

        public BgfEvaluationService Service { get; }

        //--- Methods ---

        /// <summary>
        /// Get checks metadata.
        /// </summary>
        /// <returns><see cref="BgfEvaluationResponse"/></returns>
        private object CreateBgfEvaluation(dynamic arg)
        {
            try
            {
                // The POST request is bound from the body only, and Overwrite allows body values
                // to replace properties that are already set on the new model.
                var model = this.Bind<BgfEvaluationRequest>(new BindingConfig
                {
                    BodyOnly = true,
                    Overwrite = true
                });
                return InTransactionContext(unitOfWork =>
                {
                    return Ok(Service.GetBgfEvaluation(unitOfWork, model));
                });
            }
            catch (System.Exception ex)
            {
                // Binding has read the body stream to its end, so it is reset to the start before
                // the payload is read for the warning log.
                Request.Body.Position = 0;
                Logger.Error(ex);
                using (var reader = new System.IO.StreamReader(Request.Body))
                {
                    Logger.Warn(reader.ReadToEnd());
                }
                return InternalServerError(ex);
            }
        }

        /// <summary>
        /// Generate BGF csv evaluation file for checks data.
        /// </summary>
        /// <returns><see cref="CheckEvaluationResponse"/></returns>
        private object CreateActivationEvaluationCsv(dynamic arg)
        {
            try
            {
                // The default binding configuration is used, so on this GET route From and To can
                // come from the query string or route parameters.
                var model = this.Bind<BgfEvaluationRequest>();
                return InTransactionContext(unitOfWork =>
                {
                    // The CSV data returned by GetBgfEvaluationAsCsv becomes a download with the
                    // CSV content type and a period-based file name.
                    return Binary(
                        Service.GetBgfEvaluationAsCsv(unitOfWork, model),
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

        private string CreateFilename(BgfEvaluationRequest model, string extension)
        {
            // Both dates use the yyyy-MM-dd format, giving
            // evmevio_BGF_Auswertungen_<From>_<To>.csv when the extension is ".csv".
            return $"evmevio_BGF_Auswertungen_{model.From.ToString("yyyy-MM-dd")}_{model.To.ToString("yyyy-MM-dd")}{extension}";
        }
    }
}
