/*
 * Translates the module list of the import format into the activation string of the current check
 * modules. The output starts with a fixed header and a fixed set of anamnesis modules, all
 * enabled. After that comes one id:flag:-1; entry for each input entry that maps to a non-empty
 * new id. MapModuleId renames changed ids, drops modules that have no counterpart and passes
 * unknown ids through unchanged.
 */
using System;
using System.IO;

namespace EvmeVio.Application.Interfaces.EvmeVioImport
{
    public static class ModuleIdMap
    {
        /// <summary>
        /// oldString is a comma-separated list of id:flag pairs, and each entry needs a colon
        /// because the text after it is copied as the flag. An empty oldString splits into one
        /// empty entry, which maps to an empty id and is skipped, so the result is only the header
        /// and the anamnesis part.
        /// </summary>
        public static string CreateModuleActivationString(string oldString)
        {
            
			using (StringWriter sw = new StringWriter())
			{
                // Write header (map category "default" and focus "default")
                sw.Write("custom;False;default;default;default;");

                //Add anamnesis values
                sw.Write("defaultAnamnesis;");
                sw.Write("Trainingsziele:True:-1;");
                sw.Write("Vorerkrankungen:True:-1;");
                sw.Write("Medikamente:True:-1;");
                sw.Write("Ruhepuls:True:-1;");
                sw.Write("Blutdruck:True:-1;");
                sw.Write("Koerperdaten:True:-1;");
                sw.Write("Koerperfett:True:-1;");

                //Mapp actual values
                String[] values = oldString.Split(",".ToCharArray());
                foreach (String entry in values)
                {
                    string[] ids = entry.Split(":".ToCharArray());
                    // Example: "PWC:True,EKG:False" writes
                    // "Stufentest:True:-1;LeistungsdiagnostikAuswertung:True:-1;" and writes
                    // nothing for EKG.
                    string newId = MapModuleId(ids[0]);
                    if (newId != String.Empty)
                    {
                        // Some mapped ids already contain a complete entry followed by a second
                        // id, such as "Risikofaktoren:True:-1;RisikofaktorenAuswertung". Writing
                        // the flag after them enables the first module in every case and gives the
                        // input flag only to the second.
                        sw.Write(newId);
                        sw.Write(":");
                        sw.Write(ids[1]);
                        sw.Write(":-1;");
                    }
                }

				return sw.ToString();
			}
        }


        /// <summary>
        /// Returns the new id, an empty string for a module to leave out, or the unchanged id when
        /// no case matches. The match is exact and case-sensitive.
        /// </summary>
        private static string MapModuleId(string oldId)
        {
            switch (oldId)
            {
                case "Sichtbefund":
                    return "Sichtbefund";
                case "Checkdatum":
                    return "";
                case "PWC":
                    // Stufentest is always written as enabled whatever the input flag says; only
                    // the evaluation module receives that flag.
                    return "Stufentest:True:-1;LeistungsdiagnostikAuswertung";
                case "EKG":
                    return "";
                case "Umfangsmessung":
                    return "Umfangsmessung";
                case "Pulsgrenzen":
                    return "Pulsgrenzen";
                case "Risikoanamnese":
                    return "Risikofaktoren:True:-1;RisikofaktorenAuswertung";
                case "FBA":
                    return "";
                case "Lungenspirometrie":
                    return "Lungenspirometrie";
                case "EinleitungFlex":
                    return "";
                case "Ernaehrungsanamnese":
                    return "ErnaehrungsAnamnese";
                case "HarvardStepTest":
                    return "HarvardStep";
                case "DynamischeAnamnese":
                    return "SozialAnamnese";
                case "EasyTorque.Auswertungen":
                    return "EasyTorqueInterface";
                case "Wiederholungsmessung":
                    return "";
                case "EinleitungKraft":
                    return "";
                case "MCLatissimusDorsiKraft":
                    return "MCBreiterRueckenmuskelKraft";
                case "MCRueckenstreckerLWSFlex":
                    return "MCLWSFlex";
                case "MCBeinbeugerKraft":
                    return "MCBeinbeugerKraft";
                case "MCGesaessmuskulaturFlex":
                    return "MCGesaessmuskulaturFlex";
                // The input key uses ß while the new id spells it ss, and the key must match
                // exactly, including the ß.
                case "MCGroßerBrustmuskelKraft":
                    return "MCGrosserBrustmuskelKraft";
                case "MCAdductorenKraft":
                    return "MCAdduktorenKraft";
                case "MCWadenKraft":
                    return "MCWadeKraft";
                case "MCTrapeziusObererAnteilFlex":
                    return "MCTrapOAFlex";
                case "MCGroßerBrustmuskelFlex":
                    return "MCGrosserBrustmuskelFlex";
                case "MCWadenFlex":
                    return "MCWadeFlex";
                case "MCTrizepsKraft":
                    return "MCTrizepsKraft";
                case "MCTrapeziusUntererAnteilKraft":
                    return "MCTrapUAKraft";
                case "MCBeinbeugerFlex":
                    return "MCBeinbeugerFlex";
                case "MCAdductorenFlex":
                    return "MCAdduktorenFlex";
                case "MCRueckenmuskulaturKraft":
                    return "MCWSKraft";
                case "MCBeinstreckerKraft":
                    return "MCBeinstreckerKraft";
                case "MCGesaessmuskulaturKraft":
                    return "MCGesaessmuskulaturKraft";
                case "MCKleinerBrustmuskelFlex":
                    return "MCKleinerBrustmuskelFlex";
                case "MCAbductorenFlex":
                    return "MCAbduktorenFlex";
                case "MCHueftbeugerKraft":
                    return "MCHueftbeugerKraft";
                case "MCTrapeziusObererAnteilKraft":
                    return "MCTrapOAKraft";
                case "MCGeradeBauchmuskelnKraft":
                    return "MCGeraderBauchKraft";
                case "MCAbductorenKraft":
                    return "MCAbduktorenKraft";
                case "MCHueftbeugerFlex":
                    return "MCHueftbeugerFlex";
                case "MCBizepsKraft":
                    return "MCBizepsKraft";
                case "MCBeinstreckerFlex":
                    return "MCBeinstreckerFlex";
                case "MCRueckenstreckerBWSFlex":
                    return "MCBWSFlex";
                case "GCRetroversion":
                case "GCInnenrotation":
                case "GCElevation":
                case "GCAdduction":
                case "GCLyonerMeniskustest":
                case "GCWirbelsaeule":
                case "GCAussenrotation":
                case "GCAnteversion":
                case "GCDepression":
                case "GCAbduction":
                case "GCAppleyMeniskustest":
                case "GCHuefte":
                    return "";

                // Ids that are the same under both schemes, and any unknown id, are kept as they
                // are.
                default:
                    return oldId;
            }
        }
  
    }
}
