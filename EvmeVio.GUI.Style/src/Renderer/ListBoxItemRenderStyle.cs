namespace EvmeVio.GUI.Style.Renderer
{
    /// <summary>
    /// List box item rendering options.
    /// </summary>
    public enum ListBoxItemRenderStyle
    {
        /// <summary>
        /// Normal mode.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Focused mode.
        /// </summary>
        Focused = 1,

        /// <summary>
        /// Mouse over mode.
        /// </summary>
        Over = 2,

        /// <summary>
        /// Selected.
        /// </summary>
        Selected = 3
    }
}
