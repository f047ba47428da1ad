/*
 * Serves admin GET endpoints under /admin/inbody: a status check reporting the current log line
 * count, the parsed log data as a model, and the same log rendered as an HTML table. All three
 * read from the injected LogfileService and run their work through Task.Run with the request's
 * cancellation token. The two log routes pass any exception to Logger and answer with an internal
 * server error.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using com.evmevio.applicationframework.Processing;
using EvmeVio.Inbody.Domain.Services;
using Nancy;

namespace EvmeVio.Inbody.Domain.Controllers
{
    public class AdminController : Controller
    {
        private readonly LogfileService _logfileService;

        public AdminController(IUnitOfWorkFactory unitOfWorkFactory, LogfileService logfileService) : base(unitOfWorkFactory, "/admin/inbody")
        {
            _logfileService = logfileService;

            // The true flag registers each handler as an async Nancy route that receives a
            // cancellation token; paths are relative to the /admin/inbody base given to the base
            // constructor.
            Get["status", true] = GetStatus;
            Get["log", true] = GetLog;
            Get["log/html", true] = GetLogAsHtml;
        }

        private async Task<object> GetStatus(object args, CancellationToken ct)
        {
            // There is no try/catch here, so an exception from GetLineCount leaves the task and is
            // handled by the framework rather than by this class.
            return await Task.Run(() => Ok(new {status = "online", logLines = _logfileService.GetLineCount()}), ct);
        }

        private async Task<object> GetLog(object args, CancellationToken ct)
        {
            return await Task.Run(() =>
            {
                try
                {
                    return Ok(_logfileService.GetLogData());

                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    return InternalServerError(ex);
                }
            }, ct);
        }

        private async Task<object> GetLogAsHtml(object args, CancellationToken ct)
        {
            return await Task.Run(() =>
            {
                try
                {
                    var logData = _logfileService.GetLogData();
                    var html = new System.Text.StringBuilder();
                    html.Append("<html><head><title>Logfile</title></head><body><table border=\"1\"><tr><th>Timestamp</th><th>Sender</th><th>Text</th></tr>");
                    foreach (var logEntry in logData.LogEntries)
                    {
                        // Sender and text come from log content and are HTML-encoded before going
                        // into the table; the timestamp uses the sortable "s" format,
                        // yyyy-MM-ddTHH:mm:ss.
                        html.Append($"<tr><td>{logEntry.Timestamp:s}</td><td>{System.Net.WebUtility.HtmlEncode(logEntry.SenderId)}</td><td>{System.Net.WebUtility.HtmlEncode(logEntry.LogText)}</td></tr>");
                    }
                    html.Append("</table></body></html>");
                    return Response.AsText(html.ToString(), "text/html");
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    return InternalServerError(ex);
                }
            }, ct);
        }

    }
}
