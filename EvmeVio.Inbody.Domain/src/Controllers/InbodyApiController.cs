/*
 * Exposes the POST endpoints under /inbodyapi that InBody devices call: getuserinfo looks up a
 * user, setinbodydata stores a measurement, and setinbodyimage stores an image. Each handler binds
 * the JSON body with TryBind and answers a failed bind with the invalid-model reply. Measurement
 * data is stored inside a transactional unit of work, user lookup runs in a session context, and
 * images are passed to the data service with no unit of work. Device traffic is written to the
 * lookinbody.communication logger. Failures are answered with HTTP 200 and a
 * SetInbodyDataResponseModel whose IsResult is "false".
 */
using System;
using System.Net.Mime;
using System.Threading;
using System.Threading.Tasks;
using com.evmevio.applicationframework.Processing;
using log4net;
using EvmeVio.Inbody.Domain.Models;
using EvmeVio.Inbody.Domain.Services;
using Nancy;

namespace EvmeVio.Inbody.Domain.Controllers
{
    public class InbodyApiController : Controller
    {
        public InbodyApiController(IUnitOfWorkFactory unitOfWorkFactory, InbodyUserService userService, InbodyDataService dataService) : base(unitOfWorkFactory, "/inbodyapi")
        {
            DataService = dataService;

            UserService = userService;

            Post["getuserinfo", true] = GetUserInfo;
            Post["setinbodydata", true] = SetInBodyData;
            Post["setinbodyimage", true] = SetInBodyImage;
        }

        protected InbodyDataService DataService { get; }
        protected InbodyUserService UserService { get; }

        private async Task<object> SetInBodyData(object arg, CancellationToken ct)
        {
            LogInfoToInbody("Inbody called SetInBodyData ...");
            return await Task.Run(() =>
            {
                try
                {
                    // TryBind returns null when the body can't be bound to the model, and that
                    // case still gets an HTTP 200 reply.
                    var request = this.TryBind<SetInbodyDataRequestModel>();
                    if (request == null)
                    {
                        return InvalidInbodyModel();
                    }

                    // Only the first InBodyData entry is read, and only for logging; a null or
                    // empty list throws here and ends in the catch below as an error reply.
                    LogInfoToInbody("  => Incoming data for user " + request.InBodyData[0].Name + " (Id: " + request.Id + ") from Inbody " +
                        request.InBodyData[0].EQUIP + " (Serial: " + request.EId + ")");

                    // The service call and the success or error logging both run inside the
                    // callback given to InTransactionContext, and that callback's response is what
                    // the route returns.
                    return InTransactionContext(unitOfWork =>
                    {
                        var result = DataService.SetInBodyData(unitOfWork, request);
                        // IsResult is text, so only the exact string "true" counts as success; any
                        // other value is logged as an error, but the result is still returned with
                        // Ok.
                        if (result.IsResult == "true")
                        {
                            LogInfoToInbody("  => Ok, Data id: " + result.MeasureId);
                            foreach (var fileName in result.FileNames)
                            {
                                LogInfoToInbody("  => Ok, file created with Mime Type application/json: " + fileName);
                            }
                        }
                        else
                        {
                            LogInfoToInbody(" => Error: " + result.ErrorMsg);
                        }

                        return Ok(result);
                    });

                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    return InbodyError(ex);
                }
            }, ct);
        }

        private async Task<object> SetInBodyImage(object arg, CancellationToken ct)
        {
            LogInfoToInbody("Inbody called SetInBodyImage ...");
            return await Task.Run(() =>
            {
                try
                {
                    var request = this.TryBind<SetInbodyImageRequestModel>();
                    if (request == null)
                    {
                        return InvalidInbodyModel();
                    }

                    LogInfoToInbody("  => Incoming data for user  with id " + request.Id + " from Inbody with serial " + request.EId);

                    // No unit of work is opened for images; the service receives only the bound
                    // request.
                    var result = DataService.SetInBodyImage(request);
                    if (result.IsResult == "true")
                    {
                        foreach (var fileName in result.FileNames)
                        {
                            LogInfoToInbody("  => Ok, file created with Mime Type application/pdf: " + fileName);
                        }
                    }
                    else
                    {
                        LogInfoToInbody(" => Error: " + result.ErrorMsg);
                    }

                    // The reply carries no body even when the service reports failure, so that
                    // outcome is visible only in the communication log.
                    return Ok();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    return InbodyError(ex);
                }
            }, ct);
        }

        private async Task<object> GetUserInfo(object arg, CancellationToken ct)
        {
            LogInfoToInbody("Inbody called GetUserInfo ...");
            return await Task.Run(() =>
            {
                try
                {
                    var request = this.TryBind<GetUserInfoRequestModel>();
                    if (request == null)
                    {
                        return InvalidInbodyModel();
                    }

                    LogInfoToInbody("  => trying to get user info for: '" + request.Id + "'");


                    // Unlike SetInBodyData, this path runs in a session context rather than a
                    // transaction context.
                    return InSessionContext(unitOfWork =>
                    {
                        var result = UserService.GetUserInfo(unitOfWork, request);

                        // A null result is the only case on these routes that is answered with a
                        // non-200 status (404).
                        if (result == null)
                        {
                            return NotFound($"InbodyUser identified by {request.Id} not found.");
                        }

                        // Here IsResult is a bool, unlike the string flag on the set responses.
                        if (!result.IsResult)
                        {
                            LogInfoToInbody("  => no result: " + result.ErrorMsg);
                        }
                        else
                        {
                            result.Users.ForEach(user =>
                            {
                                // Each user is logged with every public property as name=value
                                // pairs joined by semicolons.
                                LogInfoToInbody("  => " + user.ToDetailsString());
                            });
                        }
                        return Ok(result);
                    });

                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    return InbodyError(ex);
                }
            }, ct);
        }

        /// <summary>
        /// Every communication line goes to the lookinbody.communication logger and starts with
        /// "INBODY ".
        /// </summary>
        private void LogInfoToInbody(string log)
        {
            LogManager.GetLogger("lookinbody.communication").Info("INBODY " + log);
        }
        /// <summary>
        /// Writes only the message as a warning to the communication log and the full exception to
        /// lookinbody.error; callers also pass the same exception to Logger.Error first.
        /// </summary>
        private void LogErrorToInbody(Exception error)
        {
            LogManager.GetLogger("lookinbody.communication").Warn("INBODY Communication exception (detailed exception in error log): " + error.Message);
            LogManager.GetLogger("lookinbody.error").Error(error);
        }

        /// <summary>
        /// Uses the same HTTP 200 reply shape as a failed store, even when it is called from
        /// GetUserInfo.
        /// </summary>
        private Response InvalidInbodyModel()
        {
            LogInfoToInbody("Invalid model data has been send.");
            return Ok(new SetInbodyDataResponseModel()
            {
                IsResult = "false",
                ErrorMsg = "invalid body data"
            });
        }

        /// <summary>
        /// Same shape as InvalidInbodyModel, but ErrorMsg carries the exception message.
        /// </summary>
        private Response InbodyError(Exception error)
        {
            LogErrorToInbody(error);
            return Ok(new SetInbodyDataResponseModel()
            {
                IsResult = "false",
                ErrorMsg = error.Message
            });
        }

    }
}
