/*
 * Stores a muscle check's left and right percentages and their lock flags as database fields. It
 * writes them as a "data" element for reports and imports them from the older XML format. Concrete
 * subclasses supply only the activation code.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.DataObjects;

/// <summary>
/// Muscle Check module
/// 
/// Data object.
/// </summary>
namespace EvmeVio.Modules.MuscleChecks {
    public abstract class MCModuleData : AbstractReportModuleData {
        /// <summary>
        /// -1 is the default and means no value for that side.
        /// </summary>
        [DataField("LeftValue", true, DataFieldTypes.Integer)]
        public int LeftValue = -1;
        [DataField("RightValue", true, DataFieldTypes.Integer)]
        public int RightValue = -1;
        [DataField("LockedLeft", true, DataFieldTypes.Boolean)]
        public bool LockedLeft = false;
        [DataField("LockedRight", true, DataFieldTypes.Boolean)]
        public bool LockedRight = false;
        
        public abstract int GetActivationCode();

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images) {
            XmlElement result = doc.CreateElement("data");
            result.SetAttribute("left", LeftValue.ToString());
            // Bool ToString writes "True" or "False".
            result.SetAttribute("lockedLeft", LockedLeft.ToString());
            result.SetAttribute("right", RightValue.ToString());
            result.SetAttribute("lockedRight", LockedRight.ToString());
            return result;
        }

        protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data) {
            MCModule mcm = module as MCModule;
            // Import happens only for an MCModule whose configured old id is not empty. Otherwise,
            // or when no matching module element exists, the result is null.
            if (mcm != null && mcm.Config.Import.OldEvmeVioId != string.Empty) {
                // Finds the first child "module" element whose id attribute equals the configured
                // old id.
                XmlNode mModule = data.SelectSingleNode("module[@id='" + mcm.Config.Import.OldEvmeVioId + "']");
                if (mModule != null) {
                    // Created through the module, so the result has the module's concrete data
                    // type.
                    MCModuleData result = (MCModuleData)mcm.CreateDataObject();
                    XmlNode leftData = mModule.SelectSingleNode("data/ModuleData/Left/text()");
                    XmlNode rightData = mModule.SelectSingleNode("data/ModuleData/Right/text()");
                    // A missing or empty text node leaves -1, which MapImportValue keeps as -1.
                    int left = -1;
                    int right = -1;
                    if (leftData != null && leftData.Value != null && leftData.Value != string.Empty) {
                        // int.Parse throws on text that is not a number. Imported values are mapped
                        // by MapImportValue, and the lock flags stay false.
                        left = int.Parse(leftData.Value);
                    }
                    if (rightData != null && rightData.Value != null && rightData.Value != string.Empty) {
                        right = int.Parse(rightData.Value);
                    }
                    result.LeftValue = MapImportValue(left);
                    result.RightValue = MapImportValue(right);
                    return new AbstractModuleData[] { result };
                }
            }
            return null;
        }

        private int MapImportValue(int v) {
            // Keeps the steps 20, 40, 60, 80, 100 and 120. Old 200 becomes -2, which MCCalculator
            // puts in class 0. -2, 0 and every other number, such as 130, become -1, which means
            // no value.
            switch (v) {
                case -2:
                case 0:
                    return -1;
                case 20:
                    return 20;
                case 40:
                    return 40;
                case 60:
                    return 60;
                case 80:
                    return 80;
                case 100:
                    return 100;
                case 120:
                    return 120;
                case 200:
                    return -2;
                default:
                    return -1;
            }
        }
    }
}
