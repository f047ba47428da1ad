/*
 * Pairs a data type with a list of its module records; the list is held by reference, and only
 * this assembly can create one.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Application.Modules
{
    public class ModuleDataSet
    {
        internal ModuleDataSet(Type type, List<AbstractModuleData> data)
        {
            this.DataType = type;
            this.DataSet = data;
        }

        public Type DataType { get; private set; }

        public List<AbstractModuleData> DataSet { get; private set; }
    }
}
