using EvmeVio.Application.Dongle.SCardDongle;

namespace EvmeVio.Application.Dongle.SmartCardDongle
{
	/// <summary>
	/// Card content read through a PC/SC reader; these cards never use a 2-byte PIN.
	/// </summary>
	internal class SmartCardContent : BaseCardContent
	{
		private readonly byte[] data;

		/// <summary>
		/// Initializes a new instance of the <see cref="SmartCardContent"/> class.
		/// </summary>
		/// <param name="data"></param>
		private SmartCardContent(byte[] data)
			: base(data)
		{
			this.data = data;
		}

		/// <summary>
		/// Creates this instance.
		/// </summary>
		internal static SmartCardContent Create(byte[] data)
		{
			return new SmartCardContent(data);
		}

		/// <summary>
		/// Is2s the byte pin card.
		/// </summary>
		internal override bool Is2BytePinCard()
		{
			return false;
		}
	}
}
