/*
 * Moves the difficulty level and duration between the stored ModuleData and the
 * InterfaceProperties control, which the interface module reads when it starts a measurement.
 * FillData loads the first ModuleData entry into the control. CollectData writes the control back,
 * creating the entry when none exists.
 */
using System.Collections.Generic;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Modules;

namespace EvmeVio.Modules.TheraBalance.InterfaceModule
{
    public partial class ModuleUI : ModuleUIBase
    {
        private readonly Module _module;

        public ModuleUI()
        {
            InitializeComponent();
        }

        public int GetLevel()
        {
            return _properties.Level;
        }

        public int GetDuration()
        {
            return _properties.Duration;
        }

        public ModuleUI(Module module)
        {
            InitializeComponent();
            _module = module;
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            if (datasets == null) return false;
            foreach (var dataset in datasets)
            {
                if (dataset.DataType == typeof (ModuleData))
                {
                    // Without stored data the control keeps its designer values (level 5, duration
                    // 5), and the method still returns true.
                    if (dataset.DataSet == null) break;
                    if (dataset.DataSet.Count == 0) break;
                    var data = (ModuleData)dataset.DataSet[0];
                    _properties.Level = data.Schwierigkeit;
                    _properties.Duration = data.Dauer;
                    break;
                }
            }
            return true;
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            // Only a null list returns false here. A ModuleData set with a null list also returns
            // false, while a missing ModuleData set returns true with nothing written.
            if (datasets == null) return false;
            foreach (var dataset in datasets)
            {
                if (dataset.DataType == typeof (ModuleData))
                {
                    if (dataset.DataSet == null) return false;
                    if (dataset.DataSet.Count == 0)
                    {
                        dataset.DataSet.Add(new ModuleData());
                    }
                    var data = (ModuleData)dataset.DataSet[0];
                    data.Schwierigkeit = _properties.Level;
                    data.Dauer = _properties.Duration;
                    break;
                }
            }
            return true;
        }
    }
}
