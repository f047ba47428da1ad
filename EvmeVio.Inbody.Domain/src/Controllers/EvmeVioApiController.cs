/*
 * Serves HTTP endpoints that register a user and return stored Inbody measurements and their PDF
 * reports. Each handler reads the Id route value, logs the request, calls InbodyDataService or
 * InbodyUserService, and turns the result into Ok, NotFound or BadRequest. Reads run inside
 * InSessionContext and user creation runs inside InTransactionContext; both supply the unit of
 * work the services receive. Every handler catches any exception, writes it to three logs and
 * answers with a server error.
 */
using System;
using EvmeVio.Inbody.Domain.Models;
using com.evmevio.applicationframework;
using com.evmevio.applicationframework.Configuration;
using com.evmevio.applicationframework.Processing;
using log4net;
using Nancy.Responses;
using System.Threading.Tasks;
using System.Linq;
using EvmeVio.Inbody.Domain.Services;

namespace EvmeVio.Inbody.Domain.Controllers
{
    /// <summary>
    /// Nancy module for the screening system's Inbody endpoints, mounted under /evmevio/inbody.
    /// Every exchange is written to the "lookinbody.communication" log, and each request runs on a
    /// thread-pool task.
    /// </summary>
    public class EvmeVioApiController : Controller
    {
        private readonly InbodyDataService _dataService;
        private readonly IApplicationContext _context;
        private readonly InbodyUserService _userService;

        public EvmeVioApiController(IUnitOfWorkFactory unitOfWorkFactory, InbodyUserService userService,
            InbodyDataService dataService, IApplicationContext context) : base(unitOfWorkFactory, "/evmevio/inbody")
        {
            _userService = userService;
            _dataService = dataService;
            _context = context;
            // With runAsync set, Nancy passes each handler a cancellation token and awaits the
            // task it returns.
            Post["/user", runAsync: true] = StartCheck;
            Get["/checks/{Id}", runAsync: true] = GetCheckById;
            Get["/checks/{Id}/pdf", runAsync: true] = GetCheckPdf;
            Get["/checks/byUser/{Id}", runAsync: true] = GetChecksByUser;
            // The two latest routes share one method. "/latest" passes true to load the check
            // data, and "/latest/fetch" passes false; the flag also picks the "Ok" or "FETCH"
            // label in the log line.
            Get["/checks/byUser/{Id}/latest", runAsync: true] = async (arg, token) => await GetLatestCheckByUser(arg, token, true);
            Get["/checks/byUser/{Id}/latest/fetch", runAsync: true] = async (arg, token) => await GetLatestCheckByUser(arg, token, false);
        }

        private async Task<object> GetCheckById(dynamic arg, System.Threading.CancellationToken ct)
        {
            // Task.Run moves the synchronous service work onto the thread pool. The token only
            // prevents the task from starting if it is already cancelled.
            return await Task.Run(() =>
            {
                try
                {
                    // Id is a dynamic route value, so ToString gives the plain string key the
                    // service expects.
                    string id = arg.Id.ToString();

                    LogInfoToInbody($"evmevio requests inbody data by id {id}...");
                    return InSessionContext(unitOfWork =>
                    {
                        var responseModel = _dataService.GetById(unitOfWork, id);
                        // A missing record yields 404 rather than an exception.
                        if (responseModel == null)
                        {
                            return NotFound("No data found for id");
                        }

                        LogInfoToInbody($"  => Ok: {responseModel}");
                        return Ok(responseModel);
                    });
                }
                catch (Exception e)
                {
                    // Any failure, including one in the service or the unit of work, is logged to
                    // the class logger, the communication log and the error log, then returned as
                    // 500.
                    Logger.Error(e);
                    LogErrorToInbody(e);
                    return InternalServerError(e);
                }
            }, ct);
        }

