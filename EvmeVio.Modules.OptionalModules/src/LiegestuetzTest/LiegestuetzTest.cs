/*
 * Declares the LiegestuetzTest module and its data row on top of SimpleTestModule, adding no
 * behavior of its own. Unlike the Kondition tests, it registers no data watcher, so its value
 * changes are not republished as events.
 */
using System.Windows.Forms;

using log4net;

using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.OptionalModules.LiegestuetzTest
{
    #region module

    public class Module : EvmeVio.Modules.RequiredModules.SimpleTestModuleBase.SimpleTestModule
    {
        #region test module

        public Module()
        {
        }

        #endregion

        #region abstract methods

        #endregion
    }
    #endregion
    
    #region data

    [DataTable("LiegestuetzTest")]
    public class ModuleData : EvmeVio.Modules.RequiredModules.SimpleTestModuleBase.SimpleTestModuleData
    {
        /// <summary>
        /// Reports show this test's values on a red-yellow-green scale.
        /// </summary>
        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.RedYellowGreen);
        }
    }

    #endregion
}
