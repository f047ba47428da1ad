/*
 * A module's data side: it is initialized with customers, loads, registers, updates and deletes
 * data within a session, and keeps one temporary object per customer.
 */
using System.Collections.Generic;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Modules
{
	public interface IModuleDataController
	{
		bool Initialize(Customer[] customers);
		bool LoadData(int session, Dictionary<Customer, Check> checks);
		bool RegisterDataTypes(int session);
		bool UpdateDatabaseEntry(int session, Dictionary<Customer, Check> checks);
		bool DeleteDatabaseEntriesForCheck(int session, Check check);
		void SetTempStore(Customer customer, object obj);
		object GetTempStore(Customer customer);
	}
}
