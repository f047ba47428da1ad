// Life-cycle messages of the card service that SCardDongle waits for (a device stand-in: the
// service and its numbers are not part of this build). BravoMex.SCard's SCardMessages (part 078)
// lists only the LED, progress, device, task and card-info messages; these four stand here, as
// values of that enum, until 078 holds them (then this file goes).
namespace EvmeVio.Application.Dongle.SCardDongle
{
    internal static class SCardMessages
    {
        internal const BravoMex.SCard.SCardMessages StartupStarted = (BravoMex.SCard.SCardMessages)0x00000190;
        internal const BravoMex.SCard.SCardMessages StartupFinished = (BravoMex.SCard.SCardMessages)0x00000191;
        internal const BravoMex.SCard.SCardMessages ShutdownFinished = (BravoMex.SCard.SCardMessages)0x00000192;
        internal const BravoMex.SCard.SCardMessages CardRemoved = (BravoMex.SCard.SCardMessages)0x00000193;
    }
}
