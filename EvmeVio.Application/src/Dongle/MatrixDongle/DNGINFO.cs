namespace EvmeVio.Application.Dongle.MatrixDongle
{
	/// <summary>
	/// Summary description for DNGINFO.
	/// </summary>
	public struct DNGINFO
	{
		/// <summary>
		/// All three fields are 16-bit signed, so each can hold at most 32767.
		/// </summary>
		public short DNG_Cnt;
		public short LPT_Adr;
		public short LPT_Nr;
	}
}
