namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    ///     Enthält die verschiedenen Kundenmodis
    /// </summary>
    public enum SVModi
    {
        /// <summary>
        /// Kein Wert festgelegt
        /// </summary>
        Undefiniert = 0,

        /// <summary>
        ///     Gesetzlich Krankenversicherter
        /// </summary>
        GesetzlicheKV,

        /// <summary>
        ///     Privat Krankenversicherter
        /// </summary>
        PrivateKV,

        /// <summary>
        ///     Beihilfeempfänger
        /// </summary>
        Beihilfe,

        /// <summary>
        ///     Selbstzahler
        /// </summary>
        Selbstzahler,
        Gesetzlich,
        unset
    }
}
