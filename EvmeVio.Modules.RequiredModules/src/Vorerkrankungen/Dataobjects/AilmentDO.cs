/*
 * Database row for one pre-existing ailment recorded in a check. Besides its column mapping it
 * supplies the list display text, a concatenated identity string and an export to a dataitem XML
 * element. Its import turns the older XML format into new rows by resolving each entry's name
 * against the Vorerkrankungen module's ailment structure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.EvmeVioImport;
using EvmeVio.Application.Modules;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;


namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects
{
    [DataTable("Ailments")]
    public class AilmentDO : AbstractModuleData
    {
        [DataField("AilmentName", true, DataFieldTypes.VarChar, 250)]
        public String AilmentName;

        [DataField("EnteredSynonym", true, DataFieldTypes.VarChar, 250)]
        public String EnteredSynonym;

        [DataField("AlternativeAdviceText", true, DataFieldTypes.Text)]
        public String AlternativeAdviceText;

        [DataField("AilmentDescription", true, DataFieldTypes.VarChar, 250)]
        public String AilmentDescription;

        [DataField("AilmentType", true, DataFieldTypes.VarChar, 255)]
        public String AilmentType;

        /// <summary>
        /// Parameter2 to Parameter7 are read from int2 to int7 on import, written to the paramset
        /// on export and included in ToAilmentID; nothing here interprets them.
        /// </summary>
        [DataField("Parameter2", true, DataFieldTypes.Integer)]
        public Int32 Parameter2;

        [DataField("Parameter3", true, DataFieldTypes.Integer)]
        public Int32 Parameter3;

        [DataField("Parameter4", true, DataFieldTypes.Integer)]
        public Int32 Parameter4;

        [DataField("Parameter5", true, DataFieldTypes.Integer)]
        public Int32 Parameter5;

        [DataField("Parameter6", true, DataFieldTypes.Integer)]
        public Int32 Parameter6;

        [DataField("Parameter7", true, DataFieldTypes.Integer)]
        public Int32 Parameter7;

        /// <summary>
        /// Drives the acute icon in AilmentListItem; import sets it for any non-zero akut value.
        /// </summary>
        [DataField("Akut", true, DataFieldTypes.Boolean)]
        public Boolean Akut;

        /// <summary>
        /// Gibt diese Vorerkrankung als String zurück (für die Anzeige in der ListBox)
        /// </summary>
        /// <returns>Name der Vorerkrankung sowie einen evtl. eingegebenen Begriff bzw. einen Synonym sowie die Vorerkrankungsbeschreibung</returns>
        public override string ToString()
        {
			// Example: type Fraktur, name Radius, synonym Speiche and description links give
			// "Fraktur Radius (Speiche)" followed by a newline and "links"; an empty synonym
			// leaves out the parentheses.
			string ret = AilmentType + " " + AilmentName;

            if (EnteredSynonym != String.Empty)
            {
				ret += " (" + EnteredSynonym + ")";
            }

			ret += "\n" + AilmentDescription;

            return ret;
        }

        public string ToAilmentID()
        {
            // Joins the fields without separators; null strings contribute nothing and Akut adds
            // True or False. Example: name Knie, empty synonym, parameters 1,0,0,0,0,0 and acute
            // give "Knie100000True".
            return AilmentName + EnteredSynonym + Parameter2 + Parameter3 + Parameter4 + Parameter5 + Parameter6 + Parameter7 + Akut.ToString();
        }

        protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, Customer customer, Check check, XmlNode data)
        {
            // The cast throws InvalidCastException if module is not the Vorerkrankungen module,
            // whose ailment structure resolves the imported names.
            var str = ((Vorerkrankungen.Module)module)._ailmentStructure;
            List<AbstractModuleData> ailments = new List<AbstractModuleData>();

			// When the data has no module element with id Vorerkrankungen the method returns null,
			// whereas a present element without usable items yields an empty array.
			XmlNode ailmentData = data.SelectSingleNode("module[@id='Vorerkrankungen']");

            if (ailmentData != null)
            {
                // Each ModuleData element under data/dataset becomes at most one new row.
                XmlNodeList items = ailmentData.SelectNodes("data/dataset/ModuleData");

                if (items != null)
                {
                    foreach (XmlNode item in items)
                    {
                        AilmentDO aildo = new AilmentDO();
                        // Every imported row is tied to the target check and gets a fresh internal
                        // id.
                        aildo.CheckId = check.Internal.CheckID;
                        aildo.InternalId = ApplicationHelperTools.CreateId();

						var namevalue = ImportTools.GetValue(item, "Name");
                        // Items whose name the ailment structure does not know are skipped without
                        // error.
                        Ailment ail = str.GetAilmentByName(namevalue);
                        if (ail != null)
                        {
                            aildo.AilmentName = ail.Name;
                            // Type ids 0 to 7 map to fixed German labels; any other id gets
                            // "Unbekannte Erkrankung".
                            switch (ail.TypeId)
                            {
                                case 0:
                                    aildo.AilmentType = "Gelenkserkrankung";
                                    break;
                                case 1:
                                    aildo.AilmentType = "Knochenerkrankung";
                                    break;
                                case 2:
                                    aildo.AilmentType = "Muskelerkrankung";
                                    break;
                                case 3:
                                    aildo.AilmentType = "Fraktur";
                                    break;
                                case 4:
                                    aildo.AilmentType = "Operation";
                                    break;
                                case 5:
                                    aildo.AilmentType = "Erkrankung";
                                    break;
                                case 6:
                                    aildo.AilmentType = "Herzerkrankung";
                                    break;
                                case 7:
                                    aildo.AilmentType = "Diabetes";
                                    break;
                                default:
                                    aildo.AilmentType = "Unbekannte Erkrankung";
                                    break;
                            }

							aildo.EnteredSynonym = ImportTools.GetValue(item, "string1");
							// int.Parse throws on a value that is not an integer, which aborts the
							// whole import rather than skipping just this item.
							aildo.Parameter2 = int.Parse(ImportTools.GetValue(item, "int2"));
							aildo.Parameter3 = int.Parse(ImportTools.GetValue(item, "int3"));
							aildo.Parameter4 = int.Parse(ImportTools.GetValue(item, "int4"));
							aildo.Parameter5 = int.Parse(ImportTools.GetValue(item, "int5"));
							aildo.Parameter6 = int.Parse(ImportTools.GetValue(item, "int6"));
							aildo.Parameter7 = int.Parse(ImportTools.GetValue(item, "int7"));
                            aildo.Akut = int.Parse(ImportTools.GetValue(item, "akut")) != 0;
							aildo.AilmentDescription = ImportTools.GetValue(item, "Beschreibung");
							aildo.AlternativeAdviceText = ImportTools.GetValue(item, "Empfehlung");
                            
                            ailments.Add(aildo);
                        }
                    }
                }
                return ailments.ToArray();
            }

            return null;
        }

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            // Unlike the Trainingsziele export, booleans here keep Boolean.ToString's capitalised
            // True or False. The advice and description go into child text nodes, which
            // XmlDocument escapes, and each parameter becomes a paramN element with a value
            // attribute inside paramset.
            XmlElement ret = doc.CreateElement("dataitem");
            ret.SetAttribute("ailmentName", AilmentName);
            ret.SetAttribute("enteredSynonym", EnteredSynonym);
            ret.SetAttribute("ailmentType", AilmentType);
            ret.SetAttribute("akut", Akut.ToString());
            XmlElement adviceText = doc.CreateElement("alternativeAdviceText");
            adviceText.AppendChild(doc.CreateTextNode(AlternativeAdviceText));
            ret.AppendChild(adviceText);
            XmlElement description = doc.CreateElement("ailmentDescription");
            description.AppendChild(doc.CreateTextNode(AilmentDescription));
            ret.AppendChild(description);
            XmlElement parameters = doc.CreateElement("paramset");
            XmlElement param2 = doc.CreateElement("param2");
            param2.SetAttribute("value", Parameter2.ToString() );
            parameters.AppendChild(param2);
            XmlElement param3 = doc.CreateElement("param3");
            param3.SetAttribute("value", Parameter3.ToString());
            parameters.AppendChild(param3);
            XmlElement param4 = doc.CreateElement("param4");
            param4.SetAttribute("value", Parameter4.ToString());
            parameters.AppendChild(param4);
            XmlElement param5 = doc.CreateElement("param5");
            param5.SetAttribute("value", Parameter5.ToString());
            parameters.AppendChild(param5);
            XmlElement param6 = doc.CreateElement("param6");
            param6.SetAttribute("value", Parameter6.ToString());
            parameters.AppendChild(param6);
            XmlElement param7 = doc.CreateElement("param7");
            param7.SetAttribute("value", Parameter7.ToString());
            parameters.AppendChild(param7);
            ret.AppendChild(parameters);
            return ret;
        }
    }
}
