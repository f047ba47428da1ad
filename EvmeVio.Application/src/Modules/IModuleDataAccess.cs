/*
 * Load, store, update and delete operations for module data objects, each in two overloads: one
 * with a session id and one without. Loads take the data type plus filter and order strings and
 * return either one object or an array.
 */
using System;
using EvmeVio.Application.Database;

namespace EvmeVio.Application.Modules
{
	public interface IModuleDataAccess
	{
		AbstractDataObject LoadModuleData(int session, Type datatype, string filter, string order);
		AbstractDataObject LoadModuleData(Type datatype, string filter, string order);
		AbstractDataObject[] LoadModuleDataArray(int session, Type datatype, string filter, string order);
		AbstractDataObject[] LoadModuleDataArray(Type datatype, string filter, string order);
		bool StoreModuleData(int session, AbstractDataObject data);
		bool StoreModuleData(AbstractDataObject data);
		bool UpdateModuleData(int session, AbstractDataObject data);
		bool UpdateModuleData(AbstractDataObject data);
		bool DeleteModuleData(int session, AbstractDataObject data);
		bool DeleteModuleData(AbstractDataObject data);
	}
}
