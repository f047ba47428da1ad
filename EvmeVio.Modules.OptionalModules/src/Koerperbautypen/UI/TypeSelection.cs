/*
 * A seven-choice picker: each radio button sets the scale control to its index 0 to 6 and, for a
 * user click, raises ValueChanged. The public Value is one-based, 1 to 7, with 0 meaning nothing
 * chosen. The scale's Animate flag doubles as a guard: the Value setter turns it off while it
 * checks buttons, so the CheckedChanged handlers still set the scale but OnValueChanged stays
 * silent.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.Modules.OptionalModules.Koerperbautypen.UI {
  public partial class TypeSelection : UserControl {

    public event EventHandler ValueChanged;

    public TypeSelection() {
      InitializeComponent();
    }

    private void OnValueChanged() {
      if (_pictureScaleMesomorph.Animate && ValueChanged != null) {
        ValueChanged(this, new EventArgs());
      }
    }

    public string LabelText {
      get {
        return _labelMesomorph.Text;
      }
      set {
        _labelMesomorph.Text = value;
      }
    }

    private void _rb1_CheckedChanged(object sender, EventArgs e) {
      if (_rb1.Checked) {
        _pictureScaleMesomorph.Value = 0;
        OnValueChanged();
      }
    }

    private void _rb2_CheckedChanged(object sender, EventArgs e) {
      if (_rb2.Checked) {
        _pictureScaleMesomorph.Value = 1;
        OnValueChanged();
      }
    }

    private void TypeSelection_Load(object sender, EventArgs e) {

    }

    private void _rb3_CheckedChanged(object sender, EventArgs e) {
      if (_rb3.Checked) {
        _pictureScaleMesomorph.Value = 2;
        OnValueChanged();
      }
    }

    private void _rb4_CheckedChanged(object sender, EventArgs e) {
      if (_rb4.Checked) {
        _pictureScaleMesomorph.Value = 3;
        OnValueChanged();
      }
    }

    private void _rb5_CheckedChanged(object sender, EventArgs e) {
      if (_rb5.Checked) {
        _pictureScaleMesomorph.Value = 4;
        OnValueChanged();
      }
    }

    private void _rb6_CheckedChanged(object sender, EventArgs e) {
      if (_rb6.Checked) {
        _pictureScaleMesomorph.Value = 5;
        OnValueChanged();
      }
    }

    private void _rb7_CheckedChanged(object sender, EventArgs e) {
      if (_rb7.Checked) {
        _pictureScaleMesomorph.Value = 6;
        OnValueChanged();
      }
    }

    /// <summary>
    /// The getter adds one to the scale value, so an empty scale at -1 reads as 0. Setting 3 puts
    /// the scale at 2 and checks only _rb3; any value outside 1 to 7 unchecks every button.
    /// </summary>
    public int Value {
      get {
        return _pictureScaleMesomorph.Value + 1;
      }
      set {
        _pictureScaleMesomorph.Animate = false;
        _pictureScaleMesomorph.Value = value - 1;
        _rb1.Checked = (value == 1);
        _rb2.Checked = (value == 2);
        _rb3.Checked = (value == 3);
        _rb4.Checked = (value == 4);
        _rb5.Checked = (value == 5);
        _rb6.Checked = (value == 6);
        _rb7.Checked = (value == 7);
        _pictureScaleMesomorph.Animate = true;
      }
    }

    /// <summary>
    /// Sets Value to 0, which clears every button and puts the scale at -1 without raising
    /// ValueChanged.
    /// </summary>
    public void Reset() {
      Value = 0;
    }

  }

}
