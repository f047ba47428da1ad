/*
 * Contract that every pluggable module implements. It covers identity and info, activation and
 * usage flags, dependency lists in both directions, and controllers for UI, data and printing. A
 * module is set up through Initialize with its id, info, XML configuration and data object types,
 * and joins a broker through RegisterToWatchers.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using EvmeVio.Application.Database;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Modules
{
    /// <summary>
    /// Summary description for IModule.
    /// </summary>
    public interface IModule : IDisposable
    {
        // Specific properties
        string ID { get; }
        ModuleInfo Info { get; }

        /// <summary>
        /// IsActive and InUse can be set from outside, while AutoActivate, AvoidUse and Required
        /// are read-only.
        /// </summary>
        bool IsActive { get; set; }
        bool AutoActivate { get; }

        bool InUse { get; set; }
        bool AvoidUse { get; }

        bool Required { get; }

        long ActivationCode { get; }
        Image Icon { get; }

        List<ModuleDependency> DependenciesFrom { get; }
        List<ModuleDependency> DependenciesTo { get; }

        IModuleController Controller { get; }
        IModuleDataController DataController { get; }
        IModulePrintController PrintController { get; }

        ModuleDescriptionStatisticsConfig[] Statistics { get; set; }

        // Module control functions
        bool Initialize(string id, ModuleInfo info, XmlNode configuration, Type[] dataObjectTypes);
        void RegisterToWatchers(IModuleBroker broker);
    }
}
