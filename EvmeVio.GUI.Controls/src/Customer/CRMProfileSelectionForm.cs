using System;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.Customer
{
    /// <summary>
    /// Select form for CRM profiles
    /// </summary>
    public partial class CRMProfileSelectionForm : Actions.ActionForm
    {
       /// <summary>
        ///   Initializes a new instance of the <see cref = "CRMProfileSelectionForm" /> class.
        /// </summary>
        public CRMProfileSelectionForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist; replaces the designer's German
            // texts with localized resource strings.
            Init();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Init()
        {
            _labelHeadline.Text = Localization.Application.CRMProfile_Headline;
            _buttonCreate.Text = Localization.Application.CRMProfile_NewProfile;
            _buttonEdit.Text = Localization.Application.CRMProfile_EditProfile;
            _buttonDelete.Text = Localization.Application.CRMProfile_DeleteProfile;
            // The OK caption comes from the shared Common resources, not the CRMProfile set.
            _buttonOk.Text = Localization.Common.Ok;
        }

        /// <summary>
        /// Buttons the ok click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ButtonOkClick(object sender, EventArgs e)
        {
            FinishSelectForm();
        }

        /// <summary>
        /// Finishes the select form.
        /// </summary>
        private void FinishSelectForm()
        {
            // Every OK click reports ActionFormResult.Ok to the ActionForm base; nothing is
            // validated first.
            OnActionFinished(ActionFormResult.Ok);
        }
    }
}