        private async Task<object> GetLatestCheckByUser(dynamic arg, System.Threading.CancellationToken ct, bool loadCheckData)
        {
            return await Task.Run(() =>
            {
                try
                {
                    // The configuration is read on every request. These routes log only when the
                    // admin setting "communication.log.filter" contains "FETCH", so "FETCH,OTHER"
                    // enables logging. A missing setting makes the null-conditional give null, the
                    // comparison with true is false, and nothing is logged.
                    var logFetch = _context.GetConfiguration()["admin", "communication.log.filter"]?.Contains("FETCH") == true;

                    string customerId = arg.Id.ToString();

                    if (logFetch)
                        LogInfoToInbody($"evmevio requests inbody data for customer {customerId}...");
                    return InSessionContext(unitOfWork =>
                    {
                        var responseModel = _dataService.GetLatestByUser(unitOfWork, customerId, loadCheckData);
                        if (responseModel == null)
                        {
                            return NotFound("No data found for user");
                        }

                        if (logFetch)
                            LogInfoToInbody($"  => {(loadCheckData ? "Ok" : "FETCH")}: {responseModel}");
                        return Ok(responseModel);
                    });
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                    LogErrorToInbody(e);
                    return InternalServerError(e);
                }
            }, ct);
        }

        private async Task<object> GetChecksByUser(dynamic arg, System.Threading.CancellationToken ct)
        {
            return await Task.Run(() =>
            {
                try
                {
                    string customerId = arg.Id.ToString();

                    LogInfoToInbody($"evmevio requests inbody data for customer {customerId}...");
                    return InSessionContext(unitOfWork =>
                    {
                        // ToList enumerates the results once, so the count and the per-item
                        // logging use the same list. No matches gives 200 with an empty list, not
                        // 404.
                        var responseModels = _dataService.GetByUser(unitOfWork, customerId).ToList();
                        LogInfoToInbody($"  => Found {responseModels.Count} entries.");
                        responseModels.ForEach(item => LogInfoToInbody($"  => Ok: {item}"));

                        return Ok(responseModels);
                    });
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                    LogErrorToInbody(e);
                    return InternalServerError(e);
                }
            }, ct);
        }

        private async Task<object> GetCheckPdf(dynamic arg, System.Threading.CancellationToken ct)
        {
            return await Task.Run(() =>
            {
                try
                {
                    string id = arg.Id.ToString();

                    LogInfoToInbody($"evmevio requests inbody pdf {id}...");

                    // The PDF is fetched without a unit of work. A null stream makes Length throw,
                    // which the catch turns into 500.
                    var stream = _dataService.GetPdf(id);
                    LogInfoToInbody($"  => Ok ({stream.Length} Bytes)");
                    return Binary(stream, "application/pdf");
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                    LogErrorToInbody(e);
                    return InternalServerError(e);
                }
            }, ct);
        }

        private async Task<object> StartCheck(dynamic arg, System.Threading.CancellationToken ct)
        {
            // This line is logged before Task.Run, so it is written even when the task never
            // starts.
            LogInfoToInbody($"evmevio sends user data...");
            return await Task.Run(() =>
            {
                try
                {
                    var user = this.TryBind<InbodyUser>();
                    // A null bind result means the body could not be read as an InbodyUser, and
                    // the handler answers 400 without touching the service.
                    if (user == null)
                    {
                        LogInfoToInbody("No user data");
                        return BadRequest("invalid user data");
                    }

                    LogInfoToInbody("  => " + user.ToDetailsString());
                    // Creating a user writes data, so it runs in a transaction context instead of
                    // a session.
                    return InTransactionContext(unitOfWork =>
                    {
                        var response = _userService.CreateInbodyUser(unitOfWork, user);
                        // A null response still returns 200 with an empty body; it only skips the
                        // "Ok" log line.
                        if (response != null)
                            LogInfoToInbody("  => Ok");
                        return Ok(response);
                    });
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                    LogErrorToInbody(e);
                    return InternalServerError(e);
                }
            }, ct);
        }

        private void LogInfoToInbody(string log)
        {
            LogManager.GetLogger("lookinbody.communication").Info("EVMEVIO " + log);
        }

        private void LogErrorToInbody(Exception error)
        {
            // The communication log gets only the message, as a warning. The full exception and
            // its stack go to the "lookinbody.error" logger.
            LogManager.GetLogger("lookinbody.communication").Warn("EVMEVIO Communication exception (detailed exception in error log): " + error.Message);
            LogManager.GetLogger("lookinbody.error").Error(error);
        }
    }
}
