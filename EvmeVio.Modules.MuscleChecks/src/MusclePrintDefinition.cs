/*
 * Builds one "MuscleDetails" XML element for a customer's printout from up to two sources: a kraft
 * module and a dehnung module. Initialize reads the candidate module ids for each type from
 * configuration. CreatePrintNode picks, for each type, the first active module whose ".data"
 * broker service returns non-empty data, then fetches that module's ".printdefinition"
 * configuration and merges the name, function and text of both. It then emits muscle, scale and
 * isometric nodes. Images referenced by attributes are added to the caller's shared images
 * dictionary under the same keys, and keys already present are kept. Without a prior Initialize
 * both id lists are null, so no node is produced.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Printing;
using System.Xml;
using EvmeVio.Application;
using System.Drawing;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.MuscleChecks.Properties;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.MuscleChecks.Summary;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.MuscleChecks
{
    public class MusclePrintDefinition : AbstractPrintDefinition
    {
        
        /// <summary>
        /// Module ids in configuration order, set by Initialize; earlier ids win when several
        /// modules have data.
        /// </summary>
        protected String[] _dehnung;
        protected String[] _kraft;

        protected override string GetFilename()
        {
            return "MuskelDetails";
        }

        /// <summary>
        /// Returns null when muscle-detail printing is switched off or neither type yields
        /// non-empty data; otherwise it returns the element and may add entries to images.
        /// </summary>
        public override XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<String, Image> images)
        {
            if (!EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.PrintMuscleDetails)
                return null;

            IMCPrintDataProvider dataKraft = null;
            IMCPrintDataProvider dataDehnung = null;

            String kraftId = null;
            String dehnungId = null;

            GetDataKraft(customerId, ref dataKraft, ref kraftId);
            GetDataDehnung(customerId, ref dataDehnung, ref dehnungId);
            

            // A node is built only if at least one type has real data, so a printout never gets an
            // empty muscle section.
            if (
                (dataKraft == null || dataKraft.IsEmpty)  &&
                (dataDehnung == null ||dataDehnung.IsEmpty )
                )
                return null;

            XmlElement muscleRoot = doc.CreateElement("MuscleDetails");

            MCPrintConfiguration defkraft = null;
            MCPrintConfiguration defdehnung = null;

            // A null id, meaning no module of that type produced data, leaves its definition null,
            // and the merge helpers below then skip that side.
            defkraft = GetKraftDefinition(defkraft, kraftId);
            defdehnung = GetDehnungDefinition(defdehnung, dehnungId);

            String name = "";
            // With kraft name "A" and dehnung name "B" this yields "A / B"; if both are "A" the
            // result is just "A".
            name = GetName(defkraft, defdehnung, name);
                     
            muscleRoot.SetAttribute("name", name);

            String function = "";
            function = GetFunction(defkraft, defdehnung, function);

            // Each newline-separated line of the merged function becomes its own "function"
            // element.
            AddFunctionNodes(doc, muscleRoot, function);
            
            string text = "";
            text = GetText(defkraft, defdehnung, text);


            AddTextNodes(doc, muscleRoot, text);
            

            AddMuscleNodes(doc, muscleRoot, defkraft, defdehnung, name, images);

            if(kraftId!= null && dataKraft != null && !dataKraft.IsEmpty)
            {
                muscleRoot.SetAttribute("showKraft", "true");
                if (dataKraft != null)
                {
                    // The key depends only on the module id, so within one images dictionary the
                    // first bitmap rendered for a module is kept and later calls reuse it.
                    String id = kraftId + ".skalaKraft";
                    muscleRoot.SetAttribute("skalaKraft", id);
                    if (!images.ContainsKey(id))
                    {
                        images.Add(id,RenderSkala(dataKraft));
                    }
                    // The unit count is written beside the scale image id so the layout can
                    // interpret the rendered scale.
                    muscleRoot.SetAttribute("skalaKraftUnits", dataKraft.GetScaleUnitCount.ToString());
                }
            }
            else
                muscleRoot.SetAttribute("showKraft", "false");
            
            if (dehnungId !=null && dataDehnung != null && !dataDehnung.IsEmpty)
            {
                muscleRoot.SetAttribute("showDehnung", "true");
                if (dataDehnung != null)
                {
                    String id = dehnungId + ".skalaDehnung";
                    muscleRoot.SetAttribute("skalaDehnung", id);
                    if (!images.ContainsKey(id))
                    {
                        images.Add(id, RenderSkala(dataDehnung));
                    }
                    muscleRoot.SetAttribute("skalaDehnungUnits", dataDehnung.GetScaleUnitCount.ToString());
                }
            }
            else
                muscleRoot.SetAttribute("showDehnung", "false");

            // This test looks only at dataKraft, not at kraftId or IsEmpty. GetDataKraft leaves
            // the last fetched provider here even when it was empty, so isometric values can
            // appear while showKraft is "false".
            if (dataKraft != null &&
                (dataKraft.IsometricValuesRight != null || dataKraft.IsometricValuesLeft != null))
            {
                muscleRoot.SetAttribute("showIsometric", "true");
                XmlElement isometricRoot = doc.CreateElement("isometric");

                if (dataKraft.IsometricValuesLeft != null)
                {
                    isometricRoot.SetAttribute("showLeft", "true");
                    XmlElement ilroot = doc.CreateElement("isometricLeft");
                    ilroot.SetAttribute("name", dataKraft.IsometricValuesLeft.Name);
                    // Norm, maximum and relative are rounded to two decimals and percent to a
                    // whole number, e.g. 3.14159 gives "3.14" and 87.6 gives "88". ToString uses
                    // the current culture's decimal separator.
                    ilroot.SetAttribute("norm", Math.Round(dataKraft.IsometricValuesLeft.Normvalue, 2).ToString());
                    ilroot.SetAttribute("maximum", Math.Round(dataKraft.IsometricValuesLeft.Maximum, 2).ToString());
                    ilroot.SetAttribute("relative", Math.Round(dataKraft.IsometricValuesLeft.Relative, 2).ToString());
                    ilroot.SetAttribute("percent", Math.Round(dataKraft.IsometricValuesLeft.Percent, 0).ToString());
                    isometricRoot.AppendChild(ilroot);
                }
                else
                    isometricRoot.SetAttribute("showLeft", "false");

                if (dataKraft.IsometricValuesRight != null)
                {
                    isometricRoot.SetAttribute("showRight", "true");
                    XmlElement irroot = doc.CreateElement("isometricRight");
                    irroot.SetAttribute("name", dataKraft.IsometricValuesRight.Name);
                    irroot.SetAttribute("norm", Math.Round(dataKraft.IsometricValuesRight.Normvalue, 2).ToString());
                    irroot.SetAttribute("maximum", Math.Round(dataKraft.IsometricValuesRight.Maximum, 2).ToString());
                    irroot.SetAttribute("relative", Math.Round(dataKraft.IsometricValuesRight.Relative, 2).ToString());
                    irroot.SetAttribute("percent", Math.Round(dataKraft.IsometricValuesRight.Percent, 0).ToString());
                    isometricRoot.AppendChild(irroot);
                }
                else
                    isometricRoot.SetAttribute("showRight", "false");

                muscleRoot.AppendChild(isometricRoot);
            }
            else
                muscleRoot.SetAttribute("showIsometric", "false");

            return muscleRoot;

        }

        /// <summary>
        /// Walks _dehnung in order, asking each active module with a ".data" service for the
        /// customer's data, and stops at the first non-null, non-empty result, recording its module
        /// id. If none qualifies, dehnungId keeps its incoming value, but dataDehnung still holds
        /// whatever the last service returned, which may be empty or null.
        /// </summary>
        protected virtual void GetDataDehnung(string customerId, ref IMCPrintDataProvider dataDehnung, ref string dehnungId)
        {
            if (_dehnung != null)
            {
                foreach (String module in _dehnung)
                {
                    if (EvmeVioApplication.Instance.Modules.IsModuleActive(module))
                    {
                        string serviceName = module + ".data";
                        if (ModuleBroker.Instance.ServiceAvailable(serviceName))
                        {
                            dataDehnung = ((GetModuleData)ModuleBroker.Instance.GetModuleService(serviceName)).Invoke(customerId);

                            if (dataDehnung != null && !dataDehnung.IsEmpty)
                            {
                                dehnungId = module;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search as GetDataDehnung over the kraft ids, with the same leftover-provider
        /// behaviour when no module qualifies.
        /// </summary>
        protected virtual void GetDataKraft(string customerId, ref IMCPrintDataProvider dataKraft, ref string kraftId)
        {
            if (_kraft != null)
            {                
                foreach (String module in _kraft)
                {
                    if (EvmeVioApplication.Instance.Modules.IsModuleActive(module))
                    {
                        string serviceName = module + ".data";
                        if (ModuleBroker.Instance.ServiceAvailable(serviceName))
                        {
                            dataKraft = ((GetModuleData)ModuleBroker.Instance.GetModuleService(serviceName)).Invoke(customerId);

                            if (dataKraft != null && !dataKraft.IsEmpty)
                            {
                                kraftId = module;
                                break;
                            }
                        }
                        
                    }
                }
            }
        }        

        /// <summary>
        /// Draws a 900x60 white bitmap. The scale goes in the top-left third. A single-sided
        /// provider gets its value drawn next to the scale. A two-sided provider gets the left
        /// value in the top half labelled "L" and the right value in the bottom half labelled "R".
        /// A side whose value is -1 shows the localized placeholder text instead.
        /// </summary>
        private Image RenderSkala(IMCPrintDataProvider data)
        {
            Image result = new Bitmap(900,60);
            Graphics g = Graphics.FromImage(result);
            g.Clear(Color.White);


            int leftVal = data.GetLeftScaleValue();
            int rightVal = data.GetRightScaleValue();
            ScaleRenderer rendLeft = new ScaleRenderer(data.ScaleType, leftVal);
            ScaleRenderer rendRight = new ScaleRenderer(data.ScaleType, rightVal);

            // 900/3 by 60/3 gives a 300x20 area for the scale itself.
            Rectangle valRect = new Rectangle(0, 0, result.Width/3, result.Height/3);

            RectangleF dataRect = rendLeft.RenderScale(g, valRect, true, 255, 3);
            // For single-sided data a left value of -1 leaves only the bare scale, with no
            // placeholder text.
            if(data.SingleSided && leftVal != -1)
                rendLeft.RenderValue(g, dataRect, 255, 3);
            else if (!data.SingleSided)
            {
                if (leftVal != -1)
                {
                    dataRect = rendLeft.CalcValueBlockRectangle(new Rectangle(0, 0, result.Width, result.Height / 2));
                    rendLeft.RenderSmallValue(g, dataRect, 255, false, 3, "L");
                }
                else 
                {
                    Font f = new Font("Tahoma", 20.0f, FontStyle.Regular);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    Rectangle dRect = new Rectangle(0, 0 , result.Width, f.Height);

                    g.DrawString(GlobalizationManager.Instance.GetUIString(this.GetType(),"nicht ausgeführt"), f, Brushes.Black, dRect,stringFormat);
                }

                if (rightVal != -1)
                {
                    // The right block starts at row 31 (60/2+1), just below the left block.
                    dataRect = rendRight.CalcValueBlockRectangle(new Rectangle(0, result.Height/2+1, result.Width, result.Height / 2));
                    rendRight.RenderSmallValue(g, dataRect, 255, true, 3, "R");
                }
                else
                {
                    Font f = new Font("Tahoma", 20.0f, FontStyle.Regular);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    // The placeholder is placed flush with the bottom edge: y is 60 minus the font
                    // height.
                    Rectangle dRect = new Rectangle(0, result.Height-f.Height, result.Width, f.Height);

                    g.DrawString(GlobalizationManager.Instance.GetUIString(this.GetType(), "nicht ausgeführt"), f, Brushes.Black, dRect, stringFormat);
                }
            }
            // Only the Graphics is released here; the bitmap is returned and ends up in the
            // caller's images dictionary.
            g.Dispose();
            return result;
        }

        /// <summary>
        /// Collects muscles from both definitions by name, kraft first. For a name that appears
        /// twice, the first image wins. Each muscle becomes a "muscle" element, and its picture is
        /// loaded from the module resources by image name and stored in images under that name
        /// unless already present.
        /// </summary>
        private void AddMuscleNodes(XmlDocument doc, XmlElement root, MCPrintConfiguration defkraft,
            MCPrintConfiguration defdehnung, string name, Dictionary<string, Image> images)
        {
            Dictionary<string, string> muscles = new Dictionary<string, string>();
            if (defkraft != null && defkraft.Muskeln != null)
            {
                foreach (MuscleDefinition def in defkraft.Muskeln)
                {
                    if (!muscles.ContainsKey(def.Name))
                    {
                        muscles.Add(def.Name, def.Image);
                    }
                }
            }
            if (defdehnung != null && defdehnung.Muskeln != null)
            {
                foreach (MuscleDefinition def in defdehnung.Muskeln)
                {
                    if (!muscles.ContainsKey(def.Name))
                    {
                        muscles.Add(def.Name, def.Image);
                    }
                }
            }
            foreach (String resource in muscles.Keys)
            {
                XmlElement muscle = doc.CreateElement("muscle");
                String res = muscles[resource];
                muscle.SetAttribute("name", resource);
                muscle.SetAttribute("image", res);
                Image img = (Image)(Resources.ResourceManager.GetObject(res));
                if (!images.ContainsKey(res))
                    images.Add(res, img);
                root.AppendChild(muscle);
            }
        }

        private static void AddTextNodes(XmlDocument doc, XmlElement root, string text)
        {
            // Splitting on '\n' only means an empty text still produces one empty "text" element,
            // and "\r\n" line ends would keep a trailing '\r'.
            foreach (String textLine in text.Split("\n".ToCharArray()))
            {
                XmlElement textElement = doc.CreateElement("text");
                textElement.AppendChild(doc.CreateTextNode(textLine));
                root.AppendChild(textElement);
            }
        }

        private static void AddFunctionNodes(XmlDocument doc, XmlElement root, string function)
        {
            foreach (String functionLine in function.Split("\n".ToCharArray()))
            {
                XmlElement functionElement = doc.CreateElement("function");
                functionElement.AppendChild(doc.CreateTextNode(functionLine));
                root.AppendChild(functionElement);
            }
        }

        /// <summary>
        /// Appends the kraft text, then the dehnung text on a new line, unless the dehnung text
        /// equals what is already collected.
        /// </summary>
        private static string GetText(MCPrintConfiguration defkraft, MCPrintConfiguration defdehnung, string text)
        {
            if (defkraft != null && defkraft.Text != string.Empty)
            {
                text += defkraft.Text;
            }
            // Kraft "A" with dehnung "B" gives "A\nB"; both "A" gives "A"; only dehnung "B" gives
            // "B" with no leading newline.
            if (defdehnung != null && defdehnung.Text != string.Empty && text != defdehnung.Text)
            {
                if (text != string.Empty)
                    text += "\n";
                text += defdehnung.Text;
            }
            return text;
        }


        private static string GetFunction(MCPrintConfiguration defkraft, MCPrintConfiguration defdehnung, string function)
        {
            if (defkraft != null && defkraft.Funktion != string.Empty)
            {
                function += defkraft.Funktion;
            }
            // Same merge rule as GetText, applied to Funktion.
            if (defdehnung != null && defdehnung.Funktion != string.Empty && function != defdehnung.Funktion)
            {
                if (function != string.Empty)
                    function += "\n";
                function += defdehnung.Funktion;
            }
            return function;
        }

        private string GetName(MCPrintConfiguration defkraft, MCPrintConfiguration defdehnung, string name)
        {
            if (defkraft != null && defkraft.Name != string.Empty)
            {
                name += defkraft.Name;
            }
            if (defdehnung != null && defdehnung.Name != string.Empty && name != defdehnung.Name)
            {
                if (name != string.Empty )
                    name += " / ";
                name += defdehnung.Name;
            }
            return name;
        }

        /// <summary>
        /// Returns the passed-in definition unchanged when there is no module id or the module
        /// offers no ".printdefinition" service.
        /// </summary>
        private MCPrintConfiguration GetDehnungDefinition(MCPrintConfiguration defdehnung, string moduleId)
        {
            if (moduleId != null)
            {
                string name = moduleId + ".printdefinition";
                if (ModuleBroker.Instance.ServiceAvailable(name))
                {
                    defdehnung = ((GetPrintDefinition)ModuleBroker.Instance.GetModuleService(name)).Invoke();
                }
            }
            return defdehnung;
        }

        private MCPrintConfiguration GetKraftDefinition(MCPrintConfiguration defkraft, string moduleId)
        {
            if (moduleId != null)
            {
                string name = moduleId + ".printdefinition";
                if (ModuleBroker.Instance.ServiceAvailable(name))
                {
                    defkraft = ((GetPrintDefinition)ModuleBroker.Instance.GetModuleService(name)).Invoke();
                }
            }
            return defkraft;
        }

        /// <summary>
        /// Reads only direct child elements named "module" and sorts their moduleId into the kraft
        /// or dehnung list by the type attribute; other type values are ignored. Document order is
        /// kept, which sets the lookup priority.
        /// </summary>
        public override void Initialize(System.Xml.XmlNode config)
        {
            XmlNodeList nodes = config.ChildNodes;
            List<String> kraft = new List<string>();
            List<String> dehnung = new List<string>();
            foreach (System.Xml.XmlNode node in nodes)
            {
                if (node.Name == "module")
                {
                    XmlElement mElement = (XmlElement)node;
                    if (mElement.GetAttribute("type") == "kraft")
                        kraft.Add(mElement.GetAttribute("moduleId"));
                    if (mElement.GetAttribute("type") == "dehnung")
                        dehnung.Add(mElement.GetAttribute("moduleId"));
                }
            }
            // Both arrays are replaced outright, so a repeated Initialize discards earlier ids.
            _kraft = kraft.ToArray();
            _dehnung = dehnung.ToArray();
        }
    }
}
