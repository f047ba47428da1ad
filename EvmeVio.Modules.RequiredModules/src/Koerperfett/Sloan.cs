/*
 * Shows a Sloan2FaltenM control as a modal dialog and, once the user confirms, turns its two fold
 * averages into a body fat value with a fixed formula rounded to two decimals. Unit, point names
 * and help are set before the dialog opens. A cancelled dialog or a zero denominator returns -1.
 */
using System;
using EvmeVio.Modules.RequiredModules.Koerperfett.SloanUI;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
    public class Sloan
    {
        #region Constants
        /// <summary>
        /// Konstanter Key für den 2 Falten-Formel-Service.
        /// </summary>
        public const string ZweiFaltenFormelService = "Sloan2FaltenFormel";
        #endregion

        #region Public Methods
        /// <summary>
        /// Shows the two-fold measuring dialog and calculates the body fat.
        /// </summary>
        /// <param name="gender">Gender.</param>
        /// <param name="age">Age.</param>
        /// <returns>Calculated body fat, or -1 if the dialog was cancelled.</returns>
        public double ZweiFaltenFormel(int gender, int age)
        {
            Sloan2FaltenM miss2Falten = new Sloan2FaltenM();
            double dFat = -1;

            miss2Falten.Unit = GlobalizationManager.Instance.GetUIString(this.GetType(), "Einheit");
            miss2Falten.NamePoint1 = GlobalizationManager.Instance.GetUIString(this.GetType(), "Schulterblatt");
            miss2Falten.NamePoint2 = GlobalizationManager.Instance.GetUIString(this.GetType(), "Oberschenkel");
            miss2Falten.HelpId = "2FaltenSloan";
            // The point averages are read only after the dialog returns OK.
            if (System.Windows.Forms.DialogResult.OK == EvmeVioUI.Instance.ShowDialog(miss2Falten,
                                                                                        GlobalizationManager.Instance.GetUIString(this.GetType(), "Titel"),
                                                                                       800, 600, true, true))
            {
                // Point2 is named the thigh fold and Point1 the shoulder blade fold, so swapping
                // them changes the result. For example, Point1 = 10 and Point2 = 20 give a
                // denominator of 1.06466 and a result of 14.94.
                double dFat3 = 0.001327 * miss2Falten.Point2Value;
                double dFat2 = 0.00131 * miss2Falten.Point1Value;
                double dNenner = 1.1043 - dFat3 - dFat2;
                // A zero denominator skips the division and leaves dFat at -1.
                if (dNenner != 0)
                    dFat = System.Math.Round(495 / dNenner - 450, 2);
            }
            return dFat;
        }
        #endregion
    }
}
