using System;
using System.Windows.Input;

namespace EvmeVio.GUI.Controls.ViewModel.Generic.Commands
{
    /// <summary>
    /// Commands for WPF bindings; Empty is the command that does nothing (the default of a
    /// KeyBinding's Command).
    /// </summary>
    public class Command : ICommand
    {
        public static readonly ICommand Empty = new Command();

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return false;
        }

        public void Execute(object parameter)
        {
        }
    }
}
