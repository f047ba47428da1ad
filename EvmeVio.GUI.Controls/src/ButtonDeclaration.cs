using EvmeVio.GUI.Style.Controls.Toolbar;
using System;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls
{
    /// <summary>
    /// Defines a button for EvmeVio dialog
    /// </summary>
    public class ButtonDeclaration
    {
        /// <summary>
        /// Notifies the ui, which icon class is to be used.
        /// </summary>
        public enum IconType
        {
            /// <summary>
            /// Check mark
            /// </summary>
            Ok,
            /// <summary>
            /// Cancel (X)
            /// </summary>
            Cancel,
            /// <summary>
            /// Exclamation mark
            /// </summary>
            Warning,
            /// <summary>
            /// Use CustomIcon
            /// </summary>
            Custom,
            /// <summary>
            /// Arrow to the right
            /// </summary>
            Next
        }

        /// <summary>
        /// Occurs, when the button is clicked.
        /// </summary>
        public event Action OnClick = () => { };

        /// <summary>
        /// Gets or sets the index of the button will determine the position on the dialog in ascending order starting from the right.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ButtonDeclaration"/> is default.
        /// </summary>
        public bool Default { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether [close on click].
        /// </summary>
        public bool CloseOnClick { get; set; }

        /// <summary>
        /// Gets or sets the dialog result.
        /// </summary>
        public DialogResult DialogResult { get; set; }

        /// <summary>
        /// Gets or sets the button text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        public IconType Icon { get; set; }

        /// <summary>
        /// Gets or sets a custom icon.
        /// </summary>
        public string IconId { get; set; }

        /// <summary>
        /// Gets or sets the button style.
        /// </summary>
        public EvmeVioButtonStyle ButtonStyle { get; set; }
        
        /// <summary>
        /// Never meets a null delegate. OnClick starts as an empty action, and outside code can
        /// only add or remove handlers. Handlers run in the order they were added.
        /// </summary>
        internal void OnClickInvoke()
        {
            OnClick();
        }

        /// <summary>
        /// Builder class for button declaration
        /// </summary>
        public class Builder
        {
            private readonly ButtonDeclaration _declaration = new ButtonDeclaration();

            /// <summary>
            /// Initializes a new instance of the <see cref="Builder"/> class.
            /// </summary>
            public Builder()
            {
                // A new builder closes the dialog with DialogResult.OK, uses the Ok icon with
                // Permit style and has empty text. Index is 0 and the button is not default.
                _declaration.CloseOnClick = true;
                _declaration.DialogResult = System.Windows.Forms.DialogResult.OK;
                // Icon also sets IconId and ButtonStyle.
                Icon(IconType.Ok);

                _declaration.Text = string.Empty;
            }

            /// <summary>
            /// Sets the index for the button.
            /// </summary>
            /// <param name="index">The index.</param>
            /// <returns></returns>
            public Builder Index(int index)
            {
                _declaration.Index = index;
                return this;
            }

            /// <summary>
            /// Sets if it is the default button.
            /// </summary>
            /// <param name="isDefault">if set to <c>true</c> [is default].</param>
            /// <returns></returns>
            public Builder IsDefault(bool isDefault)
            {
                // The dialog shows a default button as selected and makes it the form's
                // AcceptButton.
                _declaration.Default = isDefault;
                return this;
            }

            /// <summary>
            /// Sets the dialog result.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public Builder DialogResult(DialogResult result)
            {
                _declaration.DialogResult = result;
                return this;
            }

            /// <summary>
            /// Sets the text.
            /// </summary>
            /// <param name="text">The text.</param>
            /// <returns></returns>
            public Builder Text(string text)
            {
                _declaration.Text = text;
                return this;
            }

            /// <summary>
            /// Sets the icon.
            /// </summary>
            /// <param name="icon">The icon.</param>
            /// <returns></returns>
            public Builder Icon(IconType icon)
            {
                // Every type except Custom overwrites IconId and ButtonStyle. Call Icon before
                // CustomIcon or ButtonStyle, or their values are lost. Custom keeps whatever was
                // set earlier, which on a new builder is icon_okay with Permit style.
                if (icon == IconType.Custom)
                {
                    _declaration.Icon = icon;
                }
                else if (icon == IconType.Cancel)
                {
                    _declaration.Icon = icon;
                    CustomIcon("icon_cancel");
                    ButtonStyle(EvmeVioButtonStyle.Cancel);
                }
                else if (icon == IconType.Ok)
                {
                    _declaration.Icon = icon;
                    CustomIcon("icon_okay");
                    ButtonStyle(EvmeVioButtonStyle.Permit);  
                }
                else if (icon == IconType.Warning)
                {
                    _declaration.Icon = icon;
                    CustomIcon("icon_pin");
                    ButtonStyle(EvmeVioButtonStyle.Caution);
                }
                else if (icon == IconType.Next)
                {
                    _declaration.Icon = icon;
                    CustomIcon("icon_arrowcontinue");
                    ButtonStyle(EvmeVioButtonStyle.Default);
                }

                return this;
            }

            /// <summary>
            /// Sets a custom icon.
            /// </summary>
            /// <param name="iconId">The icon identifier.</param>
            /// <returns></returns>
            public Builder CustomIcon(string iconId)
            {
                _declaration.IconId = iconId;
                return this;
            }

            /// <summary>
            /// Sets the on click action.
            /// </summary>
            /// <param name="action">The action.</param>
            /// <returns></returns>
            public Builder Click(Action action)
            {
                // Each call adds another handler; calling twice runs both.
                _declaration.OnClick += action;
                return this;
            }

            /// <summary>
            /// Sets if it will close the dialog when the button is clicked.
            /// </summary>
            /// <param name="closeOnClick">if set to <c>true</c> [close on click] will close the dialog.</param>
            /// <returns></returns>
            public Builder CloseOnClock(bool closeOnClick)
            {
                // With false the click handlers run, but the dialog stays open and DialogResult is
                // not applied.
                _declaration.CloseOnClick = closeOnClick;
                return this;
            }

            /// <summary>
            /// Sets the button style.
            /// </summary>
            /// <param name="buttonStyle">The button style.</param>
            /// <returns></returns>
            public Builder ButtonStyle(EvmeVioButtonStyle buttonStyle)
            {
                _declaration.ButtonStyle = buttonStyle;
                return this;
            }

            /// <summary>
            /// Builds the button.
            /// </summary>
            /// <returns></returns>
            public ButtonDeclaration Build()
            {
                // Returns the builder's single instance, not a copy. Calling Build twice gives the
                // same object, and later builder calls change a declaration already built.
                return _declaration;
            }
        }
    }
}
