/*
 * Stores the FMS sum score as one integer column, where -1 means no score, and turns it into
 * report output. AbstractContentAsXmlNode writes a dataitem element with the score and a scale ID.
 * When the scale value from Calculator.GetScaleValueFMSSumScore matches a configured entry that
 * carries a warning, it also adds the warning attributes and registers a warning image in the
 * shared images dictionary. ToReportParameter and CreateAverage feed the statistics and skip
 * unscored records and deleted checks.
 */
using System.Xml;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using WarningLevel = EvmeVio.GUI.Controls.BodyView.Warning.WarningLevel;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore
{
    [DataTable("FMSSumScore")]
    public class ModuleData : AbstractReportModuleData
    {
        [DataField("FMSSumScore", false, DataFieldTypes.Integer)]
        public int FMSSumScore = -1;

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, System.Drawing.Image> images)
        {
            // DBId makes the scale ID unique for each stored record.
            string scaleId = "fmssumscore.image." + DBId;

            var dataItem = doc.CreateElement("dataitem");

            dataItem.SetAttribute("FMSSumScore", FMSSumScore.ToString());

            dataItem.SetAttribute("scaleId", scaleId);

            var value = Calculator.GetScaleValueFMSSumScore(FMSSumScore);
            // Module.Configuration is null until the sum score module has been configured, and in
            // that case no warning attributes are written.
            Configuration config = Module.Configuration;
            if (config?.ScaleValues != null)
            {
                foreach (Configuration.ScaleValueConfiguration valueConfiguration in config.ScaleValues)
                {
                    // Only the first entry with a matching value is used: both break statements
                    // leave the loop after it, whether or not it carried a warning.
                    if (valueConfiguration.Value == value)
                    {
                        if (valueConfiguration.WarningLevel == WarningLevel.None ||
                            valueConfiguration.Warning == null || valueConfiguration.Warning == string.Empty)
                        {
                            break;
                        }

                        dataItem.SetAttribute("warningLevel", valueConfiguration.WarningLevel.ToString());
                        dataItem.SetAttribute("warning", valueConfiguration.Warning);

                        // A warning level other than High, Normal or VeryHigh leaves the name
                        // empty, so the warning text is written but no image is attached.
                        string warningImageName = "";
                        System.Drawing.Image warningImage = null;

                        switch (valueConfiguration.WarningLevel)
                        {
                            case WarningLevel.High:
                                warningImageName = "warning.high";
                                warningImage = GUITools.GetImageById("WarningLevelHigh",false);
                                break;
                            case WarningLevel.Normal:
                                warningImageName = "warning.normal";
                                warningImage = GUITools.GetImageById("WarningLevelNormal", false);
                                break;
                            case WarningLevel.VeryHigh:
                                warningImageName = "warning.veryhigh";
                                warningImage = GUITools.GetImageById("WarningLevelVeryHigh",false);
                                break;
                        }

                        if (warningImageName != "" && warningImage != null)
                        {
                            // The dictionary may already hold this image from another item. Adding
                            // it only when missing avoids the duplicate-key exception from
                            // Dictionary.Add, and the item then refers to the image by name.
                            if (!images.ContainsKey(warningImageName))
                            {
                                images.Add(warningImageName, warningImage);
                            }
                            dataItem.SetAttribute("warningImage", warningImageName);
                        }
                        break;
                    }
                }
            }
            return dataItem;
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            // An empty array returns the int 0 instead of dividing by zero; any other input gives
            // a double. For example, 14, 17 and 12 give 43 / 3 ≈ 14.33. Each Parameter must be a
            // boxed int, or the cast throws.
            if (parameter.Length == 0)
            {
                return 0;
            }
            return (double)parameter.Sum(param => (int)param.Parameter) / parameter.Length;
        }

        public override IScale CreateReportScale()
        {
            return null;
        }

        public override IReportParameter ToReportParameter(string providerId, EvmeVio.Application.DataObjects.Customer customer,
            Application.DataObjects.Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            // -1 is the field's default and means no score was stored, so such a record gives no
            // parameter.
            if (FMSSumScore == -1)
            {
                return null;
            }

            // The parameter carries the raw score and its scale value, dated by the related check.
            return new ReportParameter(InternalId, relatedCheck.CheckDate, FMSSumScore.GetType(), FMSSumScore,
                Calculator.GetScaleValueFMSSumScore(FMSSumScore));
        }
    }
}
