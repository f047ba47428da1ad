/*
 * Module whose left and right sides can be locked separately.
 */
using System.Windows.Forms;


namespace EvmeVio.Application.Modules
{
	public interface ILockableModule
	{
		void LockLeft(bool isLocked);
		void LockRight(bool isLocked);
	}
}
