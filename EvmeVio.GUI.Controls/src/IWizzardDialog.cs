using System.Windows.Forms;
using System.Collections.Generic;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls
{
    /// <summary>
    /// Represents a wizzard dialog
    /// </summary>
    public interface IWizzardDialog
    {
        /// <summary>
        /// The headline
        /// </summary>
        string Headline { get; set; }

        /// <summary>
        /// The context
        /// </summary>
        Dictionary<string, object> Context { get; }

        /// <summary>
        /// Change the content control
        /// </summary>
        /// <param name="content">Content control</param>
        void ChangeContentControl(Control content);
    }

    /// <summary>
    /// Represents an IDialogContainer
    /// </summary>
    public interface IDialogContainer
    {
        /// <summary>
        /// Get the button declarations
        /// </summary>
        /// <returns>Button declarations</returns>
        List<ButtonDeclaration> GetButtons();

        /// <summary>
        /// Initialize the dialog container
        /// </summary>
        /// <param name="wizzard">Corresponding wizzard dialog</param>
        void Initialize(IWizzardDialog wizzard);
    }

    /// <summary>
    /// Raised when status info changes; StatusInfoType tells which parts changed.
    /// </summary>
    public delegate void StatusInfoChangedEventHandler(object sender, StateInfoEventArgs args);

    public enum StatusInfoType
    {
        Text,
        ProgressValue,
        ProgressParamater,
        TextAndProgressValue,
        ProgressValueAndParameter,
        All,
        Reset,
        Dongle,
        OnlineState,
        Icon,
        IconText,
        Location,
        Off
    }
}
