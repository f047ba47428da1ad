using System;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects;

namespace EvmeVio.Modules.RequiredModules.Risikofaktoren
{
    /// <summary>
    /// Berechnet die Ergebnisse für Risikofaktoren auf Grund der Vorerkrankungen
    /// </summary>
    internal static class RisikofaktorenCalculator
    {
        /// <summary>
        /// Gibt ggf. eine Warnung zum übergebenen Risikofaktoren Index in Verbindung mit verschiedenen Vorerkrankungen zurück
        /// </summary>
        internal static Warning GetWarning(ModuleUI ui, int index)
        {
            // Only indexes 2 to 5 produce a warning; 0, 1, -1 and anything else return null.
            switch (index)
            {
                case 2:
                    return new Warning(ui, Warning.WarningLevel.Low, GlobalizationManager.Instance.GetUIString(typeof(RisikofaktorenCalculator), "Warning.Level2"));
                case 3:
                    return new Warning(ui, Warning.WarningLevel.Normal, GlobalizationManager.Instance.GetUIString(typeof(RisikofaktorenCalculator), "Warning.Level3"));
                case 4:
                    return new Warning(ui, Warning.WarningLevel.High, GlobalizationManager.Instance.GetUIString(typeof(RisikofaktorenCalculator), "Warning.Level4"));
                case 5:
                    return new Warning(ui, Warning.WarningLevel.VeryHigh, GlobalizationManager.Instance.GetUIString(typeof(RisikofaktorenCalculator), "Warning.Level5"));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Calculates the basic risiko factor points (age and gender).
        /// </summary>
        internal static int CalculateBasePoints(ModuleData data)
        {
            Customer cust = ModuleBroker.Instance.CurrentCustomer;
            // Without a current customer the score is 0.
            if (cust == null) return 0;
            int age = cust.GetAge();

            return GetGenderPoints(cust.Gender, age, data);
        }

        internal static int CalcValue(int points)
        {
            // Maps risk points to a warning index: 0-8 gives 0, 9-17 gives 1, 18-40 gives 2, 41-59
            // gives 3, 60-67 gives 4, above gives 5; negative points give -1.
            if (points < 0) return -1;
            if (points <= 8) return 0;
            if (points <= 17) return 1;
            if (points <= 40) return 2;
            if (points <= 59) return 3;
            if (points <= 67) return 4;
            
            return 5;
        }

        private static int GetGenderPoints(int gender, int age, ModuleData data)
        {
            // Men score by age band only (under 30 gives 0, up to 60 gives 4, older gives 6);
            // diabetes and ailments are not checked.
            if (gender == 0)
            {
                // male
                if (age < 30) return 0;
                if (age <= 40) return 1;
                if (age <= 45) return 2;
                if (age <= 50) return 3;
                if (age <= 60) return 4;
                
                return 6;
            }

            // female

            AilmentDO[] ailment = null;
            // If the ailments service is absent, women score only from diabetes.
            if (ModuleBroker.Instance.ServiceAvailable("Vorerkrankungen.Ailments"))
                ailment =
                    ((GetAilmentsForCustomerHandler)
                     ModuleBroker.Instance.GetModuleService("Vorerkrankungen.Ailments"))(
                        ModuleBroker.Instance.CurrentCustomer
                        );

            // Women get no age points here: diabetes adds 6, a recorded I21 ailment adds 5, so the
            // maximum is 11.
            int points = 0;

            // risikofaktoren diabetes e.g. already 6 points
            if (data.Diabetes == 4 || data.Diabetes == 10)
                points += 6;

            if (ailment != null)
            {
                foreach (AilmentDO a in ailment)
                {
                    PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments.Ailment dbAilment =
                        ((GetAilmentFromAilmentDoHandler)
                         ModuleBroker.Instance.GetModuleService("Vorerkrankungen.Ailment"))(a);
                    if (dbAilment != null && dbAilment.ICD10 == "I21")
                    {
                        points += 5;
                        // A repeated I21 entry counts once.
                        break;
                    }
                }
            }

            return points;
        }
    }
}
