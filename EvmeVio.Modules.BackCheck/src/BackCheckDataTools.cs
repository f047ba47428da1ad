namespace EvmeVio.Modules.BackCheck
{
    using EvmeVio.Modules.BackCheck.InterfaceModule;
    using EvmeVio.Modules.BackCheck.MeasureModule;

    /// <summary>
    /// Where stored back check values came from, and the side of the force relation.
    /// </summary>
    internal static class BackCheckDataTools
    {
        /// <summary>
        /// The interface module's scores only come from the device: a record with a total score is
        /// from the interface, one without is unused.
        /// </summary>
        internal static DataSource GetDataSource(ModuleData data)
        {
            return data.TotalScore < 0 ? DataSource.Unused : DataSource.FromInterface;
        }

        /// <summary>
        /// A measure record without forces is unused; the device sends recommendations with its
        /// forces, manual input has none (it passes -1 for them). Written as the report's
        /// dataSource attribute.
        /// </summary>
        internal static string GetDataSource(BackCheckModuleData data)
        {
            DataSource source;
            if (data.ForceA < 0 && data.ForceB < 0)
            {
                source = DataSource.Unused;
            }
            else if (data.ForceARecommendation >= 0 || data.ForceBRecommendation >= 0)
            {
                source = DataSource.FromInterface;
            }
            else
            {
                source = DataSource.ManualInput;
            }

            return source.ToString();
        }

        /// <summary>
        /// True when the force relation lies on the inverted side of the A/B scale, the same rule
        /// the measure view uses: force A over the recommended ratio is more than force B.
        /// </summary>
        internal static bool GetForceRelationInvert(double forceA, double forceB, double forceRelationRecommendation)
        {
            return forceA / forceRelationRecommendation - forceB > 0;
        }
    }
}
