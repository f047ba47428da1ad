/*
 * Turns the raw work ability answers into seven dimension scores and maps a point total to a
 * result band. -1 marks an unanswered item, and missing inputs carry through as -1 dimensions.
 * WAITempStoreObject holds the same answer fields, each defaulting to -1.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Database;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.OptionalModules.WAI
{
    /// <summary>
    /// Berechnet verschiedene Werte für das WAI Modul
    /// </summary>
    internal class WAICalculator
    {
        /// <summary>
        /// Writes the results into the given record. Dimension 3 maps Krankheiten 0 to 7, 1 to 5, 2
        /// to 4 and 3 to 3; any other value except -1 maps to 1.
        /// </summary>
        internal static void CalculateDimensions(ModuleData temp)
        {
            // Taetigkeitstyp sets the weights for dimension 2: with type 2, the physical demand is
            // weighted 1.5 and the mental demand 0.5; type 1 reverses these; any other type
            // weights both 1. For example, type 2 with physical 4 and mental 3 gives 7.5, which
            // Math.Round rounds to the even number 8.
            float tt1WerteMultiplikator;
            float tt2WerteMultiplikator;
            if (temp.Taetigkeitstyp == 2)
            {
                tt1WerteMultiplikator = 0.5f;
                tt2WerteMultiplikator = 1.5f;
            }
            else
            {
                if (temp.Taetigkeitstyp == 1)
                {
                    tt1WerteMultiplikator = 1.5f;
                    tt2WerteMultiplikator = 0.5f;
                }
                else
                {
                    tt1WerteMultiplikator = 1f;
                    tt2WerteMultiplikator = 1f;
                }
            }

            //Dimension 1, frei übernommen ;)
            temp.Dimension1 = temp.EinstufungDerArbeitsfaehigkeit;

            //Dimension 2
            if (temp.ArbeitsanforderungenPhysisch == -1 || temp.ArbeitsanforderungenPsychisch == -1)
                temp.Dimension2 = -1;
            else
                temp.Dimension2 = (int)Math.Round(temp.ArbeitsanforderungenPhysisch * tt2WerteMultiplikator + temp.ArbeitsanforderungenPsychisch * tt1WerteMultiplikator, 0);

            //Dimension 3
            if (temp.Krankheiten == -1)
                temp.Dimension3 = -1;
            else
                if (temp.Krankheiten == 0)
                    temp.Dimension3 = 7;
                else
                    if (temp.Krankheiten == 1)
                        temp.Dimension3 = 5;
                    else
                        if (temp.Krankheiten == 2)
                            temp.Dimension3 = 4;
                        else
                            if (temp.Krankheiten == 3)
                                temp.Dimension3 = 3;
                            else
                                temp.Dimension3 = 1;

            //Dimension 4
            temp.Dimension4 = temp.Beeintraechtigung;

            //Dimension 5
            temp.Dimension5 = temp.Krankenstand;

            //Dimension 6
            temp.Dimension6 = temp.ArbeitsfaehigkeitInZweiJahren;

            //Dimension 7
            int dim7Score = temp.PsychischeLeistungsreservenZukunft + temp.PsychischeLeistungsreservenFreude + temp.PsychischeLeistungsreservenAktivitaet;

            // The sum of the three answers is banded as 0–3 → 1, 4–6 → 2 and 7–9 → 3; any other
            // sum gives 4. For example, 2 + 3 + 3 = 8 gives 3.
            if (temp.PsychischeLeistungsreservenAktivitaet == -1
                || temp.PsychischeLeistungsreservenFreude == -1
                || temp.PsychischeLeistungsreservenZukunft == -1)
                temp.Dimension7 = -1;
            else
                if (dim7Score >= 0 && dim7Score < 4)
                    temp.Dimension7 = 1;
                else
                    if (dim7Score >= 4 && dim7Score < 7)
                        temp.Dimension7 = 2;
                    else
                        if (dim7Score >= 7 && dim7Score < 10)
                            temp.Dimension7 = 3;
                        else
                            temp.Dimension7 = 4;

        }

        /// <summary>
        /// Totals of 6 or less give -1, 7–27 give 0, 28–36 give 1, 37–43 give 2 and 44 or more give
        /// 3. For example, 40 gives 2.
        /// </summary>
        internal static int CalcValue(int points)
        {
            if (points <= 6)
                return -1;
            else
                if (points >= 7 && points <= 27)
                    return 0;
                else
                    if (points >= 28 && points <= 36)
                        return 1;
                    else
                        if (points >= 37 && points <= 43)
                            return 2;
                        else
                            return 3;
        }
    }
    public class WAITempStoreObject
    {
        public int ArbeitsanforderungenPhysisch = -1;
        public int ArbeitsanforderungenPsychisch = -1;
        public int ArbeitsfaehigkeitInZweiJahren = -1;
        public int Beeintraechtigung = -1;
        public int EinstufungDerArbeitsfaehigkeit = -1;
        public int Krankenstand = -1;
        public int Krankheiten = -1;
        public int PsychischeLeistungsreservenFreude = -1;
        public int PsychischeLeistungsreservenAktivitaet = -1;
        public int PsychischeLeistungsreservenZukunft = -1;
        public int Taetigkeitstyp = -1;
    }
}
