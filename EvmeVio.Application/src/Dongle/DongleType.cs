namespace EvmeVio.Application.Dongle
{
    /// <summary>
    /// Kinds of license carriers. None is 0.
    /// </summary>
    public enum DongleType
    {
        None = 0,
        MatrixDongle = 1,
        SCard = 2,
        MemoryStickDongle = 3,
        SmartCard = 4,
        SystemBound = 5,
        HardwareLocked = 6,
        /// <summary>
        /// No carrier chosen yet; the user manager refuses to start with it.
        /// </summary>
        Default = 7,
    }
}
