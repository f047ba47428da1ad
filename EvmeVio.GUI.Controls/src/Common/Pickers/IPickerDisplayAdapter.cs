/*
 * Contract for the control that shows a picker's value. It holds icon settings and declares
 * drop-down, owner-draw text and icon events, each paired with a public Raise method so callers
 * outside the adapter can trigger them.
 */
using System;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common.Pickers
{
    public interface IPickerDisplayAdapter
    {
        Control DisplayControl { get; }
        bool PickerHasIcon { get; set; }
        int IconWidth { get; set; }
        event EventHandler DropDown;
        event EventHandler<OwnerDrawTextEventArgs> OwnerDrawText;
        event EventHandler<DrawIconEventArgs> DrawIcon;
        void RaiseDropDownEvent();
        void RaiseOwnerDrawTextEvent(OwnerDrawTextEventArgs e);
        void RaiseOwnerDrawIconEvent(DrawIconEventArgs e);
        void Adjust4CloseDropDown();
    }
}
