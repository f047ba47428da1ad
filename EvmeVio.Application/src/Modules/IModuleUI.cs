/*
 * Defines what a module's Windows Forms view must provide: it raises selection and resize events,
 * fills and collects lists of module data sets, validates input and required fields, moves focus
 * and hands over its hosting control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvmeVio.Application.Modules
{
    public delegate void ModuleSelectedEventHandler(string module);

    public interface IModuleUI
    {
        // UI Features

        event ModuleSelectedEventHandler ModuleSelected;
        event EventHandler ModuleResized;
        

        // Control
        bool Reset(string id, ModuleInfo info);
        bool FillData(List<ModuleDataSet> dataset);        
        bool CollectData(List<ModuleDataSet> dataset);
        bool PrepareData(List<ModuleDataSet> dataset);
        bool CheckDataValid();
        bool CheckRequiredFields();
        bool FocusFirstElement();
        bool FocusCurrentElement();
        Control GetControl();
    }
}
