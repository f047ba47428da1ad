using System;
using System.Xml;

using EvmeVio.Application.Broker;

namespace EvmeVio.Application.Interfaces

{
	public interface IEvmeVioInterface : IDisposable
	{
		string Id { get; }
		bool IsActive { get; }

		event InterfaceDataReceivedEventHandler DataReceived;

		void StartUp();
		void Stop();
		void RegisterWatchers(IModuleBroker broker);
		void RegisterToWatchers(IModuleBroker broker);
		void Configure(InterfaceInformation interfaceInformation, bool useLocalConfig, XmlNode xmlNode);
		void RefreshConfiguration(string config);
	}

	/// <summary>
	/// The sender is typed as IEvmeVioInterface rather than object, so handlers need no cast.
	/// </summary>
	public delegate void InterfaceDataReceivedEventHandler(IEvmeVioInterface sender, EventArgs args);

	/// <summary>
	/// There are no explicit values, so Active is 0 and a default InterfaceStateIcon is Active.
	/// </summary>
	public enum InterfaceStateIcon
	{
		Active,
		Inactive,
		Error,
		Warning
	}
}
