namespace EvmeVio.Application.Dongle.UserManagement
{
	public enum UserState
	{
		/// <summary>
		/// Administrator is 0, so a UserState field that was never set reads as Administrator.
		/// </summary>
		Administrator = 0,
		User = 1,
		Guest = 2,
		/// <summary>
		/// A user not protected by a dongle; no stored state code maps to it.
		/// </summary>
		DongleUnprotected = 3,
		Active,
		Admin,
		Consultant,
		Disabled
	}
}
