using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.ComponentModel;

namespace EvmeVio.GUI.Controls.WPFTools
{
  /// <summary>
  /// Hilfsobjekt für Tastenkombis für Funktionen.
  /// </summary>
  public class KeyBinding : InputBinding
  {
    /// <summary>
    /// Die Eigenschaft Command der Basisklasse InputBinding. Wird genutzt, um dort eine weiterleitung auf Command einzurichten.
    /// </summary>
    public static readonly DependencyProperty CommandBaseProperty = InputBinding.CommandProperty;

    /// <summary>
    /// Eigenschaft zur Steuerung der Funktion.
    /// </summary>
    public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(KeyBinding), new FrameworkPropertyMetadata(EvmeVio.GUI.Controls.ViewModel.Generic.Commands.Command.Empty));

    /// <summary>
    /// Parameter für die Funktion, falls nötig.
    /// </summary>
    public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(KeyBinding), new FrameworkPropertyMetadata(null));

    /// <summary>
    /// Ziel der Funktion.
    /// </summary>
    public static readonly DependencyProperty CommandTargetProperty = DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(KeyBinding), new FrameworkPropertyMetadata(null));

    /// <summary>
    /// Eigenschaft für die Tastenkombination. Basisklassen List überschrieben und auf Key weiterleiten.
    /// </summary>
    public static readonly DependencyProperty GestureProperty = DependencyProperty.Register("Gesture", typeof(InputGesture), typeof(KeyBinding), new FrameworkPropertyMetadata(null));

    /// <summary>
    /// A letter or digit set as Key while there is no gesture yet, kept until Modifiers is set.
    /// </summary>
    private Key _key;

    /// <summary>
    /// Eigenschaft für die Tastenkombination.
    /// </summary>
    [ValueSerializer(typeof(KeyGestureValueSerializer))]
    [TypeConverter(typeof(KeyGestureConverter))]
    public override InputGesture Gesture
    {
      // Any gesture that is not a KeyGesture reads as null. The casts in Modifiers and Key
      // therefore only ever see null or a KeyGesture.
      get { return base.Gesture as KeyGesture; }
      set
      {
        // Only KeyGesture is accepted. A MouseGesture, and null as well, fail the type test and
        // throw ArgumentException.
        if (value is KeyGesture)
          base.Gesture = value;
        else
          throw new ArgumentException("Expected KeyGesture");
      }
    }

    /// <summary>
    /// Eigenschaft der Tastenkombination. Steuert und gibt die modifier zurück.
    /// </summary>
    public ModifierKeys Modifiers
    {
      get { return Gesture != null ? ((KeyGesture)Gesture).Modifiers : ModifierKeys.None; }
      set
      {
        // A KeyGesture's key and modifiers cannot be changed in place, so every change builds a
        // new gesture that carries over the other half. Without a gesture, the key kept by Key
        // is used, or Key.None if Modifiers is set first.
        if (Gesture == null)
          Gesture = new KeyGesture(_key, value);
        else
          Gesture = new KeyGesture(((KeyGesture)Gesture).Key, value);
      }
    }

    /// <summary>
    /// Eigenschaft der Tastenkombination. Steuert und gibt die Taste zurück.
    /// </summary>
    public Key Key
    {
      get { return Gesture != null ? ((KeyGesture)Gesture).Key : _key; }
      set
      {
        // Without an existing gesture the key starts with no modifiers. A letter or digit
        // without modifiers is no valid KeyGesture, so it is kept until Modifiers is set.
        // Setting Modifiers afterwards keeps this key.
        if (Gesture == null && value >= Key.D0 && value <= Key.Z)
          _key = value;
        else if (Gesture == null)
          Gesture = new KeyGesture(value, ModifierKeys.None);
        else
          Gesture = new KeyGesture(value, ((KeyGesture)Gesture).Modifiers);
      }
    }

    #region Generated Code

    /// <summary>
    /// Gesture stays null until Gesture, Modifiers or a Key other than a letter or digit is set.
    /// </summary>
    public KeyBinding()
    {
    }

    public KeyBinding(ICommand command, KeyGesture gesture)
      : base(command, gesture)
    {
    }

    /// <summary>
    /// Key and modifiers are wrapped in one KeyGesture, so a binding made here always passes the
    /// KeyGesture rule.
    /// </summary>
    public KeyBinding(ICommand command, Key key, ModifierKeys modifiers)
      : base(command, new KeyGesture(key, modifiers))
    {
    }

    #endregion Generated Code
  }
}
