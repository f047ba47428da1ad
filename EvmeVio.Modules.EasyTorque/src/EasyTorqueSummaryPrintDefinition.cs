/*
 * Builds the print XML for a strength summary that covers several configured modules, giving left
 * and right isometric values for each. Initialize fills two parallel arrays of module ids and
 * display names from the config, so it has to run before CreatePrintNode. Until it does, _modules
 * is null, the root's print flag is "false" and no module elements are added. CreatePrintNode sets
 * the print flag and then calls CreatePrintData. For each module that is active, offers a ".data"
 * service and returns non-empty data, CreatePrintData fetches recheck data and appends one module
 * element through CreateDataNode.
 */
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;
using EvmeVio.Modules.EasyTorque.Auswertung;
using EvmeVio.Modules.MuscleChecks;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

namespace EvmeVio.Modules.EasyTorque
{
    public class EasyTorqueSummaryPrintDefinition : AbstractPrintDefinition
    {
        /// <summary>
        /// Module ids and display names share an index, because Initialize builds both from the
        /// same filtered child list in the same order.
        /// </summary>
        private string[] _modules;
        private string[] _displayNames;

        protected override string GetFilename()
        {
            return "EasyTorqueSummary";
        }

        public override XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, Image> images)
        {
            var root = doc.CreateElement("EasyTorqueSummary");
            // Printing needs the interface module in use and at least one configured module.
            // Module elements are still appended below when this flag ends up "false".
            bool show = EvmeVioApplication.Instance.Modules.IsModuleInUse("EasyTorqueInterface") && _modules != null && _modules.Length > 0;
            root.SetAttribute("print", show.ToString().ToLower());
            CreatePrintData(doc, root, customerId, images);
            return root;
        }

        private void CreatePrintData(XmlDocument doc, XmlNode root, string customerId, Dictionary<string, Image> images)
        {
            if (_modules == null)
                return;

            // Modules are skipped without error when they are inactive, have no data service, or
            // return null or empty data.
            for (int i = 0; i < _modules.Length; i++)
            {
                var id = _modules[i];
                if (!EvmeVioApplication.Instance.Modules.IsModuleActive(id))
                    continue;

                var dataNodeName = id + ".data";
                if (!ModuleBroker.Instance.ServiceAvailable(dataNodeName))
                    continue;

                var api = (GetModuleData)ModuleBroker.Instance.GetModuleService(dataNodeName);
                var md = api(customerId);
                if (md == null || md.IsEmpty)
                    continue;

                var checkId = ModuleBroker.Instance.CurrentCheck.Internal.CheckID;
                var dataNodeNameRecheck = id + ".recheckdata";
                // Recheck data comes from a service named id + ".recheckdata" and is called with
                // the same customer id as the main data.
                var recheckData = ((Module.GetModuleReCheckData)ModuleBroker.Instance.GetModuleService(dataNodeNameRecheck))(customerId);
                // _displayNames[i] pairs with _modules[i]. Both arrays come from the same config
                // nodes.
                CreateDataNode(doc, root, images, md, recheckData, _displayNames[i]);
            }
        }

        private static void CreateDataNode(XmlDocument doc, XmlNode root, Dictionary<string, Image> images, IMCPrintDataProvider data, EasyCheckRecheckData recheckData, string displayName)
        {
            var node = doc.CreateElement("module");
            node.SetAttribute("name", displayName);
            node.SetAttribute("singleSided", data.SingleSided.ToString().ToLower());

            var left = doc.CreateElement("left");

            // The side's show flag is always written, and the value attributes are added only when
            // that side has data. A single-sided module can therefore still emit an empty side
            // marked show="false".
            left.SetAttribute("show", (data.IsometricValuesLeft != null).ToString().ToLower());
            if (data.IsometricValuesLeft != null)
            {
                // The recheck pair is passed in the order last check, then first check. This
                // matches the parameter order of WriteIsometricData.
                WriteIsometricData(left, data.IsometricValuesLeft, recheckData.LastCheckLeft, recheckData.FirstCheckLeft);
            }
            node.AppendChild(left);

            var right = doc.CreateElement("right");
            right.SetAttribute("show", (data.IsometricValuesRight != null).ToString().ToLower());
            if (data.IsometricValuesRight != null)
            {
                WriteIsometricData(right, data.IsometricValuesRight, recheckData.LastCheckRight, recheckData.FirstCheckRight);
            }
            node.AppendChild(right);

            root.AppendChild(node);
        }

        /// <summary>
        /// Values are rounded to two decimals, and Newton and percent values to whole numbers. For
        /// example, 12.3456 becomes "12.35" and 431.7 N becomes "432". ToString uses the current
        /// culture, so the decimal separator can vary.
        /// </summary>
        private static void WriteIsometricData(XmlElement node, IIsometricValues value, double? lastCheck, double? firstCheck)
        {
            node.SetAttribute("name", value.Name);
            node.SetAttribute("maximum", Math.Round(value.Maximum, 2).ToString());
            node.SetAttribute("maximumNewton", Math.Round(value.MaximumNewton, 0).ToString());

            node.SetAttribute("norm", Math.Round(value.Normvalue, 2).ToString());
            node.SetAttribute("normNewton", Math.Round(value.NormValueNewton, 0).ToString());

            node.SetAttribute("percent", Math.Round(value.Percent, 0).ToString());
            node.SetAttribute("relative", Math.Round(value.Relative, 2).ToString());

            // The firstcheck and recheck attributes are left out entirely when no value exists.
            if (firstCheck != null)
                node.SetAttribute("firstcheck", Math.Round((double)firstCheck, 2).ToString());

            if (lastCheck != null)
                node.SetAttribute("recheck", Math.Round((double)lastCheck, 2).ToString());
        }

        /// <summary>
        /// Reads only child elements named "module" and ignores every other node. This must be
        /// called before CreatePrintNode.
        /// </summary>
        public override void Initialize(XmlNode config)
        {
            var list = config.ChildNodes;
            // EasyTorque Module IDs for getting data from the Muscle Checks Modules 
            _modules = list
                      .Cast<XmlNode>()
                      .Where(node => node.Name == "module")
                      .Select(node => (XmlElement)node)
                      .Select(e => e.GetAttribute("id"))
                      .ToArray();
            // DisplayNames from module configs
            _displayNames = list
                           .Cast<XmlNode>()
                           .Where(node => node.Name == "module")
                           .Select(node => (XmlElement)node)
                           .Select(e => e.GetAttribute("displayName"))
                           .ToArray();
        }
    }
}
