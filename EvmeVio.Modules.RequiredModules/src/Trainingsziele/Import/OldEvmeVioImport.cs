/*
 * Turns the training-goal section of an older XML export into module data records for one check.
 * ImportData finds the module element with id Trainingsziele and builds one ModuleData per
 * data/ModuleData child. It stamps each record with the check's id and a fresh internal id, then
 * reads the primary flag, extra text, custom name and index. MapIndex turns the stored numeric
 * index into the string id that the record carries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele.Import
{
	static class OldEvmeVioImport
	{
		internal static AbstractModuleData[] ImportData(Check check, XmlNode data)
		{
			// A missing module section yields null. A section that is present but has no data
			// entries yields an empty array.
			XmlNode node = data.SelectSingleNode("module[@id='Trainingsziele']");
			if (node != null)
			{
				var moduleSet = new List<AbstractModuleData>();
				XmlNodeList modnodes = node.SelectNodes("data/ModuleData");
				if (modnodes != null)
					foreach (XmlNode dataNode in modnodes)
					{
						var module = new ModuleData();

						module.CheckId = check.Internal.CheckID;
						module.InternalId = ApplicationHelperTools.CreateId();
						XmlNode primary = dataNode.SelectSingleNode("Primary/text()");
						// bool.Parse accepts only "true" or "false", ignoring case, and throws
						// FormatException on any other non-empty text. The old format holds a
						// single flag, so "false" gives Primary false and Secundary true. A
						// missing or empty flag leaves both false.
						if (primary != null && primary.Value != null && primary.Value != string.Empty)
						{
							module.Primary = bool.Parse(primary.Value);
							module.Secundary = !module.Primary;
						}
						else
						{
							module.Primary = false;
							module.Secundary = false;
						}
						// A missing or empty element has no text node, so AdditionalText keeps
						// whatever value ModuleData starts with; the same holds for EditedName
						// below.
						XmlNode addText = dataNode.SelectSingleNode("ExtraFielText/text()");
						if (addText != null && addText.Value != null)
						{
							module.AdditionalText = addText.Value;
						}
						XmlNode customname = dataNode.SelectSingleNode("CustomName/text()");
						if (customname != null && customname.Value != null)
						{
							module.EditedName = customname.Value;
						}
						XmlNode index = dataNode.SelectSingleNode("Index/text()");
						// int.Parse throws on non-numeric text. An absent or empty index gives an
						// empty Id.
						if (index != null && index.Value != null && index.Value != string.Empty)
						{
							var i = int.Parse(index.Value);
							module.Id = MapIndex(i);
						}
						else
						{
							module.Id = "";
						}

						moduleSet.Add(module);
					}
				return moduleSet.ToArray();
			}
			return null;
			
		}

		/// <summary>
		/// Positions 0 to 15 map to fixed string ids. Any other index, including a negative one,
		/// maps to an empty string.
		/// </summary>
		private static string MapIndex(int index)
		{
			switch (index)
			{
				case 0:
					return "ksjd764zdhJHDhduhLKJDwe73uioijds";
				case 1:
					return "zeudh637Uhdj92Ijdnsklwu234uJhgsu";
				case 2:
					return "37dhJhduezr736Zudhskja764zdhjkaj";
				case 3:
					return "jdksue876fjgiue746467382uehfjdk7";
				case 4:
					return "7362zhdjkas74jJKHDsiuOIUafjkdkjd";
				case 5:
					return "qwuieowihcd8f64fhJKfd78s9kHJduis";
				case 6:
					return "ksjsaiuezruei7d89874jkdlsazsuiwq";
				case 7:
					return "kHtezw76ZhsJuZfqQzt432Ih8Ksjezwq";
				case 8:
					return "owie7UsiaoHJKDs87djKkjIuzua732jJ";
				case 9:
					return "yxmcnske327Uuidoskjxmdjw48dsioas";
				case 10:
					return "83728dzuuisduz32isjhdjJHdksJHsu";
				case 11:
					return "lskdjfzurzrksncb8zHjdkshfuUz323U";
				case 12:
					return "lskdjheiUIOIDJKLSkjSLduIUIOEKjKL";
				case 13:
					return "oieurHjd763gdjJHgdwzu3Hjdskuzewh";
				case 14:
					return "odsd83jdsk77362Hgdwzu3Hjdskuzewh";
				case 15:
					return "oieurHjd763gkdKjdusZZUid736dHDjh";
			}
			return "";
		}

	}
}
