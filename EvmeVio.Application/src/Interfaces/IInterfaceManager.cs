/*
 * Disposable registry of interfaces that is started first and then queried by id for availability
 * or the interface itself.
 */
using System;



namespace EvmeVio.Application.Interfaces

{
	/// <summary>
	/// Summary description for IInterfaceManager.
	/// </summary>
	public interface IInterfaceManager : IDisposable
	{				
		bool InterfacesAvailable { get; }

		void Start();		
		bool IsInterfaceAvailable(string id);
		IEvmeVioInterface GetInterface(string id);
		IEvmeVioInterface TryGetInterface(string id);
	}
}
