/*
 * Produces customer evaluations at /api/evaluation/customers in three forms: POST / returns the
 * evaluation as data, GET /pdf as a PDF download and GET /csv as a CSV download. The POST binds
 * its request from the body only, while the GET routes use TryBind on the request. Each form calls
 * the matching service method inside a transaction, and the two file routes name the download
 * after the requested From and To dates. Every handler logs the exception and the raw body, then
 * answers 500.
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
    public class CustomerEvaluationController : Controller
    {
        public CustomerEvaluationController(IUnitOfWorkFactory unitOfWorkFactory, CustomerEvaluationService service) : base(unitOfWorkFactory, "/api/evaluation/customers")
        {
            Service = service;
            Post["/"] = CreateCustomerEvaluation;
            // The file routes are GETs, so their request values come from the query rather than a
            // body.
            Get["/pdf"] = CreateCustomerEvaluationAsPdf;
            Get["/csv"] = CreateCustomerEvaluationAsCsv;
        }

        protected CustomerEvaluationService Service { get; }

        private object CreateCustomerEvaluation(object arg)
        {
            try
            {
                var model = this.Bind<CustomerEvaluationRequest>(new BindingConfig { BodyOnly = true, Overwrite = true });
                return InTransactionContext(unitOfWork => Ok(Service.GetCustomerEvaluation(unitOfWork, model)));
            }
            catch (Exception e)
            {
                // The body is rewound before logging, since binding may already have read it to
                // the end.
                Request.Body.Position = 0;
                Logger.Error(e);
                using (var sr = new StreamReader(Request.Body))
                {
                    Logger.Warn(sr.ReadToEnd());
                }
                return InternalServerError(e);
            }
        }

        private object CreateCustomerEvaluationAsPdf(object arg)
        {
            try
            {
                // TryBind is used here instead of body-only binding, so the request can come from
                // the query string.
                var model = this.TryBind<CustomerEvaluationRequest>();
                return InTransactionContext(unitOfWork => Binary(Service.GetCustomerEvaluationAsPdf(unitOfWork, model), "application/pdf", CreateFilename(model, ".pdf")));
            }
            catch (Exception e)
            {
                Request.Body.Position = 0;
                Logger.Error(e);
                using (var sr = new StreamReader(Request.Body))
                {
                    Logger.Warn(sr.ReadToEnd());
                }
                return InternalServerError(e);
            }
        }

        private string CreateFilename(CustomerEvaluationRequest model, string extension)
        {
            // Both ends use yyyy-MM-dd, so the name reads customer_evaluation_<from>_<to> followed
            // by the extension given, such as ".pdf" or ".csv".
            return "customer_evaluation_" + model.From.ToString("yyyy-MM-dd") + "_" + model.To.ToString("yyyy-MM-dd") + extension;
        }

        private object CreateCustomerEvaluationAsCsv(object arg)
        {
            try
            {
                var model = this.TryBind<CustomerEvaluationRequest>();
                // The CSV is sent with the text/comma-separated-values content type and the same
                // date-based name as the PDF, ending in ".csv".
                return InTransactionContext(unitOfWork => Binary(Service.GetCustomerEvaluationAsCsv(unitOfWork, model), "text/comma-separated-values", CreateFilename(model, ".csv")));
            }
            catch (Exception e)
            {
                // For a GET the body is usually empty, so the warning logged below may be blank.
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
