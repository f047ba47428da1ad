/*
 * Runs the external FutrexDirect.exe body-fat program and turns its output into FutrexResult
 * values and FutrexError codes. The public Execute puts the caller's gender, birthday, weight and
 * height into a FutrexResult. The private Execute passes that result's parameter string to the
 * program, waits for the program to exit, then parses results.fxd back into the same result
 * object. Both the executable and the results file are looked up in the directory of the executing
 * assembly, not in the process working directory. GetErrorDescription turns error codes into
 * German or English messages, and Dispose, also called from the finalizer, deletes the results
 * file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Reflection;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
    public class Futrex : IDisposable
    {
        #region Variablen für TallaNexKoerperfett

        /// <summary>
        /// Public constant naming this measurement as a service; nothing inside this class reads
        /// it.
        /// </summary>
        public const string FutrexService = "Futrex";

        #endregion

        #region Variablen für FutrexDirect

        /// <summary>
        /// Recomputed on every read as the folder holding the first module of the executing
        /// assembly. Execute and Dispose both build the executable and results.fxd paths from it,
        /// so the program and its results file must sit next to this assembly.
        /// </summary>
        private String appPath { get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName); } }
        
        private string executable;
        private string resultsfile;
        private string[] requiredfiles;

        private bool error;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Sets only the fixed file names; no process is started and no file is touched until
        /// Execute runs.
        /// </summary>
        public Futrex()
        {
            // Variablen initialisieren
            this.executable = "FutrexDirect.exe";
            // Only the bare file name; every use combines it with appPath.
            this.resultsfile = "results.fxd";
            this.requiredfiles = new string[] { "members.fxd" };
        }

        #endregion

        #region Destruktor

        /// <summary>
        /// Runs Dispose, so results.fxd is deleted even when the caller never disposes. Dispose
        /// does not suppress finalization, so it can run twice; the second run finds no file and
        /// does nothing.
        /// </summary>
        ~Futrex()
        {
            this.Dispose();
        }

        #endregion        

        #region Delegate-Funktionen für die TallaNex-Anbindung

        /// <summary>
        /// Matches the public Execute signature, so that method can be handed out as a callback;
        /// the measured values come back through the out parameter and the return value is only the
        /// error code.
        /// </summary>
        public delegate FutrexError FutrexDelegate(int gender, DateTime birthday, double weight, double height, out FutrexResult result);

        public FutrexError Execute(int gender, DateTime birthday, double weight, double height, out FutrexResult fresult)
        {
            // The new result holds only the input values at first; the private Execute writes
            // measured values into this same object through ref, so fresult is assigned even when
            // an error code comes back, possibly only partly filled.
            fresult = new FutrexResult(gender, birthday, weight, height);

            return this.Execute(ref fresult);
        }

        public bool Error
        {
            get { return error; }
        }

        #endregion

        #region Funktionen für FutrexDirect-Anbindung

        /// <summary>
        /// Ausführen der Verbindung mit entsprechenden Rückgabewerten
        /// </summary>
        /// <param name="values">Messwerte</param>
        /// <returns>Fehlercode</returns>
        private FutrexError Execute(ref FutrexResult values)
        {
            // The program's working directory is appPath, so files it writes by relative name land
            // beside the executable. WaitForExit without an argument blocks the calling thread
            // until the program ends, however long that takes.
            try
            {
                string ExePath = Path.Combine(appPath, executable);
                // The whole command line comes from GetParametersString on the FutrexResult the
                // caller built.
                ProcessStartInfo si = new ProcessStartInfo() { FileName = ExePath, WorkingDirectory = appPath, Arguments = values.GetParametersString() };
                Process p = Process.Start(si);
                p.WaitForExit();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Process.Start raises Win32Exception when the file cannot be started, for example
                // when FutrexDirect.exe is not in appPath; that case is reported as a missing
                // application instead of an unknown error.
                return FutrexError.fdecMissingFutrexApplication;
            }
            catch (Exception ex)
            {
                return FutrexError.fdecUnknownError;
            }

            FileStream fsResultsFile = null;
            StreamReader srResultsFile = null;

            // Only existence is checked before reading; this method never deletes results.fxd,
            // only Dispose does.
            if (File.Exists(Path.Combine(appPath, resultsfile)))
            {
                // Auslesen des Results-Files
                char[] SplitTokens = new char[] { ' ' };
                char[] SplitCharacter = new char[] { ':' };
                // err and description stay empty unless an ERR or DES token appears; the result
                // code chosen below depends only on these two.
                string err = "";
                string description = "";

                try
                {
                    fsResultsFile = new FileStream(Path.Combine(appPath, resultsfile), FileMode.Open);
                    srResultsFile = new StreamReader(fsResultsFile);

                    string inputLine = "";
                    // Every line is split on single spaces and each token is checked as a
                    // key:value pair, so keys may be spread over several lines in any order; a
                    // later duplicate key overwrites the earlier value.
                    while ((inputLine = srResultsFile.ReadLine()) != null)
                    {
                        // Ergebnisse auslesen
                        string[] split = inputLine.Split(SplitTokens);

                        foreach (string token in split)
                        {
                            // Splitting into at most two parts keeps any further colons inside the
                            // value. A token without a colon yields a one-element array, and
                            // keyValue[1] then throws for the known keys.
                            string[] keyValue = token.Split(SplitCharacter, 2);

                            switch (keyValue[0])
                            {
                                case "BMI":
                                    // The numbers arrive without a decimal point, with two implied
                                    // decimals: BMI:2345 becomes "23" + "." + "45" and parses with
                                    // the invariant culture as 23.45. A two-digit value such as 45
                                    // becomes ".45", i.e. 0.45. A one-digit or empty value makes
                                    // Substring throw, and the catch below turns that into
                                    // fdecUnknownError.
                                    keyValue[1] = keyValue[1].Substring(0, keyValue[1].Length - 2) + "." + keyValue[1].Substring(keyValue[1].Length - 2);
                                    values.bmi = Convert.ToDouble(keyValue[1], CultureInfo.InvariantCulture);
                                    break;
                                // Same two-decimal conversion for each following measurement key;
                                // only the target field differs.
                                case "BFR":
                                    keyValue[1] = keyValue[1].Substring(0, keyValue[1].Length - 2) + "." + keyValue[1].Substring(keyValue[1].Length - 2);
                                    values.bfr = Convert.ToDouble(keyValue[1], CultureInfo.InvariantCulture);
                                    break;
                                case "BFA":
                                    keyValue[1] = keyValue[1].Substring(0, keyValue[1].Length - 2) + "." + keyValue[1].Substring(keyValue[1].Length - 2);
                                    values.bfa = Convert.ToDouble(keyValue[1], CultureInfo.InvariantCulture);
                                    break;
                                case "BWR":
                                    keyValue[1] = keyValue[1].Substring(0, keyValue[1].Length - 2) + "." + keyValue[1].Substring(keyValue[1].Length - 2);
                                    values.bwr = Convert.ToDouble(keyValue[1], CultureInfo.InvariantCulture);
                                    break;
                                case "BWA":
                                    keyValue[1] = keyValue[1].Substring(0, keyValue[1].Length - 2) + "." + keyValue[1].Substring(keyValue[1].Length - 2);
                                    values.bwa = Convert.ToDouble(keyValue[1], CultureInfo.InvariantCulture);
                                    break;
                                case "FFM":
                                    keyValue[1] = keyValue[1].Substring(0, keyValue[1].Length - 2) + "." + keyValue[1].Substring(keyValue[1].Length - 2);
                                    values.ffm = Convert.ToDouble(keyValue[1], CultureInfo.InvariantCulture);
                                    break;
                                case "ERR":
                                    // Any non-empty ERR value, whatever its content, marks the run
                                    // as failed; the value itself is not interpreted.
                                    err = keyValue[1];
                                    break;
                                case "DES":
                                    // The description can contain spaces and colons, so it is cut
                                    // from the whole line, not from the token: first everything
                                    // after the line's first space, then everything after the
                                    // first colon. This expects DES to be the second token on its
                                    // line, e.g. "ERR:1 DES:Missing parameter: sex." yields
                                    // "Missing parameter: sex.". The remaining words are still
                                    // visited by the foreach but fall through to default.
                                    description = inputLine.Split(SplitTokens, 2)[1].Split(SplitCharacter, 2)[1];
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // With an ERR value, the description decides the code, falling back to
                    // fdecUnknownError when there is none. With no ERR, the run counts as
                    // successful even if no measurement key was found, and those fields keep
                    // whatever they held.
                    if (err != string.Empty)
                        if (description != string.Empty)
                            return this.getErrorFromDescription(description);
                        else
                            return FutrexError.fdecUnknownError;
                    else
                        return FutrexError.fdecNoError;

                }
                catch (Exception ex)
                {
                    // Covers I/O errors and the parsing exceptions above; values may already hold
                    // some parsed fields when this is returned.
                    return FutrexError.fdecUnknownError;
                }
                finally
                {
                    // The reader is closed before its stream; this block also runs for each return
                    // inside the try.
                    if (srResultsFile != null)
                        srResultsFile.Close();
                    if (fsResultsFile != null)
                        fsResultsFile.Close();
                }
            }
            else
                return FutrexError.fdecMissingResultsFile;                
        }

        /// <summary>
        /// Exact, case-sensitive match of the program's English text after trimming surrounding
        /// whitespace; any text not listed yields fdecUnknownError.
        /// </summary>
        private FutrexError getErrorFromDescription(string description)
        {
            switch (description.Trim())
            {
                case "Missing parameter: sex.":
                    return FutrexError.fdecMissingSEX;
                case "Invalid parameter: sex.":
                    return FutrexError.fdecInvalidSEX;
                case "Missing parameter: date of birth.":
                    return FutrexError.fdecMissingDOB;
                case "Invalid parameter: date of birth.":
                    return FutrexError.fdecInvalidDOB;
                case "Missing parameter: weight.":
                    return FutrexError.fdecMissingWEI;
                case "Invalid parameter: weight":
                    return FutrexError.fdecInvalidWEI;
                case "Missing parameter: height.":
                    return FutrexError.fdecMissingHEI;
                case "Invalid parameter: height.":
                    return FutrexError.fdecInvalidHEI;
                case "Invalid Comm-port.":
                    return FutrexError.fdecInvalidCommPort;
                case "Comm-port in use.":
                    return FutrexError.fdecCommPortInUse;
                case "Connection Failed.":
                    return FutrexError.fdecConnectionFailed;
                case "Over range error.":
                    return FutrexError.fdecOverRangeError;
                case "IRed error.":
                    return FutrexError.fdecIRedError;
                case "Age out of range error.":
                    return FutrexError.fdecAgeOutOfRangeError;
                default:
                    return FutrexError.fdecUnknownError;
            }
        }

        /// <summary>
        /// Rückgabe einer deutschen Fehlermeldung basierend auf einem Fehlercode
        /// </summary>
        /// <param name="error">Fehler</param>
        /// <returns>Fehlermeldung (deutsch)</returns>
        public static string GetErrorDescription(FutrexError error)
        {
            return Futrex.GetErrorDescription(error, "DE");
        }

        /// <summary>
        /// Rückgabe einer Fehlermeldung in der entsprechenden Sprache basierend auf einem Fehlercode
        /// </summary>
        /// <param name="error">Fehler</param>
        /// <param name="language">Sprache (DE = deutsch)</param>
        /// <returns>Fehlermeldung</returns>
        public static string GetErrorDescription(FutrexError error, string language)
        {
            // Each case sets both language texts, and the language is chosen only at the end.
            string strDE = "";
            string strEN = "";

            string comport = "";
            string speed = "";
            string hints = "";
            string age = "";

            switch (error)
            {
                case FutrexError.fdecNoError:
                    strDE = "";
                    strEN = "";
                    break;
                case FutrexError.fdecMissingFutrexApplication:
                    strDE = "Die Futrex Direct Anwendung konnte nicht gefunden werden";
                    strEN = "Cannot find Futrex Direct application";
                    break;
                case FutrexError.fdecMissingSEX:
                    strDE = "Fehlende Angabe: Geschlecht.";
                    strEN = "Missing parameter: sex.";
                    break;
                case FutrexError.fdecInvalidSEX:
                    strDE = "Ungültige Angabe: Geschlecht.";
                    strEN = "Invalid parameter: sex.";
                    break;
                case FutrexError.fdecMissingDOB:
                    strDE = "Fehlende Angabe: Geburtsdatum.";
                    strEN = "Missing parameter: date of birth.";
                    break;
                case FutrexError.fdecInvalidDOB:
                    strDE = "Ungültige Angabe: Geburtsdatum.";
                    strEN = "Invalid parameter: date of birth.";
                    break;
                case FutrexError.fdecMissingWEI:
                    strDE = "Fehlende Angabe: Gewicht.";
                    strEN = "Missing parameter: weight.";
                    break;
                case FutrexError.fdecInvalidWEI:
                    strDE = "Ungültige Angabe: Gewicht.";
                    strEN = "Invalid parameter: weight.";
                    break;
                case FutrexError.fdecMissingHEI:
                    strDE = "Fehlende Angabe: Größe.";
                    strEN = "Missing parameter: height.";
                    break;
                case FutrexError.fdecInvalidHEI:
                    strDE = "Ungültige Angabe: Größe.";
                    strEN = "Invalid parameter: height.";
                    break;
                case FutrexError.fdecInvalidCommPort:
                    strDE = "Comm-Port " + comport + " existiert nicht.";
                    strEN = "Comm-port " + comport + " does not exist.";                    
                    break;
                case FutrexError.fdecCommPortInUse:
                    strDE = "Comm-Port " + comport + " wird bereits verwendet.";
                    strEN = "Comm-port " + comport + " already in use.";
                    break;
                case FutrexError.fdecConnectionFailed:
                    strDE = "Es konnte keine Verbindung am Comm-Port " + comport + " und Geschwindigkeit bei " + speed + " bps hergestellt werden.";
                    strEN = "Unable to connect at comm-port " + comport + " and speed at " + speed + " bps.";
                    break;
                case FutrexError.fdecOverRangeError:
                    strDE = "Zuviel Lichteinfall während der Messung." + hints + "Bitte wiederholen.";
                    strEN = "";
                    break;
                case FutrexError.fdecIRedError:
                    strDE = "Es gab ein Problem mit den IR-Emittern. Schalten Sie das Gerät vor erneuter Messung aus und wieder ein!";
                    strEN = "";
                    break;
                case FutrexError.fdecAgeOutOfRangeError:
                    strDE = "Personen im Alter von " + age + " Jahren können mit diesem Gerät nicht gemessen werden.";
                    strEN = "";
                    break;
                case FutrexError.fdecMissingResultsFile:
                    strDE = "Die Ergebnisdaten konnten nicht gelesen werden.";
                    strEN = "";
                    break;
                // Reached for fdecUnknownError and for any code without its own case.
                default:
                    strDE = "Ein unbekannter Fehler ist aufgetreten.";
                    strEN = "";
                    break;
            }

            // Only the exact string "DE" selects German; "de", null or any other value gets the
            // English text.
            if (language == "DE")
                return strDE;
            else
                return strEN;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Deletes results.fxd from appPath if it is there. A failed delete is swallowed, so this
        /// step never throws, and the file may then remain.
        /// </summary>
        public void Dispose()
        {
            if (File.Exists(Path.Combine(appPath, resultsfile)))
            {
                try
                {
                    File.Delete(Path.Combine(appPath, resultsfile));
                }
                catch
                {

                }
            }
        }

        #endregion
    }
}
