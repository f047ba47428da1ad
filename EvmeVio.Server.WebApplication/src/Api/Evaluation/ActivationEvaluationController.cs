/*
 * Serves activation evaluations over HTTP: it binds an ActivationEvaluationRequest, runs the
 * matching ActivationEvaluationService method inside InTransactionContext, and returns the result
 * either as a model or as a CSV download. Both handlers share the same failure path. On any
 * exception the failure path logs the error, rewinds the request body, logs the raw body as a
 * warning and answers with InternalServerError. The CSV download is named after the requested
 * From/To period.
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
    /// Controller for evaluation of activations related to EvmeVio.
    /// </summary>
    public class ActivationEvaluationController : Controller
    {
        #region interfaces 

        /// <summary>Constructor.</summary>
        /// <param name="unitOfWorkFactory">Medo data services factory</param>
        /// <param name="service">The service to access activation.</param>
        public ActivationEvaluationController(IUnitOfWorkFactory unitOfWorkFactory, ActivationEvaluationService service
            ) : base(unitOfWorkFactory, "/api/evaluation/activation")
        {
            Service = service;
            // The base path comes from the constructor, so the POST handler answers
            // /api/evaluation/activation/ and the CSV handler answers GET
            // /api/evaluation/activation/csv.
            Post["/"] = CreateActivationEvaluation;
            Get["/csv"] = CreateActivationEvaluationCsv;
        }

        #endregion

        #region properties 

        /// <summary>
        ///     The activation data provider.
        /// </summary>
        public ActivationEvaluationService Service { get; }

        #endregion
        
        /// <summary>
        /// Generate activations evaluation file for given period.
        /// </summary>
        /// <returns><see cref="ActivationEvaluationResponse"/></returns>
        private object CreateActivationEvaluation(dynamic arg)
        {
            try
            {
                // BodyOnly limits binding to the request body, ignoring query and route values,
                // and Overwrite lets body values replace properties that are already set on the
                // new model.
                var model = this.Bind<ActivationEvaluationRequest>(new BindingConfig
                {
                    BodyOnly = true,
                    Overwrite = true
                });
                return InTransactionContext(unitOfWork =>
                {
                    return Ok(Service.GetActivationEvaluation(unitOfWork, model));
                });
            }
            catch (System.Exception ex)
            {
                // Binding has already read the body, so the position is reset to 0 so that the
                // whole payload can be read again for the warning log.
                Request.Body.Position = 0;
                Logger.Error(ex);
                // Disposing the StreamReader at the end of the using block also disposes
                // Request.Body.
                using (var reader = new System.IO.StreamReader(Request.Body))
                {
                    Logger.Warn(reader.ReadToEnd());
                }
                return InternalServerError(ex);
            }
        }

        /// <summary>
        /// Generate activation csv evaluation file for given period.
        /// </summary>
        /// <returns><see cref="ActivationEvaluationResponse"/></returns>
        private object CreateActivationEvaluationCsv(dynamic arg)
        {
            try
            {
                // This uses the default binding configuration, so on this GET route the request
                // fields can come from the query string or route parameters as well as the body.
                var model = this.Bind<ActivationEvaluationRequest>();
                return InTransactionContext(unitOfWork =>
                {
                    // The service's CSV output is sent as a file with the CSV content type and the
                    // name built by CreateFilename.
                    return Binary(
                        Service.GetActivationEvaluationAsCsv(unitOfWork, model),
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

        private string CreateFilename(ActivationEvaluationRequest model, string extension)
        {
            // Both dates are formatted as yyyy-MM-dd, giving
            // evmevio_Kundenverteilung_<From>_<To>.csv when the extension is ".csv".
            return $"evmevio_Kundenverteilung_{model.From.ToString("yyyy-MM-dd")}_{model.To.ToString("yyyy-MM-dd")}{extension}";
        }
    }
}
