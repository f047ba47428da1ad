namespace EvmeVio.GUI.Controls.Configuration.CheckIn
{
    /// <summary>
    /// A check-in service found by the service search of the check-in configuration. The combo of
    /// found services shows its <see cref="Url"/> ("host:port"), which is the value saved as the
    /// configured CheckInServiceHost (the check-in manager connects to "http://" + that value).
    /// </summary>
    public class CheckInServiceHost
    {
        public string Name { get; set; }

        public string HostName { get; set; }

        public string Url { get; set; }

        public override string ToString()
        {
            return this.Url;
        }
    }
}
