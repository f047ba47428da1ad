/*
 * Provides an AbstractDongle whose license data comes from the activation service rather than from
 * hardware. OnInit builds a HardwareLockedDongleData; if that construction throws, it shows a
 * firewall warning and rethrows as UsermanagerException 600304 with the cause attached. When the
 * GUI activates, a timer is started and the base activation runs. About a second later the first
 * tick stops the timer, raises one logout and then a login, so listeners see a single logout/login
 * cycle.
 */
using System;
using System.Windows.Forms;


namespace EvmeVio.Application.Dongle.HardwareLocked
{
    public class HardwareLockedDongle : AbstractDongle
    {
        private HardwareLockedDongleData _data;
        private System.Threading.Timer _timer;
        private bool _isThrown;

        public override string DongleDescriptionString
        {
            get
            {
                return "Hardware locked license";
            }
        }

        protected override AbstractDongleData GetDongleData()
        {
            return this._data;
        }

        protected override bool ValidatePinCode(byte[] pincode)
        {
            return true;
        }
        #region Initalize

        protected override void OnInit(IInitCallback callback)
        {
            try
            {
                this._data = new HardwareLockedDongleData();
            }
            catch (Exception exe)
            {
                ApplicationHelperTools.ShowWarning(Localization.Application.HardwareLocked_FirewallWarning, Localization.Application.HardwareLocked_FirewallWarningDescription, false, false);
                throw new UsermanagerException(600304, exe);
            }
        }
        #endregion

        protected override void OnDispose()
        {
            // ReSharper disable once UseNullPropagation
            if (this._timer != null)
            {
                this._timer.Change(-1, -1);
            }
        }

        public override void OnGUIActivated()
        {
            // The first tick comes after 1000 ms; the 25000 ms period never takes effect because
            // the tick disables the timer at once.
            this._timer = new System.Threading.Timer(this.OnTimerTick, null, 1000, 25000);
            base.OnGUIActivated();
        }

        public void OnTimerTick(object obj)
        {
            this._timer.Change(-1, -1);
            
            if (!this._isThrown)
            {
                this.OnUserLogout();
                this._isThrown = true;
            }

            this.OnUserLogin();            
        }
    }
}
