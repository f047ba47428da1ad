namespace EvmeVio.Application.Statistics
{
    /// <summary>
    /// None is zero and produces no file.
    /// </summary>
    public enum StatisticsFileType
    {
            // kein Datei wird erzeugt
            None,

            // Pdf statistik
            Pdf,

            // csv statistik
            CSV
    }
}
