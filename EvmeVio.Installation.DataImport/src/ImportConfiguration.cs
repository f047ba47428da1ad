using System;
using System.IO;

namespace EvmeVio.Installation.DataImport
{
    /// <summary>
    /// Configuration for import process
    /// </summary>
    public class ImportConfiguration
    {
        /// <summary>
        /// import of social anamnese
        /// </summary>
        public bool ImportSozialanamnese = true;

        /// <summary>
        /// import of ernaehrungs anamnese
        /// </summary>
        public bool ImportErnaehrungsanamnese = true;

        /// <summary>
        /// import check templates
        /// </summary>
        public bool ImportCheckTemplates = true;

        /// <summary>
        /// import exercise pools (default and user)
        /// </summary>
        public bool ImportExercisePools = true;

        /// <summary>
        /// import userpool
        /// </summary>
        public bool ImportUserpool = true;

        /// <summary>
        /// Current evmevio application path
        /// </summary>
        public string EvmeVioPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "evmevio");

        /// <summary>
        /// returns the count of import steps
        /// </summary>
        public int ImportSteps
        {
            get
            {
                // Counts only enabled flags, so the value ranges from 0 to 5; licence import is
                // not one of the counted steps.
                int count = 0;
                if (ImportSozialanamnese) count++;
                if (ImportErnaehrungsanamnese) count++;
                if (ImportCheckTemplates) count++;
                if (ImportExercisePools) count++;
                if (ImportUserpool) count++;
                return count;
            }
        }
    }
}
