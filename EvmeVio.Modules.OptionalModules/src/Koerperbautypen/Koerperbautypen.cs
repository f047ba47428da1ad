/*
 * Sorts a person into a body-type code from three integer indices, maps the code to localized name
 * and help texts, and puts a stored result into a body-view print. Module registers FillPrintData
 * with the broker under a service name built from its ID. That service reads the customer's saved
 * ModuleData and writes the type text with its indices. ModuleData stores the code, its text and
 * the three indices, using -1 for unclassified.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Statistics;
using System.Drawing;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using System.Xml;
using log4net;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.OptionalModules.Koerperbautypen
{
    /// <summary>
    /// Codes 0-2 mean one index leads while the other two tie below it, and 3-8 cover a strictly
    /// lowest index, split by which of the other two is larger. -1 is left when no rule matches.
    /// </summary>
    public static class KoerperbautypenCalculator
    {
        #region public methods

        /// <summary>
        /// Returns the body type based on the ektomorph, meso and endomorph indices
        /// </summary>
        /// <param name="ekto">The ekto.</param>
        /// <param name="meso">The meso.</param>
        /// <param name="endo">The endo.</param>
        /// <returns></returns>
        public static int GetKoerperbautyp(int ekto, int meso, int endo)
        {
            // 1 zeile
            if (ekto > endo && meso > endo && ekto >= meso) return 3;
            // Rows are tried in order and each >= hands a tie to the earlier rule, e.g. ekto 4,
            // meso 4, endo 1 gives 3, while 3, 5, 1 gives 4.
            if (ekto > endo && meso > endo && meso > ekto) return 4;

            //  2 zeile
            if (ekto > meso && endo > meso && ekto >= endo) return 5;
            // Meso is strictly lowest here: 4, 2, 4 gives 5 and 2, 1, 5 gives 6.
            if (ekto > meso && endo > meso && endo > ekto) return 6;

            //3 zeile
            if (meso > ekto && endo > ekto && meso >= endo) return 7;
            // Ekto is strictly lowest here: 1, 4, 4 gives 7 and 1, 3, 6 gives 8.
            if (meso > ekto && endo > ekto && endo > meso) return 8;
            // ektomorph
            if (meso == endo && ekto > endo) return 0;
            // mesomorph
            if (endo == ekto && meso > ekto) return 1;
            //endomorph
            if (ekto == meso && endo > meso) return 2;
            // A unique lowest index is caught by the three rows and a pair tying below a larger
            // one by the checks above, so only three equal indices, e.g. 3, 3, 3, get here.
            return -1;
        }

        #endregion

        #region methods

        /// <summary>
        /// Maps codes 0-8 to localization keys under this class's type; -1 and any other value fall
        /// to the MischTyp key rather than to an empty string.
        /// </summary>
        public static string GetKoerpertypString(int type)
        {
            switch (type)
            {
                case 0: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "EktomorphTyp");
                case 1: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "MesomorphTyp");
                case 2: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "EndomorphTyp");
                case 3: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "MesoEktomorphTyp");
                case 4: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "EktoMesomorphTyp");
                case 5: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "EndoEktomorphTyp");
                case 6: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "EktoEndomorphTyp");
                case 7: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "EndoMesomorphTyp");
                case 8: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "MesoEndomorphTyp");
                default: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "MischTyp");
            }
        }

        /// <summary>
        /// Groups codes by the index that wins in GetKoerperbautyp, with ties resolved the same
        /// way: ekto for 0, 3 and 5, meso for 1, 4 and 7, and endo for 2, 6 and 8.
        /// </summary>
        public static string GetHelpString(int type)
        {
            switch (type)
            {
                case 0:
                case 3:
                case 5: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "AnwendungEktomorphTypus");
                case 1:
                case 4:
                case 7: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "AnwendungMesomorphTypus");
                case 2:
                case 6:
                case 8: return GlobalizationManager.Instance.GetUIString(typeof(KoerperbautypenCalculator), "AnwendungEndomorphTypus");
            }
            // Unlike GetKoerpertypString, -1 and unknown codes get no text at all.
            return string.Empty;
        }

        #endregion
    }

    public class Module : AbstractModule
    {
        #region AbstractModule members

        public Module()
        {
            _ui = new ModuleUI(this);
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleService(ID + ".bodyview", (SetBodyViewPrintDataService)FillPrintData);
        }

        /// <summary>
        /// Returns true once one value has been written into data, and false when the customer has
        /// no usable classified record.
        /// </summary>
        bool FillPrintData(string customerId, BodyViewData data)
        {
            var dataSet = Controller.GetModuleData(customerId);
            if (dataSet != null && dataSet.Count > 0)
            {
                foreach (var item in dataSet)
                {
                    if (item.DataType == typeof(Koerperbautypen.ModuleData))
                    {
                        if (item.DataSet != null && item.DataSet.Count > 0)
                        {
                            // Only the first record of a matching set is read; the as cast gives
                            // null instead of throwing on another type.
                            var modelData = item.DataSet[0] as Koerperbautypen.ModuleData;
                            // A Type of -1, both the field default and the unclassified code, is
                            // skipped, and the loop moves on to the next entry.
                            if (modelData != null && modelData.Type > -1)
                            {
                                // The indices are joined with no separator, e.g. name (351) for
                                // ekto 3, meso 5, endo 1, so multi-digit values run together.
                                string text = modelData.TypeString + " (" + modelData.Ekto + "" + modelData.Meso + "" + modelData.Endo + ")";
                                data.SetValue(GlobalizationManager.Instance.GetUIString(GetType(), "Koerperbautyp"), text);
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
        }

        protected override void Configure(System.Xml.XmlNode config)
        {
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        #endregion

        #region properties

        public override long ActivationCode
        {
            get
            {
                return 8482;
            }
        }

        public override bool Required
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region private fields

        ModuleUI _ui;

        #endregion
    }

    [DataTable("Koerperbautyp")]
    public class ModuleData : AbstractModuleData
    {
        #region AbstractModuleData members

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            // The XML export holds only an empty moduledata element; none of the stored fields are
            // written into it.
            return doc.CreateElement("moduledata");
        }

        #endregion

        #region Fields

        [DataField("Type", false, DataFieldTypes.Integer)]
        public int Type = -1;

        [DataField("TypeString", false, DataFieldTypes.VarChar, 200)]
        public string TypeString = "";

        [DataField("Ekto", false, DataFieldTypes.Integer)]
        public int Ekto = 0;

        [DataField("Meso", false, DataFieldTypes.Integer)]
        public int Meso = 0;

        [DataField("Endo", false, DataFieldTypes.Integer)]
        public int Endo = 0;

        #endregion
    }
}
