/*
 * Base for settings objects whose public properties are bound by ControlNameAttribute to named
 * child controls and stored as flat XML. Update copies property values into the controls. ApplyTo
 * does the same once, remembers the control and subscribes to each named change event so edits
 * flow back into the properties; CleanUp removes those subscriptions. Subclass setters call
 * PropertyChanged, which re-runs Update unless BeginInit is active. The _run flag ends the loop in
 * which a control event sets a property that would start another Update. FromXml starts from
 * GenerateNew defaults and overwrites the properties named by the root's child elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using EvmeVio.Application.Reminder;
using EvmeVio.Localization;
using log4net;

namespace EvmeVio.Application.Configuration
{
    public class ConfigBase
    {
        /// <summary>
        /// Every handler ApplyTo attached, keyed by the delegate, together with the event and
        /// control needed to detach it in CleanUp.
        /// </summary>
        private readonly Dictionary<Delegate, EventInfoContainer> _eventHandlers = new Dictionary<Delegate, EventInfoContainer>();
        /// <summary>
        /// Per control name, the value last recorded by a property whose attribute sets Override; a
        /// non-null entry stops non-override properties from writing to that control.
        /// </summary>
        private readonly Dictionary<string, object> _masterValues = new Dictionary<string, object>();

        private ILog _logger;
        private Control _appliedTo;
        /// <summary>
        /// Set between BeginInit and EndInit so that property setters do not push values to
        /// controls while an object is being filled.
        /// </summary>
        private bool _init;
        /// <summary>
        /// True while Update is looping, so a nested Update triggered by a control's change event
        /// returns immediately.
        /// </summary>
        private bool _run;

        protected ConfigBase()
        {
            _logger = LogManager.GetLogger(GetType());
        }

        protected void BeginInit()
        {
            _init = true;
        }

        protected void EndInit()
        {
            _init = false;
        }

        protected void PropertyChanged()
        {
            if (_init)
                return;

            if (_appliedTo != null)
                Update(_appliedTo);

        }
        
    
        public virtual void CleanUp()
        {
            foreach (var eventInfo in _eventHandlers)
            {
                var eventHandler = eventInfo.Key;
                eventInfo.Value.RemoveEventHandler(eventHandler);
            }
            // Clearing the reference is what allows ApplyTo to bind to a control again.
            _appliedTo = null;
        }
        
        public virtual void ApplyTo(Control control)
        {
            // A configuration binds to at most one control until CleanUp runs; a second ApplyTo
            // call or a null control is ignored.
            if(_appliedTo != null || control == null)
                return;
                
            _appliedTo = control;
            // The extra action runs after each control has received its value, so the subscription
            // made there does not echo that first write back into the property.
            Update(control, (info, controlNameAttribute, ctlProperty, ctl) =>
            {
                var ctlType = ctl.GetType();
                if (!string.IsNullOrEmpty(controlNameAttribute.ChangeEvent))
                {
                    // If the control type has no event of this name, this is null and the access
                    // below throws; Update catches it, shows it in a message box and skips the
                    // remaining bindings.
                    var changeEventInfo = ctlType.GetEvent(controlNameAttribute.ChangeEvent);
                    var act = new Action<object, EventArgs>((s, args) => 
                    {
                        try
                        {
                            // The handler reads the control's bound property at event time, not a
                            // value captured when it was attached.
                            var value = ctlProperty.GetValue(ctl, null);

                            if(!string.IsNullOrEmpty(value.ToString()))
                            {
                                // Converts the control's value into the setting's type; a value
                                // that cannot be converted throws and is only logged by the catch
                                // below.
                                var converted = Convert.ChangeType(value, info.PropertyType);
                                if (info.PropertyType == typeof(bool) || converted != GetDefaultForValueType(info.PropertyType))
                                {
                                    // Only update if the property has actually changed; bools are always taken because False is their default value
                                    info.SetValue(this, converted, null);
                                }
                            }
                            else
                            {
                                // An empty control value resets the setting to its sentinel
                                // default, for example Int32.MinValue for an int, or to null for a
                                // reference type.
                                info.SetValue(this, info.PropertyType.IsValueType ? GetDefaultForValueType(info.PropertyType) : null, null);
                            }
                        }
                        catch (Exception exc)
                        {
                            _logger.Error("Error while processing value: ", exc);
                        }
                    });
                    Delegate eventHandler = null;
                    // The delegate must match the event's handler type: generic handler types get
                    // EventHandler<EventArgs>, all others a plain EventHandler.
                    if (changeEventInfo.EventHandlerType.IsGenericType)
                    {
                        eventHandler = new EventHandler<EventArgs>(act);
                    }
                    else
                    {
                        eventHandler = new EventHandler(act);
                    }
                    // Recorded before subscribing so that CleanUp can find and remove it later.
                    _eventHandlers.Add(eventHandler, new EventInfoContainer { EventInfo = changeEventInfo, Control = ctl});
                    changeEventInfo.AddEventHandler(ctl, eventHandler);
                }
            });
        }

        /// <summary>
        /// Returns the value that marks a numeric setting as unset: the minimum of the integer
        /// types and of Single, negative infinity for Double, and for any other type a new instance
        /// from Activator, which is false for bool.
        /// </summary>
        private object GetDefaultForValueType(Type propertyType)
        {
            if (propertyType == typeof(Int32))
            {
                return Int32.MinValue;
            }
            else if (propertyType == typeof(Int16))
            {
                return Int16.MinValue;
            }
            else if (propertyType == typeof(Int64))
            {
                return Int64.MinValue;
            }
            else if (propertyType == typeof(Single))
            {
                return Single.MinValue;
            }
            else if (propertyType == typeof(Double))
            {
                return Double.NegativeInfinity;
            }
            else if (propertyType == typeof(Byte))
            {
                return Byte.MinValue;
            }
            else
            {
                return Activator.CreateInstance(propertyType);
            }
            
            
        }

        public virtual void Update(Control control)
        {
            if(control == null)
                return;
            
            Update(control, null);
        }

        private void Update(Control control, Action<PropertyInfo, ControlNameAttribute, PropertyInfo, Control> additionalAction)
        {
            if (_run || (control == null))
                return;

            _run = true;

            try
            {
                // The candidate controls are gathered once per pass from GetChildControls and
                // matched by Name below; the first control with a matching Name is used.
                var controls = control.GetChildControls();

                foreach (var prop in GetType().GetProperties())
                {
                    foreach (ControlNameAttribute attribute in prop.GetCustomAttributes(typeof(ControlNameAttribute), true))
                    {
                        var name = attribute.ControlName;
                        var ctl = controls.FirstOrDefault(c => c.Name == name);
                        if (ctl == null)
                        {
                            _logger.Error("ConfigBase:" + string.Format("Control \"{0}\" not found", name));
                            // A missing control is logged and reported to the user, and only that
                            // binding is skipped.
                            MessageBox.Show(string.Format("Control \"{0}\" not found", name));
                            continue;
                        }
                        var ctlProperty = ctl.GetType().GetProperty(attribute.PropertyName);
                        var value = prop.GetValue(this, null);
                        // An override property always writes its control and records its value as
                        // the master value; a true bool is recorded as null, so it does not block
                        // other bindings.
                        if (attribute.Override)
                        {
                            var newValue = value;
                            if (newValue is bool && (bool)newValue)
                                newValue = null;
                            SetMasterValue(name, newValue);
                        }
                        // Without override, a property writes only if no master value exists for
                        // that control and either its value, compared through ToInt, differs from
                        // the sentinel default or it is a bool. Example: an int holding 0 differs
                        // from Int32.MinValue and is written; one holding Int32.MinValue leaves
                        // the control unchanged.
                        if (attribute.Override || (GetMasterValue(name) == null && (value.ToInt() != GetDefaultForValueType(prop.PropertyType).ToInt() || prop.PropertyType == typeof(bool))))
                        {
                            // Setting the control may raise its change event, whose handler
                            // reaches the property setters, but the nested Update then stops at
                            // the _run guard.
                            ctlProperty.SetValue(ctl, Convert.ChangeType(value, ctlProperty.PropertyType), null);
                        }

                        if (additionalAction != null)
                            additionalAction(prop, attribute, ctlProperty, ctl);
                    }
                }
            }
            catch(Exception exce)
            {
                // Any failure ends the remaining bindings of this pass and is shown to the user
                // with Common.Error as the caption.
                MessageBox.Show(exce.ToString(), Common.Error);
            }
            finally
            {
                // Reset even after a failure; otherwise every later Update would return at once.
                _run = false;
            }
        }
        
        private void SetMasterValue(string name, object value)
        {
            if (_masterValues.ContainsKey(name))
            {
                _masterValues[name] = value;
                return;
            }
            
            _masterValues.Add(name, value);
        }
        
        private object GetMasterValue(string name)
        {
            if (_masterValues.ContainsKey(name))
            {
                return _masterValues[name];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Activator needs a public parameterless constructor; BeginInit stops the setters called
        /// below from pushing values to controls.
        /// </summary>
        public static TType GenerateNew<TType>() where TType : ConfigBase
        {
            var result = Activator.CreateInstance<TType>();
            result.BeginInit();
            foreach (var prop in result.GetType().GetProperties())
            {
                // Force property to write its value in XML (default values do not get saved otherwise)!
                prop.SetValue(result, prop.GetValue(result, null), null);
            }
            result.EndInit();
            return result;
            
        }

        public static TType FromXml<TType>(string xml) where TType : ConfigBase
        {
            // Only null falls back to defaults; an empty string reaches XDocument.Parse and
            // throws.
            if (xml == null)
                return GenerateNew<TType>();

            return FromXml<TType>(XDocument.Parse(xml));
        }

        public static TType FromXml<TType>(XDocument document) where TType : ConfigBase
        {
            var config = GenerateNew<TType>();
            var type = typeof(TType);


            config.BeginInit();
            var rootElement = document.Root;
            // A document without a root element yields the unchanged GenerateNew defaults.
            if (rootElement != null)
                foreach (var item in rootElement.Elements())
                {

                    // Case Sensitive!!!
                    var n = item.Name;
                    // GetProperty is case-sensitive, so the element name goes through
                    // UpperCaseFirst before the lookup.
                    n = n.UpperCaseFirst();

                    // Unknown element names and properties marked XmlIgnore are skipped without
                    // notice, and the root element's own name is never checked.
                    var prop = type.GetProperty(n.LocalName);
                    if (prop != null && !prop.IsDefined(typeof(XmlIgnoreAttribute), true))
                        prop.SetValue(config, item.Value.ChangeType(prop.PropertyType), null);
                }
            // Values read here reach controls only when Update or ApplyTo is called afterwards.
            config.EndInit();
            return config;
        }
        
        public virtual XElement ToXml()
        {
            var type = GetType();
            // The root is named after the runtime type, so each subclass writes its own class
            // name.
            var root = new XElement(type.Name);
            foreach (var item in type.GetProperties())
            {
                if (item.IsDefined(typeof(XmlIgnoreAttribute), true))
                    continue;

                var name = item.Name;

                // XElement formats the value by its content rules, for example a bool as "true" or
                // "false"; FromXml maps these back by element name alone.
                root.Add(new XElement(name, item.GetValue(this, null)));
            }
            return root;
        }
    }
}
