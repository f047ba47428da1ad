/*
 * Stores one numeric value per row, with the module's id, and turns it into report output.
 * AbstractContentAsXmlNode builds a "dataitem" element and, when the module has a configuration,
 * draws a percentage scale image for Scale10 modules and a history diagram, adding both to the
 * caller's images dictionary under ids built from InternalId. The diagram's data comes from
 * LoadDiagramValues, which reads every stored row for the current customer and module and pairs
 * each with its check's date. ToReportParameter uses GetScaleValue to rank a value against the
 * module's configured range, which GetSimpleTestModuleConfig finds by module id in the user
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Database;
using EvmeVio.Application.Modules;
using System.Drawing;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.OptionalModules.SimpleTest
{
    [DataTable("GeneralSimpleTest")]
    public class ModuleData : AbstractReportModuleData
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(ModuleUI));

        /// <summary>
        /// double.MinValue marks "no value": it sets print to false, makes ToReportParameter return
        /// null and makes GetScaleValue return -1.
        /// </summary>
        [DataField("DataValue", true, DataFieldTypes.Double)]
        public double DataValue;

        [DataField("ModuleId", true, DataFieldTypes.VarChar, 100)]
        [DataFieldIndex(false)]
        public string ModuleId = null;

        public override string ModuleIdFilterColumn { get { return "ModuleId"; } }

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            XmlElement element = doc.CreateElement("dataitem");
            // Gives "false" only for the double.MinValue marker, so a stored 0 prints unless the
            // Scale10 branch below overrides it.
            element.SetAttribute("print", (DataValue != double.MinValue).ToString().ToLower());
            element.SetAttribute("value", DataValue.ToString());
            UserModuleContentConfiguration config = ((Module)module).Configuration;
            // Without a configuration the element has no unit, scale or diagram attribute and no
            // image is added.
            if (config == null)
            {
                return element;
            }

            string unit;
            if (config.UIConfiguration.ValueType == UserModuleValueType.Scale10)
            {
                unit = "%";
                // For Scale10 this replaces the attribute set above, so a value of 0, not the
                // marker, decides printing.
                element.SetAttribute("print", (DataValue != 0).ToString().ToLower());
                string scaleId = "scale_" + this.InternalId;
                element.SetAttribute("scale", scaleId);
                // Integer division turns the percentage into a scale index: 70 gives 70/10-1 = 6,
                // 100 gives 9 and 10 gives 0.
                ScaleRenderer scale = new ScaleRenderer(ScaleType.Colored100PercentScale, (int)this.DataValue / 10 - 1);
                Image imageScale = new Bitmap(900, 60);
                Graphics gr = Graphics.FromImage(imageScale);
                gr.Clear(Color.White);
                // The scale is drawn into the top-left third of the 900x60 bitmap, a 300x20
                // rectangle.
                Rectangle rect = new Rectangle(0, 0, imageScale.Width / 3, imageScale.Height / 3);
                RectangleF outer = scale.RenderScale(gr, rect, true, 255, 3);
                scale.RenderValue(gr, outer, 255, 3);
                // The bitmap is not disposed here; it passes to the images dictionary, whose Add
                // throws if the same id was added before.
                gr.Dispose();
                images.Add(scaleId, imageScale);
            }
            else
            {
                unit = config.UIConfiguration.Unit;
            }
            element.SetAttribute("unit", unit);

            // A value of double.MinValue here turns off the duplicate check in LoadDiagramValues,
            // so every stored row can appear.
            var diagramValue = new KeyValuePair<DateTime, double>(DateTime.Now, double.MinValue);
            var values = LoadDiagramValues(diagramValue, module, config.UIConfiguration.ValueType);
            Image imgDiagram = DiagramRenderer.GetDiagramImage(unit, values, diagramValue, true);
            string diagramId = "diagram_" + this.InternalId;
            element.SetAttribute("diagram", diagramId);
            images.Add(diagramId, imgDiagram);

            return element;
        }

        /// <summary>
        /// Returns an empty list when the broker, customer or module id is missing. Exceptions are
        /// logged and the values gathered so far are returned, unsorted if the failure came before
        /// the sort. Rows whose check cannot be loaded are skipped.
        /// </summary>
        internal static List<KeyValuePair<DateTime, double>> LoadDiagramValues(KeyValuePair<DateTime, double> currentValue, IModule module, UserModuleValueType valueType)
        {
            var loadedValues = new List<KeyValuePair<DateTime, double>>();
            try
            {
                using (DatabaseSession session = new DatabaseSession())
                {
                    if (ModuleBroker.Instance != null
                        && ModuleBroker.Instance.CurrentCustomer != null
                        && ModuleBroker.Instance.CurrentCustomer.Internal != null
                        && module != null
                        && module.ID != null)
                    {
                        var result = ModuleData.LoadData(session.SessionId, typeof(ModuleData), ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, module.ID);
                        if (result != null)
                        {
                            foreach (var obj in result)
                            {
                                ModuleData data = (ModuleData)obj;
                                Check check = Check.LoadCheckFromDB(session.SessionId, data.CheckId, false);
                                if (check != null)
                                {
                                    DateTime theDate = check.CheckDate;
                                    if (currentValue.Value != double.MinValue)
                                    {
                                        // The check date is compared with the midnight of
                                        // currentValue's date. So a row from a check at 00:00 on
                                        // that day with the same value is skipped, while one from
                                        // 14:30 is kept.
                                        if (theDate == currentValue.Key.Date && currentValue.Value == data.DataValue)
                                        {
                                            continue;
                                        }
                                    }
                                    // For Scale10 modules, zero values are left out of the
                                    // diagram. Other value types keep every row.
                                    if (valueType != UserModuleValueType.Scale10 || data.DataValue != 0)
                                    {
                                        loadedValues.Add(new KeyValuePair<DateTime, double>(theDate, data.DataValue));
                                    }
                                }
                            }
                        }
                    }
                }
                // Sorts the points by check date, earliest first.
                loadedValues.Sort(delegate (KeyValuePair<DateTime, double> a, KeyValuePair<DateTime, double> b)
                {
                    return (a.Key).CompareTo(b.Key);
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex, ex.InnerException);
            }
            return loadedValues;
        }

        public override IReportParameter ToReportParameter(string providerId, EvmeVio.Application.DataObjects.Customer customer, Check relatedCheck)
        {
            // No report parameter for a missing or deleted check, or for the no-value marker.
            if (relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }
            if (DataValue == double.MinValue)
            {
                return null;
            }
            // The provider id is used as the module id for the configuration lookup.
            int scaleValue = GetScaleValue(providerId, DataValue);
            return new ReportParameter(this.InternalId, relatedCheck.CheckDate, DataValue.GetType(), DataValue, scaleValue);
        }

        /// <summary>
        /// Returns -1 when no configuration matches. Scale10 values are truncated to int.
        /// Otherwise, with MinValue 5 and MaxValue 10, a value of 12 gives Upper, 3 gives Lower,
        /// and 5 or 10 give Middle.
        /// </summary>
        private int GetScaleValue(string simpleTestModuleId, double dataValue)
        {
            var config = GetSimpleTestModuleConfig(simpleTestModuleId);
            if (config == null)
            {
                return -1;
            }
            if (config.UIConfiguration.ValueType == UserModuleValueType.Scale10)
            {
                return (int)dataValue;
            }
            else
            {
                if (dataValue == double.MinValue)
                {
                    return -1;
                }
                else if (config.UIConfiguration.MaxValue < dataValue)
                {
                    return (int)ScaleValue.Upper;
                }
                else if (config.UIConfiguration.MinValue > dataValue)
                {
                    return (int)ScaleValue.Lower;
                }
                else
                {
                    return (int)ScaleValue.Middle;
                }
            }
        }

        private UserModuleContentConfiguration GetSimpleTestModuleConfig(string simpleTestModuleId)
        {
            // The user configuration is loaded and parsed again on each call, and the first
            // description with a matching Id wins.
            UserDefinedModulesConfiguration userConfig = UserDefinedModulesConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("UserDefinedModules"));
            // A null ModuleFiles array is treated as empty, which leads to null.
            foreach (var desc in userConfig.ModuleFiles ?? new ModuleDescriptionFile[0])
            {
                if (desc.Id == simpleTestModuleId)
                {
                    return UserModuleContentConfiguration.CreateConfiguration(desc.Configuration);
                }
            }
            return null;
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.RedYellowGreen);
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            // An empty array returns the int 0. Otherwise the double mean is rounded with
            // Math.Round's default to-even rule, so 2.5 gives 2. Each Parameter must hold a boxed
            // double, as ToReportParameter supplies.
            if (parameter.Length == 0)
            {
                return 0;
            }
            return Math.Round(parameter.Sum(param => (double)param.Parameter) / parameter.Length);
        }
    }
}
