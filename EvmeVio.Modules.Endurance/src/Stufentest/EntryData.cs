/*
 * Holds the values of one step of an endurance test, filled field by field or copied from an
 * Aerolution test step.
 */
using System;
using EvmeVio.Application.Interfaces.Aerolution;

namespace EvmeVio.Modules.Endurance.Stufentest
{
    public class EntryData
    {
        public int Number;
        public double Time;
        public double Power;
        public int Puls;
        public double Laktat;
        public string Blutdruck;
        public int BorgValue;
        public int BorgType;
        public double VO2;
        public double VCO2;
        /// <summary>
        /// These stay -1 when the parameterless constructor is used, and EndurancePrintDefinition
        /// prints them as they are.
        /// </summary>
        public double FatPercent = -1;
        public double FatValue = -1;
        public double CarbValue = -1;
        public double CarbPercent = -1;
        public double Energy = -1;
        public double RQValue = -1;

        public EntryData()
        {
        }

        /// <summary>
        /// Copies the step's values using Math.Round, which rounds midpoints to even: gas values to
        /// two places, fat, carbohydrate, energy and RQ to one, and heart rate to a whole number,
        /// so 72.5 becomes 72. Time, Laktat, Blutdruck and the Borg fields keep their defaults.
        /// </summary>
        public EntryData(AerolutionTestStepData aerolutionTestStepData)
        {
            Number = aerolutionTestStepData.StepNumber;
            VO2 = Math.Round(aerolutionTestStepData.StepVO2, 2);
            VCO2 = Math.Round(aerolutionTestStepData.StepVCO2, 2);
            Power = aerolutionTestStepData.StepLoad;
            Puls = (int)Math.Round(aerolutionTestStepData.StepHeartRate, 0);
            FatPercent = Math.Round(aerolutionTestStepData.StepFatPercent, 1);
            FatValue = Math.Round(aerolutionTestStepData.StepFat, 1);
            CarbPercent = Math.Round(aerolutionTestStepData.StepCarbPercent, 1);
            CarbValue = Math.Round(aerolutionTestStepData.StepCarbs, 1);
            Energy = Math.Round(aerolutionTestStepData.StepEnergy, 1);
            RQValue = Math.Round(aerolutionTestStepData.StepRQ, 1);
        }
    }
}
