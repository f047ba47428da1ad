/*
 * Defines a read-only score question built on Score10Question. Its risk-watcher category and its
 * Show0 flag are set twice: once in the properties object made by CreatePropertiesObject and once
 * in the matching property overrides. The constructor must run InitializeComponent before it
 * stores that properties object. The question text, description and display name are localized
 * under this control's runtime type.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using img = System.Drawing;
using System.ComponentModel;

namespace EvmeVio.Modules.Anamnesis.WAIAnamnesis.Questions
{
    public partial class EinstufungDerArbeitsfaehigkeit : Score10Question
    {
        

        /// <summary>
        /// Initializes a new instance of the <see cref="EinstufungDerArbeitsfaehigkeit"/> class.
        /// </summary>
        public EinstufungDerArbeitsfaehigkeit()
        {
            // The designer setup runs first, and then the properties object is created and stored.
            InitializeComponent();
            // The as cast gives null if CreatePropertiesObject is ever changed to return something
            // that is not a Score10Properties.
            this.Properties = CreatePropertiesObject() as Score10Properties;
        }

        protected override bool Editable
        {
            get
            {
                return false;
            }
        }

        public override System.Type QuestionType
        {
            get
            {
                return typeof(EinstufungDerArbeitsfaehigkeit);
            }
        }

        public override string DisplayName
        {
            get { return GlobalizationManager.Instance.GetUIString(this.GetType(), "display");  }
        }

        public override img.Image DisplayImage
        {
            // Written out as Anamnesis.Properties because this class has its own member named
            // Properties, which would otherwise take precedence over the resources namespace.
            get { return Anamnesis.Properties.Resources.score; }
        }

        protected override void BeforeSetQuestion(Question q)
        {
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
            // Unlike the selection questions, this question also sets a description, taken from
            // the key description.
            q.Description = GlobalizationManager.Instance.GetUIString(this.GetType(), "description");
        }

        /// <summary>
        /// The category string and Show0 here must stay equal to the RiscWatcherCategory and Show0
        /// overrides below, or the properties object and the overrides will disagree.
        /// </summary>
        protected override IPropertiesObject CreatePropertiesObject()
        {
            return new Score10Properties { Show0 = true, RiscWatcherCatgeory = "einstufungDerArbeitsfaehigkeit" };
        }

        /// <summary>
        /// Returns the same literal that CreatePropertiesObject puts in RiscWatcherCatgeory.
        /// </summary>
        protected override string RiscWatcherCategory
        {
            get
            {
                return "einstufungDerArbeitsfaehigkeit";
            }
        }

        protected override bool Show0
        {
            get
            {
                return true;
            }
        }
    }
}
