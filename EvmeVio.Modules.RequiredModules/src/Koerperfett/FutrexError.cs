namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
    /// <summary>
    /// Description of fdec_FutrexErrorCodes.
    /// </summary>
    public enum FutrexError
    {
        /// <summary>
        /// success or no error
        /// </summary>
        fdecNoError = 0,

        /// <summary>
        /// Missing SEX value.
        /// </summary>
        fdecMissingSEX = 1,

        /// <summary>
        /// Invalid SEX value.
        /// </summary>
        fdecInvalidSEX = 2,

        /// <summary>
        /// Missing DOB value.
        /// </summary>
        fdecMissingDOB = 3,

        /// <summary>
        /// Invalid DOB value.
        /// </summary>
        fdecInvalidDOB = 4,

        /// <summary>
        /// Missing WEI value.
        /// </summary>
        fdecMissingWEI = 5,

        /// <summary>
        /// Invalid WEI value.
        /// </summary>
        fdecInvalidWEI = 6,

        /// <summary>
        /// Missing HEI value.
        /// </summary>
        fdecMissingHEI = 7,

        /// <summary>
        /// Invalid HEI value.
        /// </summary>
        fdecInvalidHEI = 8,

        /// <summary>
        /// Failed to open the comm port, it's invalid.
        /// </summary>
        fdecInvalidCommPort = 21,

        /// <summary>
        /// The comm port is in use.
        /// </summary>
        fdecCommPortInUse = 22,

        /// <summary>
        /// Failed to connect to Futrex.
        /// </summary>
        fdecConnectionFailed = 23,

        /// <summary>
        /// Total reflectance out of range. (>2.5 || < 0.1)s
        /// </summary>
        fdecOverRangeError = 24,

        /// <summary>
        /// (deprecated) I-Red intensity out of range. (>2.5 || < 0.1)
        /// </summary>
        fdecIRedError = 25,

        /// <summary>
        /// Error codes travel as these numeric values, so existing numbers must not be renumbered;
        /// the gap between 8 and 21 separates input validation errors from device and communication
        /// errors, and codes 26 to 29 report range, output file and application failures.
        /// </summary>
        fdecAgeOutOfRangeError = 26,

        /// <summary>
        /// ERROR: missing FUTREX.RES output file
        /// </summary>
        fdecMissingResultsFile = 27,

        /// <summary>
        /// Some Futrex error.
        /// </summary>
        fdecUnknownError = 28,

        /// <summary>
        /// ERROR: missing FUTREXEXE command line application.
        /// </summary>
        fdecMissingFutrexApplication = 29
    }
}
