/*
 * A WinForms row for one configured element: its name, a text box for the measured value, a unit
 * label, an error icon and a three-step scale. The constructor copies settings from a
 * BlutbildModuleElement and may build a broker handler from a type name it holds. Each edit of the
 * text goes through _enteredValue_TextChanged, which checks the text, maps the number onto the
 * scale through CalculateScaleValue, then raises ValueChanged and tells the broker handler. Writes
 * made by code (CurrentValue, SetUnit) clear _processData first, so that path is skipped and no
 * events fire.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application.Broker;
using System.Drawing;

namespace EvmeVio.Modules.OptionalModules.KleinesBlutbild {
  public partial class ElementUI : UserControl {
    public event EventHandler ValueChanged;
    private BlutbildModuleElement _element;
    private string _id;
    /// <summary>
    /// While false, _enteredValue_TextChanged does nothing, so text written by code is not checked
    /// or rescaled and raises no events.
    /// </summary>
    private bool _processData = true;
    private bool _scaleInverse;

    /// <summary>
    /// Null unless the element names a type that resolves and whose instance is an
    /// IElementBrokerHandler; when set, it gets the id and the parsed value after each accepted
    /// edit.
    /// </summary>
    public IElementBrokerHandler _brokerHandler;

    //1 mg/dl, 2 mmol/l
    private int _currentUnit = -1;

    /// <summary>
    /// Leaves _element null; members that read it (the Unit setter, InMilli, text handling,
    /// SetUnit) need the constructor that takes an element.
    /// </summary>
    public ElementUI(){
      InitializeComponent();
    }

    public ElementUI(BlutbildModuleElement element){
      _element = element;
      InitializeComponent();

      Id = element.Id;
      Unit = element.Unit;
      DisplayName = element.DisplayName;
      ScaleType = element.ScaleType;

      _enteredValue.ReadOnly = _element.ReadOnly;
      _scaleInverse = element.ScaleInverse;

      if (element.BrokerHandler!=null){
        // Type.GetType gives null for a name it cannot resolve, leaving _brokerHandler null; an
        // instance of another type is dropped by the as cast.
        Type handlerType = Type.GetType(element.BrokerHandler);
        if (handlerType!=null){
          _brokerHandler = handlerType.TryCreateInstance() as IElementBrokerHandler;
        }
      }
    }

    public string Id {
      get {
        return _id;
      }
      set {
        _id = value;
      }
    }

    public string DisplayName {
      get {
        return _displayName.Text;
      }
      set {
        _displayName.Text = value;
      }
    }

    public int UnitType {
      get {
        return _currentUnit;
      }
    }

    public ScaleType ScaleType {
      get {
        return _pictureScale.ScaleStructureType;
      }
      set {
        _pictureScale.ScaleStructureType = value;
      }
    }

    public string Unit {
      get {
        return _unit.Text;
      }
      set {
        if (_element.Unit==null){
          _unit.Text = String.Empty;
          return;
        } 
        _unit.Text = _element.Unit;
      }
    }

    /// <summary>
    /// Empty text reads as -1, the same marker the setter turns back into empty text; non-numeric
    /// text makes double.Parse throw, so CheckData has to pass first.
    /// </summary>
    public double CurrentValue {
      get {
        if (_enteredValue.Text == String.Empty) {
          return -1;
        }
        return double.Parse(_enteredValue.Text);
      }
      set {
        // With _processData off, the scale keeps its old value and neither ValueChanged nor the
        // broker hears of the new text.
        _processData = false;
        _pictureScale.Animate = false;
        if (value == -1) {
          _enteredValue.Text = String.Empty;
        }
        else {
          _enteredValue.Text = value.ToString();
        }
        _processData = true;
        _pictureScale.Animate = true;
      }
    }

    public bool InMilli {
      get {
        return _element.Milli;
      }
    }

    /// <summary>
    /// Unlike the CurrentValue setter, leaves _processData on, so the new text is checked, rescaled
    /// and reported like a typed edit.
    /// </summary>
    public void ChangeValue(double value) {
      if (value == -1) {
        _enteredValue.Text = String.Empty;
      }
      else {
        _enteredValue.Text = value.ToString();
      }
    }

    /// <summary>
    /// True for empty or numeric text, the same cases TextChanged accepts without showing the error
    /// icon.
    /// </summary>
    public bool CheckData() {
      if (_enteredValue.Text == String.Empty) {
        return true;
      }

      double val;
      return (double.TryParse(_enteredValue.Text, out val));
    }

    public int ScaleValue {
      get {
        return _pictureScale.Value;
      }
      set {
        _pictureScale.Animate = false;
        _pictureScale.Value=value;
        _pictureScale.Animate = true;
      }
    }

    private void _enteredValue_TextChanged(object sender, EventArgs e) {
      double val = -1;
      if (_processData) {
        if (!double.TryParse(_enteredValue.Text, out val) && _enteredValue.Text != String.Empty) {
          _enteredValue.ForeColor = Color.Red;
          _pictureError.Visible = true;
          _pictureScale.Value = -1;
        }
        else {
          _enteredValue.ForeColor = ForeColor;
          _pictureError.Visible = false;
          if (_enteredValue.Text == string.Empty) {
            val = -1;
            _pictureScale.Value = -1;
          }
          else {
            // Norm bounds are compared in unit 1 terms, so a value shown in unit 2 is first scaled
            // by the factor SetUnit uses for unit 1; with Milli, 5.55 becomes 5.55 × 18.0182 ≈
            // 100.
            if (_currentUnit == 2) {
              if (_element.Milli) {
                _pictureScale.Value = CalculateScaleValue(val * 18.0182);
              }
              else {
                _pictureScale.Value = CalculateScaleValue(val * 1.61);
              }
            }
            else {
              _pictureScale.Value = CalculateScaleValue(val);
            }
          }

          if (ValueChanged != null) {
            ValueChanged(this, new EventArgs());
          }

          if (_brokerHandler != null) {
            _brokerHandler.ValueChanged(_id, val);
          }
        }
      }
    }

    /// <summary>
    /// Uses the Male bounds when the customer's Gender is 0 and the Female bounds otherwise: below
    /// the minimum gives 0, inside the inclusive range 1, above the maximum 2, with 0 and 2 swapped
    /// when _scaleInverse is set. With bounds 4 and 10, 3 gives 0, 10 gives 1 and 11 gives 2.
    /// </summary>
    private int CalculateScaleValue(double value) {
      if (ModuleBroker.Instance.CurrentCustomer.Gender == 0) {
        if (value < _element.NormMinMale) {
          return _scaleInverse ? 2 : 0;
        }

        if (value >= _element.NormMinMale && value <= _element.NormMaxMale) {
          return 1;
        }

        if (value > _element.NormMaxMale) {
          return _scaleInverse ? 0 : 2;
        }

      }
      else {
        if (value < _element.NormMinFemale) {
          return _scaleInverse ? 2 : 0;
        }
        if (value >= _element.NormMinFemale && value <= _element.NormMaxFemale) {
          return 1;
        }
        if (value > _element.NormMaxFemale) {
          return _scaleInverse?0:2;
        }
      }

      // Reached only when no comparison holds, as with a NaN value.
      return -1;
    }

    /// <summary>
    /// Does nothing when the unit is already current or is neither 1 nor 2. The factors for 1 and 2
    /// are near reciprocals (18.0182 × 0.0554994… ≈ 1, 1.61 × 0.621 ≈ 1), so switching back and
    /// forth returns close to the first value.
    /// </summary>
    public void SetUnit(int unit) {
      if (unit != _currentUnit) {
        double d = 1;
        if (_element.Milli) {
          if (unit==2) {
            d = 0.0554994394556615;
            SetUnit(unit, GlobalizationManager.Instance.GetUIString(GetType(), "mmol/l"), d);
          }
          else if (unit==1){
            d = 18.0182;
            SetUnit(unit, GlobalizationManager.Instance.GetUIString(GetType(), "mg/dl"), d);
          }
        }
        else {
          if (unit == 2) {
            d = 0.621;
            SetUnit(unit, GlobalizationManager.Instance.GetUIString(GetType(), "mmol/l"), d);
          }
          else if (unit == 1) {
            d = 1.61;
            SetUnit(unit, GlobalizationManager.Instance.GetUIString(GetType(), "g/dl"),d);
          }
        }
      }
    }

    private void SetUnit(int unit, string text, double d) {
      _currentUnit = unit;
      // Only elements without a fixed unit get a new label and converted text; otherwise only
      // _currentUnit changes. Text 100 with d 0.0554994394556615 becomes 5.55 after rounding to
      // two places.
      if (_element.Unit==null){//muessen wir versuchen umzurechnen
          _unit.Text = text;

          _processData = false;
          double value;
          if (double.TryParse(_enteredValue.Text, out value)) {
            double newValue = value * d;
            _enteredValue.Text = Math.Round(newValue, 2).ToString();
          }
          _processData = true;
      }
    }

    /// <summary>
    /// Passes the inner box's focus changes on as focus events of this control.
    /// </summary>
    private void _enteredValue_Enter(object sender, EventArgs e) {
      OnGotFocus(e);
    }

    private void _enteredValue_Leave(object sender, EventArgs e) {
      OnLostFocus(e);
    }

  }
}
