// Stand-in for the Matrix dongle vendor API (the native 32 and 64 bit driver libraries that are
// not part of this build). It finds no dongle: Init succeeds, the port search answers 0, no dongle
// is counted and reading data fails, so MatrixCommunication reports "no dongle" and the licence
// check stays in force.
namespace EvmeVio.Application.Dongle.MatrixDongle
{
    internal static class MatrixAPI32
    {
        internal static short Init_MatrixAPI() { return 0; }
        internal static short Release_MatrixAPI() { return 0; }
        internal static short Dongle_Find() { return 0; }
        internal static short Dongle_Count(short port) { return 0; }
        internal static int Dongle_ReadSerNr(int userCode, short dongleNr, short port) { return 0; }
        internal static int Dongle_ReadData(int userCode, ref uint data, short count, short dongleNr, short port) { return 0; }
        internal static int Dongle_DecryptData(int userCode, ref uint data, short dongleNr, short port) { return 0; }
    }

    internal static class MatrixAPI64
    {
        internal static short Init_MatrixAPI() { return 0; }
        internal static short Release_MatrixAPI() { return 0; }
        internal static short Dongle_Find() { return 0; }
        internal static short Dongle_Count(short port) { return 0; }
        internal static int Dongle_ReadSerNr(int userCode, short dongleNr, short port) { return 0; }
        internal static int Dongle_ReadData(int userCode, uint[] data, short count, short dongleNr, short port) { return 0; }
        internal static int Dongle_DecryptData(int userCode, uint[] data, short dongleNr, short port) { return 0; }
    }
}
