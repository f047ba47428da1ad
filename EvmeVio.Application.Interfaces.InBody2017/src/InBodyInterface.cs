/*
 * Drives an InBody 2017 scale connection for the application. ProcessUserConfiguration turns the
 * stored XML into InBodyUserConfig. StartUpService then creates an Inbody2017Controller, connects
 * it to the configured port only when that config is active, and updates the status-bar icon.
 * IsActive, StartMeasurement and the progress control all depend on that state, so measurements
 * succeed only after a successful start-up. RegisterWatchers hands this instance to other modules
 * through the broker.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.InBody2017.Controls;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;
using System;
using System.IO.Ports;
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.InBody2017
{
    public class InBodyInterface : BaseEvmeVioInterface
    {
        private Inbody2017Controller _controller;
        private InBodyUserConfig _userConfig;

        /// <summary>
        /// Returns true if the interface is ready for operation.
        /// </summary>
        public bool InterfaceReady
        {
            get
            {
                // All four conditions must hold, so an inactive config or a failed connection
                // means not ready, even when a controller exists.
                return this._userConfig != null && this._userConfig.IsActive && this._controller != null && this._controller.ConnectionEstablished;
            }
        }

        /// <summary>
        /// Returns the Headline to be shown in a popup for starting measurmeents.
        /// </summary>
        /// <returns></returns>
        public string PopupHeadline()
        {
            // Reads the port name from _userConfig, so it expects ProcessUserConfiguration or
            // StartUpService to have set it first.
            return string.Format(EvmeVio.Localization.Application.Inbody2017_PopupHeadline, this._userConfig.Portname);
        }

        protected override void CleanUp()
        {
        }

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
        }

        public override bool IsActive { get { return InterfaceReady; } }

        protected override void ProcessUserConfiguration(string userConfig)
        {
            this._userConfig = InBodyUserConfig.FromXml(userConfig);
        }

        protected override void ShutDownService()
        {
            if (_controller != null)
            {
                this._controller.Shutdown();
            }
        }

        protected override void StartUpService()
        {
            // Without user configuration a default object is used; its IsActive is false, so
            // nothing is started.
            if (this._userConfig == null) this._userConfig = new InBodyUserConfig();
            if (this._userConfig.IsActive)
            {
                // The controller is kept across start-ups and reused, and EstablishConnection is
                // called on it each time.
                if (this._controller == null)
                {
                    this._controller = new Inbody2017Controller();
                }
                if (this._controller != null)
                {
                    this._controller.EstablishConnection(this._userConfig.Portname);
                }
                // The icon shows the connection result; for an inactive config the icon is not
                // touched here.
                this.SetStatusBarIcon(this._controller.ConnectionEstablished);
            }
        }

        public Inbody2017Data StartMeasurement(Customer customer, double height)
        {
            if (this.InterfaceReady)
            {
                // Passes the customer's internal id, gender and age with the given height; when
                // InterfaceReady is false the method returns null instead.
                Inbody2017Data wk = this._controller.StartMeasurement(customer.Internal.InternalId, customer.Gender, height, customer.GetAge());
                return wk;
            }
            return null;
        }

        internal void SetStatusBarIcon(bool isActive)
        {
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(
                StatusInfoType.IconText,
                isActive ? EvmeVio.Localization.Application.Inbody2017_Active : EvmeVio.Localization.Application.Inbody2017_InActive,
                "InBody2017", isActive ? Properties.Resources.InBodyIconActive : Properties.Resources.InBodyIconInactive));
        }

        public override void RegisterWatchers(IModuleBroker broker)
        {
            // Other modules get this instance by asking the broker for the "InBody2017Scale"
            // service, whose delegate returns this.
            broker.AddModuleService("InBody2017Scale", new Inbody2017InterfaceDelegate(this.GetInterface));
            base.RegisterWatchers(broker);
        }

        private InBodyInterface GetInterface()
        {
            return this;
        }

        public Inbody2017ProgressControl GetProgressControl()
        {
            var control = new Inbody2017ProgressControl();
            if (_controller != null)
            {
                // Without a controller the control receives no progress messages, but it is still
                // returned with its port info set.
                _controller.InbodyProgressMessage += new EventHandler<InbodyProgressEventArgs>(control.ReceiveProgressMessage);
            }
            control.PortInfo = _userConfig.Portname;
            return control;
        }
    }

}
