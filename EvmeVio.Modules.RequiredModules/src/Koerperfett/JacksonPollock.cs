/*
 * Computes a body-fat percentage from skinfold measurements, using three-site and seven-site
 * density equations chosen by gender. Each method fills a measurement dialog with localized site
 * names, a unit and a help id, and shows it modally through EvmeVioUI; on OK it takes the dialog's
 * ValueSum as the skinfold sum. The sum and the age give a body density, which is turned into
 * percent as 495 / density - 450 and rounded to two decimals. The result is -1 when the dialog is
 * not confirmed or the density is exactly zero.
 */
using System;
using EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
    public class JacksonPollock
    {
        #region Variables

        public const string DreiFaltenFormelService = "JacksonPollock3FaltenFormel";
        public const string SiebenFaltenFormelService = "JacksonPollock7FaltenFormel";

        #endregion


        public double DreiFaltenFormel(int gender, int age)
        {   
            JacksonPollock3FaltenM ui = new JacksonPollock3FaltenM();
            // Stays -1 for a cancelled dialog or a zero density, because the formula runs only
            // after OK.
            double KF = -1;
          
            // gender 0 selects the male sites and coefficients; every other value takes the female
            // branch.
            if (gender == 0)
            {
                ui.NamePoint1 = GlobalizationManager.Instance.GetUIString(GetType(), "Brustfalte");
                ui.NamePoint2 = GlobalizationManager.Instance.GetUIString(GetType(), "Bauchfalte");
                ui.NamePoint3 = GlobalizationManager.Instance.GetUIString(GetType(), "Oberschenkel");
                ui.Unit = GlobalizationManager.Instance.GetUIString(GetType(), "Einheit");

                ui.HelpId = "3FaltenJacksonPollockMale";



                if (DialogResult.OK == EvmeVioUI.Instance.ShowDialog(ui, GlobalizationManager.Instance.GetUIString(GetType(), "Titel"), 800, 600, true, true))
                {
                    double dSumme = ui.ValueSum;

                    double dSumme1 = 0.0008267 * dSumme;
                    double dSumme2 = 0.0000016 * dSumme * dSumme;
                    double dSumme3 = 0.0002574 * age;

                    // Example: sum 60, age 30 gives 1.10938 - 0.049602 + 0.00576 - 0.007722 =
                    // 1.057816, and 495 / 1.057816 - 450 rounds to 17.95.
                    double dSumme4 = 1.10938 - dSumme1 + dSumme2 - dSumme3;
                    // Only an exact zero is kept out of the division.
                    if (dSumme4 != 0)
                        KF = System.Math.Round(495 / dSumme4 - 450,2);
                }
            }
            else /// Frau
            {
                ui.NamePoint1 = GlobalizationManager.Instance.GetUIString(GetType(), "Trizeps");
                ui.NamePoint2 = GlobalizationManager.Instance.GetUIString(GetType(), "Bauchfalte");
                ui.NamePoint3 = GlobalizationManager.Instance.GetUIString(GetType(), "Hueftfalte");
                ui.Unit = GlobalizationManager.Instance.GetUIString(GetType(), "Einheit");

                ui.HelpId = "3FaltenJacksonPollockFemale";

                if (DialogResult.OK == EvmeVioUI.Instance.ShowDialog(ui, GlobalizationManager.Instance.GetUIString(GetType(), "Titel"), 800, 600, true, true))
                {
                    double dSumme = ui.ValueSum;

                    // Female density = 1.0902369 - 0.0009379*S + 0.0000026*S^2 - 0.0000979*age,
                    // with the same conversion to percent as above.
                    double dSumme5 = 0.0009379 * dSumme;
                    double dSumme6 = 0.0000026 * dSumme * dSumme;
                    double dSumme7 = 0.0000979 * age;

                    double dSumme8 = 1.0902369 - dSumme5 + dSumme6 - dSumme7;
                    if (dSumme8 != 0)
                        KF = System.Math.Round(495 / dSumme8 - 450, 2);
                }
            }
            
            return KF;
        }

        public double SiebenFaltenFormel(int gender, int age)
        {
            JacksonPollock7FaltenM ui = new JacksonPollock7FaltenM();
            double KF = -1;

            // Unlike the three-site method, the seven site names and the dialog are the same for
            // both genders; gender only picks the coefficients after OK.
            ui.NamePoint1 = GlobalizationManager.Instance.GetUIString(GetType(), "Brustfalte");
            ui.NamePoint2 = GlobalizationManager.Instance.GetUIString(GetType(), "Schulterblatt");
            ui.NamePoint3 = GlobalizationManager.Instance.GetUIString(GetType(), "Achsel");
            ui.NamePoint4 = GlobalizationManager.Instance.GetUIString(GetType(), "Trizeps");
            ui.NamePoint5 = GlobalizationManager.Instance.GetUIString(GetType(), "Bauchfalte");
            ui.NamePoint6 = GlobalizationManager.Instance.GetUIString(GetType(), "Hueftfalte");
            ui.NamePoint7 = GlobalizationManager.Instance.GetUIString(GetType(), "Oberschenkel");
            ui.Unit = GlobalizationManager.Instance.GetUIString(GetType(), "Einheit");

            ui.HelpId = "7FaltenJacksonPollockMale";

            if (DialogResult.OK == EvmeVioUI.Instance.ShowDialog(ui, GlobalizationManager.Instance.GetUIString(GetType(), "Titel"), 800, 680, true, true))
            {
                // gender 0 is male; every other value takes the female coefficients.
                if (gender == 0)
                {
                    double dSumme = ui.ValueSum;

                    double dSumme1 = 0.00043499 * dSumme;
                    double dSumme2 = 0.00000055 * dSumme * dSumme;
                    double dSumme3 = 0.00028826 * age;

                    // Example: sum 100, age 40 gives 1.112 - 0.043499 + 0.0055 - 0.0115304 =
                    // 1.0624706, and 495 / 1.0624706 - 450 rounds to 15.90.
                    double dSumme4 = 1.112 - dSumme1 + dSumme2 - dSumme3;
                    if (dSumme4 != 0)
                        KF = System.Math.Round(495 / dSumme4 - 450, 2);
                }
                else
                {
                    double dSumme = ui.ValueSum;

                    double dSumme1 = 0.00046971 * dSumme;
                    double dSumme2 = 0.00000056 * dSumme * dSumme;
                    double dSumme3 = 0.00012828 * age;

                    double dSumme4 = 1.097 - dSumme1 + dSumme2 - dSumme3;
                    if (dSumme4 != 0)
                        KF = System.Math.Round(495 / dSumme4 - 450, 2);
                }
            }

            return KF;
        }
    }
}
