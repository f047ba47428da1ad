/*
 * Declares the statistics contracts. Report providers turn a customer's checks into report
 * parameters. Scales return start and end colours for an index. A manager registers providers by
 * name and writes location or group statistics to a file for a date range and gender filter.
 * IReportProvider and IDynamicReportProvider share display name, description, id and scale through
 * IStatisticsReportProvider.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Modules;
using System.Drawing;
using System.Xml;

namespace EvmeVio.Application.Statistics
{
    public interface IDynamicProviderCreator
    {
        /// <summary>
        /// Returns several dynamic providers at once; Configure passes XML settings in.
        /// </summary>
        IDynamicReportProvider[] CreateDynamicStatisticsProvider();
        void Configure(XmlNode config);
    }


    public interface IScale
    {
        int MinValue { get; }
        int MaxValue { get; }
        int Value { get; set; }
        // returns an array of 2 Colors. first=startcolor, second=endcolor 
        // the parameter defines the index of the value in the scale to return.
        Color[] GetValueColors(int index);
        /// <summary>
        /// Yields the colour pairs of the scale, one Color[] per entry, the same shape
        /// GetValueColors returns for a single index.
        /// </summary>
        IEnumerable<Color[]> GetColors();
    }

    public interface IReportParameterStyle
    {
        Color Color { get; }
    }

    public interface IStatisticsReportProvider
    {

        string DisplayName { get; }
        string Description { get; }
        string Id { get; }

        IScale ReportScale { get; }
        
    }

    public interface IDynamicReportProvider : IStatisticsReportProvider
    {
        IReportParameter[] GetReport(int sessionId, Customer customer, Check check);
    }

    public interface IReportProvider : IStatisticsReportProvider
    {
        IReportParameterStyle Style { get; }
        string ReportParameterUnit { get; }
        bool ShowDetails { get; set; }
        bool IsProgressProvider { get; set; }
        IEnumerable<Axis> Axes { get; }
        void InitializeAxisData(IEnumerable<Axis> axes);
        /// <summary>
        /// Returns object, matching the untyped Parameter values of the parameters it receives.
        /// </summary>
        object CreateAverage(IReportParameter[] parameter);
        IReportParameter[] GetReport(int sessionId, Customer customer);
        /// <summary>
        /// The overloads take no checks, a sorted check array, or one check with a provider id; the
        /// single-check form returns one parameter instead of an array.
        /// </summary>
        IReportParameter[] GetReport(int sessionId, Customer customer, Check[] sortedChecks);
        IReportParameter GetReport(int sessionId, string reportproviderId, Customer customer, Check check);

        /// <summary>
        /// Both the first-check and last-check lookups read from an already sorted check array.
        /// </summary>
        IReportParameter GetLastCheckParameter(int sessionId, Customer customer, Check[] sortedChecks);
        IReportParameter GetFirstCheckParameter(int sessionId, Customer customer, Check[] sortedChecks);

        // wenn report parameter aus einem Check durch ein Modul zusammengestellt werden
        string ModuleId { get; }
    }

    public interface IReportParameter
    {
        string ReportParameterId { get; }
        DateTime DataTime{ get; }
        Type ParameterType { get; }
        object Parameter { get; }
        int ScaleIndex { get; }
    }

    public interface IStatisticsManager
    {
        string[] RegisteredProviders { get; }
        /// <summary>
        /// Providers are keyed by name strings for adding, removing and lookup.
        /// </summary>
        void AddReportProvider(string name, IReportProvider provider);
        void RemoveReportProvider(string name);
        IReportProvider GetProvider(string name);

        /// <summary>
        /// Both statistics methods report through a progress callback and take an output filename
        /// and a file type, which may be None, Pdf or CSV.
        /// </summary>
        void CreateLocationStatistics(IEvmeVioProgressCallback callback, CRMLocation location, DateTime from, DateTime to, GenderFilterType genderFilter, string filename , StatisticsFileType fileType);

        void CreateGroupCheckStatistics(IEvmeVioProgressCallback callback, Group group, DateTime from, DateTime to, GenderFilterType genderFilter, string filename, StatisticsFileType fileType);
    }
}
