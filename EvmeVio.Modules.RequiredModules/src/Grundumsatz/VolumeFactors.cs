/*
 * Lets the user pick one of six activity levels with radio buttons. The choice is exposed both as
 * an index from 0 to 5 (Value) and as a multiplier (CurrentFactor). User changes raise
 * FactorChanged, but changes through the Value setter don't. Focus entering or leaving any radio
 * button is forwarded as focus events of the whole control.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
	public partial class VolumeFactors : UserControl
	{
		public event EventHandler FactorChanged;
		private bool _sendEvent = true;

		public VolumeFactors()
		{
			InitializeComponent();

			//translation
			_group.Text = GlobalizationManager.Instance.GetUIString( GetType(), "headline" );
			_radioKeineBewegung.Text = GlobalizationManager.Instance.GetUIString( GetType(), "radioKeineBewegung" );
			_radioSitzen.Text = GlobalizationManager.Instance.GetUIString( GetType(), "radioSitzen" );
			_radioNormal.Text = GlobalizationManager.Instance.GetUIString( GetType(), "radioNormal" );
			_radioGehend.Text = GlobalizationManager.Instance.GetUIString( GetType(), "radioGehend" );
			_radioMeistGehend.Text = GlobalizationManager.Instance.GetUIString( GetType(), "radioMeistGehend" );
			_radioArbeit.Text = GlobalizationManager.Instance.GetUIString( GetType(), "radioArbeit" );

			//default value is 2
			Value = 2;
		}

		public double CurrentFactor
		{
			get
			{
				// Multipliers rise with activity from 1.2 to 2.4. With no button checked, the
				// getter falls back to 1.2, the same as no movement.
				if( _radioKeineBewegung.Checked ) return 1.2;
				if( _radioSitzen.Checked ) return 1.4;
				if( _radioNormal.Checked ) return 1.5;
				if( _radioGehend.Checked ) return 1.7;
				if( _radioMeistGehend.Checked ) return 1.9;
				if( _radioArbeit.Checked ) return 2.4;
				return 1.2;
			}
		}

		public int Value
		{
			get
			{
				if( _radioKeineBewegung.Checked ) return 0;
				if( _radioSitzen.Checked ) return 1;
				if( _radioNormal.Checked ) return 2;
				if( _radioGehend.Checked ) return 3;
				if( _radioMeistGehend.Checked ) return 4;
				if( _radioArbeit.Checked ) return 5;
				return -1;
			}
			set
			{
				// _sendEvent stays false while the buttons switch, so setting Value raises no
				// FactorChanged. A value outside 0 to 5 unchecks all buttons, which makes Value
				// return -1.
				_sendEvent = false;
				_radioKeineBewegung.Checked = ( value == 0 );
				_radioSitzen.Checked = ( value == 1 );
				_radioNormal.Checked = ( value == 2 );
				_radioGehend.Checked = ( value == 3 );
				_radioMeistGehend.Checked = ( value == 4 );
				_radioArbeit.Checked = ( value == 5 );
				_sendEvent = true;
			}
		}

		protected void SelectedFactorChanged( object sender, EventArgs args )
		{
			// CheckedChanged fires for both the button losing the check and the one gaining it.
			// Only the newly checked button raises FactorChanged, so one selection gives one
			// event.
			if( ( ( RadioButton )sender ).Checked && _sendEvent && FactorChanged != null )
			{
				FactorChanged( this, new EventArgs() );
			}
		}

		private bool _focus = false;

		private void _radio0_Enter( object sender, EventArgs e )
		{
			// _focus keeps GotFocus and LostFocus alternating, so repeated Enter or Leave events
			// never raise the same one twice in a row.
			if( !_focus )
			{
				_focus = true;
				base.OnGotFocus( e );
			}
		}

		private void _radio0_Leave( object sender, EventArgs e )
		{
			if( _focus )
			{
				_focus = false;
				base.OnLostFocus( e );
			}
		}
	}
}
