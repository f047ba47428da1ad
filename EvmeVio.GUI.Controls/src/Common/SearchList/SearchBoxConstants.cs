namespace EvmeVio.GUI.Controls.Common.SearchList
{
    /// <summary>
    /// Win32 message of the search box: EM_SETCUEBANNER (0x1500 + 1) shows a grey hint text in an
    /// empty text box.
    /// </summary>
    internal static class SearchBoxConstants
    {
        public const int EM_SETCUEBANNER = 0x1501;
    }
}
