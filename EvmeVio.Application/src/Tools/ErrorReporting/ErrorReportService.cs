// Stand-in for the outside ticket service: the error ticket is written to the log, not sent.
using log4net;

namespace EvmeVio.Application.Tools.ErrorReporting
{
    /// <summary>
    /// Holds the one error report of the program and files it as a ticket. The ticket service is
    /// outside the program: here the ticket (an <see cref="AsanaDataDTO"/>) is written to the log.
    /// </summary>
    public class ErrorReportService
    {
        public static ErrorReport ErrorReport { get; } = new ErrorReport();

        public static CapsuledErrorReport CapsuledErrorReport { get; } = new CapsuledErrorReport();

        public void PostErrorTicket()
        {
            var ticket = new AsanaDataDTO
            {
                Data = new AsanaTaskDTO
                {
                    Name = "Error report " + ErrorReport.VersionCode,
                    CreatedAt = System.DateTime.Now,
                    Notes = CapsuledErrorReport.UpdateReport() + "\r\n" + ErrorReport.CustomText
                }
            };
            LogManager.GetLogger(typeof(ErrorReportService)).Info(ticket.Data.Name + "\r\n" + ticket.Data.Notes);
        }
    }
}
