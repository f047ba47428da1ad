using System;
using System.IO;
using System.Reflection;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Interfaces;

namespace EvmeVio.Tests.BodyScales
{
    /// <summary>
    /// An interface as the desktop's InterfaceFactory builds it from the description file its part
    /// ships (configuration/interfaces), with the settings entry (InterfaceConfigurationManager) the
    /// factory registers in the "interfaces" category. The factory itself registers the entry with
    /// the running program, which stops at the licence check here, so the steps are taken one by one.
    /// </summary>
    public sealed class DescribedInterface
    {
        private static readonly Assembly Application = typeof(IEvmeVioInterface).Assembly;

        public DescribedInterface(string part, string file)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", part, "configuration", "interfaces", file);
            Description = (InterfaceDescription)typeof(InterfaceDescription)
                .GetMethod("FromFile", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { path });
            Interface = (IEvmeVioInterface)Activator.CreateInstance(Type.GetType(Description.InterfaceControllerType, true));
            Interface.Configure(Description.Info, Description.ConfigurationManager.UseLocalConfig, Description.Configuration);
            Settings = (IUserConfigurable)Activator.CreateInstance(
                Application.GetType("EvmeVio.Application.Interfaces.InterfaceConfigurationManager"),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { Description.ConfigurationManager, Interface }, null);
        }

        public InterfaceDescription Description { get; }

        public IEvmeVioInterface Interface { get; }

        public IUserConfigurable Settings { get; }

        public T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }
}
