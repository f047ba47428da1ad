/*
 * A touch-input panel that collects a duration, a pause and a tabata count, and turns them into an
 * ExerciseTemplate for converting a whole training plan. Assigning TrainingPlanType rewrites the
 * labels for the chosen type. GetExerciseTemplate pairs the "mc_tabata" set definition from the
 * "lanvario" attribute template with the three text box values. The TextChanged handlers check
 * each box against the units allowed for its data type, and the tabata count is also held between
 * 1 and 8.
 */
namespace EvmeVio.GUI.Workout.Exercises.LanvaRio3
{
    using EvmeVio.Application;
    using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
    using EvmeVio.Application.Workout;
    using EvmeVio.Application.Workout.Exercises;
    using EvmeVio.Localization;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ExerciseParameter = EvmeVio.GUI.Workout.Exercises.ExerciseParameter;

    public partial class ChangeTrainingPlanTypeControl : System.Windows.Forms.UserControl
    {

        private TrainingplanType _trainingPlanType;

        public ChangeTrainingPlanTypeControl()
        {
            this.InitializeComponent();
        }

        public TrainingplanType TrainingPlanType
        {
            get
            {
                return this._trainingPlanType;
            }

            set
            {
                this._trainingPlanType = value;
                // The setter stores the type and relabels the control, so the labels keep their
                // designer text until this property is first assigned.
                this.SetTrainingPlanType(value);
            }
        }


        private void SetTrainingPlanType(TrainingplanType value)
        {
            // Any type other than zirkel or tabata leaves the name empty, and the formatted texts
            // below then get an empty string where the name goes.
            string trainingPlanTypeName = string.Empty;
            switch (value)
            {
                case TrainingplanType.zirkel:
                    trainingPlanTypeName = Application.ChangeTrainingPlanType_Zirkel;
                    break;

                case TrainingplanType.tabata:
                    trainingPlanTypeName = Application.ChangeTrainingPlanType_Tabata;
                    break;
            }

            this.labelInfotext.Text = string.Format(Application.ChangeTrainingPlanType_Infotext, trainingPlanTypeName);

            this.labelNumberOfSets.Text = string.Format(Application.ChangeTrainingPlanType_NumberOfSets, trainingPlanTypeName);
            this.labelStandardDuration.Text = Application.ChangeTrainingPlanType_StandardDuration;
            this.labelStandardPause.Text = Application.ChangeTrainingPlanType_StandardPause;
            this.labelWorkoutTypeHeadline.Text = string.Format(Application.ChangeTrainingPlanType_Headline, trainingPlanTypeName);
        }

        /// <summary>
        /// Returns the raw text, which holds the same value that GetExerciseTemplate passes on as
        /// the Saetze parameter.
        /// </summary>
        internal string NumberOfTabatas
        {
            get
            {
                return this.oskTextBoxTabatas.Text;
            }

        }

        internal ExerciseTemplate GetExerciseTemplate()
        {
            AttributeTemplate template = WorkoutManager.Instance.AttributeTemplates.GetTemplate("lanvario");
            if (template == null)
            {
                // A missing template is reported to the user and yields null, so callers must
                // handle a null result.
                ApplicationHelperTools.ShowConfirm(Localization.Application.ChangeTrainingPlanType_TemplateError);
                return null;
            }

            TemplateSetDefinition[] templateSet = template.SetDefinitions;
            // Missing set definitions also return null, but without any message.
            if (templateSet == null)
            {
                return null;
            }

            // If no definition has the id "mc_tabata", TableType ends up null while a template is
            // still returned.
            TemplateSetDefinition tabataTemplate = templateSet.FirstOrDefault(t => t.Id == "mc_tabata");

            return new ExerciseTemplate()
            {
                TableType = tabataTemplate,
                Parameters = new List<ExerciseParameter>
                {
                        new ExerciseParameter
                               {
                                   // Each parameter carries the box text unparsed, units included,
                                   // for example "20 sec".
                                   ExerciseDataType = ExerciseDataType.Dauer,
                                   Values = new List<string>(new[] { this.oskTextBoxDuration.Text })
                               },
                         new ExerciseParameter
                               {
                                   ExerciseDataType = ExerciseDataType.Pause,
                                   Values = new List<string>(new[] { this.oskTextBoxPause.Text })
                               },
                               new ExerciseParameter
                               {
                                   ExerciseDataType = ExerciseDataType.Saetze,
                                   Values = new List<string>(new[] { this.oskTextBoxTabatas.Text })
                               }
                }
            };
        }


        private void oskTextBoxTabatas_TextChanged(object sender, EventArgs e)
        {
            ValidateWorkoutParameter.CheckText(
             this.oskTextBoxTabatas,
             EvmeVio.Application.Workout.lanvaRio.ParameterConversion.GetAllowedUnits(
                 ExerciseDataType.Saetze));
    
            string outMessage = string.Empty;
            // outMessage is filled by the value lookup; the lower clamp below only runs when it
            // stays empty, so such input is left as typed.
            double val = ValidateWorkoutParameter.GetTextBoxValue(
                 this.oskTextBoxTabatas,
                 out outMessage);

            // For example, typing "12" gives 12, which is replaced by "8". Setting Text raises
            // TextChanged again, and the second pass with 8 passes both checks. SelectAll lets the
            // next keystroke overwrite the corrected value.
            if(val > 8 )
            { 
                this.oskTextBoxTabatas.Text = "8";
                this.oskTextBoxTabatas.SelectAll();
            }

            // For example, "0" with no message becomes "1".
            if (val < 1 && string.IsNullOrEmpty(outMessage))
            {
                this.oskTextBoxTabatas.Text = "1";
                this.oskTextBoxTabatas.SelectAll();
            }
        }

        private void oskTextBoxDuration_TextChanged(object sender, EventArgs e)
        {
            ValidateWorkoutParameter.CheckText(
                    this.oskTextBoxDuration,
                    EvmeVio.Application.Workout.lanvaRio.ParameterConversion.GetAllowedUnits(ExerciseDataType.Dauer));
        }

        private void oskTextBoxPause_TextChanged(object sender, EventArgs e)
        {
            ValidateWorkoutParameter.CheckText(
                    this.oskTextBoxPause,
                    EvmeVio.Application.Workout.lanvaRio.ParameterConversion.GetAllowedUnits(ExerciseDataType.Pause));
        }

        /// <summary>
        /// The designer wires all three boxes to this handler, so focusing any of them selects its
        /// whole text for replacement.
        /// </summary>
        private void oskTextBoxTabatas_Enter(object sender, EventArgs e)
        {
            if (sender is Controls.TouchControls.OskTextBox)
            {
                (sender as Controls.TouchControls.OskTextBox).SelectAll();
            }
        }
    }
}
