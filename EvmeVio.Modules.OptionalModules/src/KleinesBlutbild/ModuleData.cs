/*
 * Stores one blood test result per record, holding a test id, the entered value, a scale position
 * and a unit code, in the "KleinesBlutbild" table. The record is rendered to XML for output.
 * AbstractContentAsXmlNode finds the configured element whose Id matches TestId to get its display
 * name, unit and norm ranges, and scales those ranges when the SI unit is chosen. It then writes
 * the value and, when a scale position is set, a scale image that it adds to the images
 * dictionary. The report methods return null, so these records feed no statistics. The scale type
 * and size are virtual so derived classes can change the image.
 */
using System.Collections.Generic;
using System.Xml;

using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application;
using System.Drawing;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.OptionalModules.KleinesBlutbild
{
    [DataTable("KleinesBlutbild")]
    public class ModuleData : AbstractReportModuleData
    {
        /// <summary>
        /// Links the record to a configured element by Id; it is also part of the image key.
        /// </summary>
        [DataField("TestId", false, DataFieldTypes.VarChar, 255)]
        public string TestId = "";

        /// <summary>
        /// -1 means no value was entered; ModuleUI.PrepareData skips such records.
        /// </summary>
        [DataField("EnteredValue", false, DataFieldTypes.Double)]
        public double Value = -1;

        /// <summary>
        /// -1 suppresses the scale image.
        /// </summary>
        [DataField("ScaleValue", false, DataFieldTypes.Integer)]
        public int ScaleValue = -1;

        /// <summary>
        /// Holds a UnitConfiguration value as an int. Code here compares it only against
        /// GermanStandard, and every other value takes the mmol/l branch.
        /// </summary>
        [DataField("CurrentUnit", false, DataFieldTypes.Integer)]
        public int CurrentUnit = 1;

        protected virtual ScaleType GetScaleType()
        {
            return ScaleType.RedGreenRed;
        }

        protected virtual Size GetScaleSize()
        {
            return new Size(522, 60);
        }

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            string name = "";
        	XmlElement data = doc.CreateElement("dataitem");

            // The module must be this namespace's Module, because the cast throws otherwise. Only
            // the first element with a matching Id is used, because of the break below.
            foreach (BlutbildElement e in ((Module)module).Config.Elements)
            {
                if (e.Id == TestId)
                {
                    BlutbildModuleElement mod = e as BlutbildModuleElement;
                    name = e.DisplayName;
                    XmlElement normValues = doc.CreateElement("normValues");
                    data.AppendChild(normValues);
                    // An element with its own unit text wins: that unit is written and its norms
                    // stay unscaled, whatever CurrentUnit says.
                    if (mod.Unit != null && mod.Unit != string.Empty)
                    {
                        data.SetAttribute("unit", mod.Unit);
                        normValues.SetAttribute("minMale", mod.NormMinMale.ToString());
                        normValues.SetAttribute("maxMale", mod.NormMaxMale.ToString());
                        normValues.SetAttribute("minFemale", mod.NormMinFemale.ToString());
                        normValues.SetAttribute("maxFemale", mod.NormMaxFemale.ToString());
                    }
                    else if (CurrentUnit == (int)UnitConfiguration.GermanStandard)
                	{
                        // The German standard unit picks mg/dl or g/dl by the Milli flag and
                        // writes the norms unscaled.
                        if (mod.Milli)
                        {
                            data.SetAttribute("unit", GlobalizationManager.Instance.GetUIString(GetType(), "mg/dl"));
                        }
                        else
                        {
                            data.SetAttribute("unit", GlobalizationManager.Instance.GetUIString(GetType(), "g/dl"));
                        }
                        normValues.SetAttribute("minMale", mod.NormMinMale.ToString());
                        normValues.SetAttribute("maxMale", mod.NormMaxMale.ToString());
                        normValues.SetAttribute("minFemale", mod.NormMinFemale.ToString());
                        normValues.SetAttribute("maxFemale", mod.NormMaxFemale.ToString());
                	}
                	else
                	{
                        // Every other unit code is written as mmol/l, and the norms are multiplied
                        // by a factor that depends on Milli.
                        data.SetAttribute("unit", GlobalizationManager.Instance.GetUIString(GetType(), "mmol/l"));
                        if (mod.Milli)
                        {
                            // Example: a norm of 100 becomes about 5.55.
                            double factor = 5.54994394556615E-02;
                            normValues.SetAttribute("minMale", (mod.NormMinMale * factor).ToString());
                            normValues.SetAttribute("maxMale", (mod.NormMaxMale * factor).ToString());
                            normValues.SetAttribute("minFemale", (mod.NormMinFemale * factor).ToString());
                            normValues.SetAttribute("maxFemale", (mod.NormMaxFemale * factor).ToString());
                        }
                        else
                        {
                            // Example: a norm of 14 becomes 8.694.
                            normValues.SetAttribute("minMale", (mod.NormMinMale * 0.621).ToString());
                            normValues.SetAttribute("maxMale", (mod.NormMaxMale * 0.621).ToString());
                            normValues.SetAttribute("minFemale", (mod.NormMinFemale * 0.621).ToString());
                            normValues.SetAttribute("maxFemale", (mod.NormMaxFemale * 0.621).ToString());
                        }
                    }
                    break;
                }
            }

            // If no element matched, displayName stays empty and no unit or normValues child is
            // written.
            data.SetAttribute("testId", TestId);
            data.SetAttribute("displayName", name);

            // ToString uses the current culture, so the decimal separator follows the machine's
            // locale.
            data.SetAttribute("value", Value.ToString());

            if (ScaleValue > -1)
            {
                // Two records with the same TestId in one call would give the same key, and
                // images.Add would throw.
                string imgId = module.ID + "." + TestId;

                ScaleRenderer r = new ScaleRenderer(GetScaleType(), ScaleValue);
                // GetScaleSize is called twice, so overrides should return a fixed size.
                Image image = new Bitmap(GetScaleSize().Width, GetScaleSize().Height);
                Graphics graph = Graphics.FromImage(image);
                graph.Clear(Color.White);

                // A third of the bitmap: 174 by 20 for the default 522 by 60.
                Rectangle rect = new Rectangle(0, 0, (image.Width / 3), (image.Height / 3));
                RectangleF realRect = r.RenderScale(graph, rect, true, 255, 3);

                r.RenderValue(graph, realRect, 255, 3);

                graph.Dispose();

                images.Add(imgId, image);
                data.SetAttribute("scaleId", imgId);
            }

            return data;
        }

        /// <summary>
        /// This and the two methods below return null, so this module adds no report data, scale or
        /// average.
        /// </summary>
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            return null;
        }

        public override IScale CreateReportScale()
        {
            return null;
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            return null;
        }
    }
}
