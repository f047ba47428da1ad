/*
 * Writes strength measurements as semicolon-separated lines to a CSV file, but only when automatic
 * export is switched on in the config. AppendMeasurementToCSV either opens an existing file in
 * append mode or creates a new one through CreateCSVFile, which writes the header first. It then
 * writes one line built by CreateCSVLine and closes the file. Failures are logged and never thrown
 * to the caller. Instance lazily creates one shared writer, although the public constructor also
 * allows separate instances.
 */
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Localization;
using EvmeVio.Modules.EasyTorque.InterfaceModule;
using System;
using System.IO;

namespace EvmeVio.Modules.EasyTorque
{
    public class TonusCSVWriter
    {
        public static TonusCSVWriter Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TonusCSVWriter();
                }
                return _instance;
            }
        }

        /// <summary>
        /// moduleID together with measurementSide picks the measurement type column, and
        /// measurementId picks the localized measurement name.
        /// </summary>
        public void AppendMeasurementToCSV(string fileName, EasyTorqueDataSet data, Customer currentCustomer, Check currentCheckup, string moduleID, string measurementId, TonusMeasurementSide measurementSide)
        {
            if (!EvmeVio.Application.Interfaces.EasyTorque.Config.Instance.AutoExportMeasurements)
                return;
            try
            {
                StreamWriter fs = null;
                // A missing file is created with the header. An existing file is appended to
                // without writing the header again, so its columns are assumed to already match.
                if (!File.Exists(fileName))
                {
                    Exception error;
                    fs = CreateCSVFile(fileName, currentCustomer, out error);
                    // CreateCSVFile signals failure by returning null and setting error. Either
                    // case stops the export after logging.
                    if (fs == null || error != null)
                    {
                        if (error != null)
                            Logger.Error(error);
                        else
                            Logger.Error("Could not write to Tonus-Data to CSV because the filehandle was null.");
                        fs?.Dispose();
                        return;
                    }
                }
                else
                {
                    try
                    {
                        // The true argument opens the file in append mode, so earlier lines are
                        // kept.
                        fs = new StreamWriter(fileName, true);
                    }
                    catch (Exception ex)
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        fs?.Dispose();
                        Logger.Error(ex);
                        return;
                    }
                }
                // The writer is flushed and closed right after the single line, so each call holds
                // the file only briefly.
                fs.WriteLine(CreateCSVLine(data, currentCustomer, currentCheckup, moduleID, measurementId, measurementSide));
                fs.Flush();
                fs.Close();
                fs.Dispose();
            }
            catch(Exception x)
            {
                Logger.Error(x);
            }
        }

        /// <summary>
        /// This overload takes its date and time from the record. It leaves the tag, training
        /// status and other unknown columns empty, and the constant -1 lands in the Gewicht column
        /// as "-1".
        /// </summary>
        internal string CreateCSVLine(EvmeVio.Modules.EasyTorque.InterfaceModule.MeasurementRecord data, Customer currentCustomer, Check currentCheck, string moduleId)
        {
            const int age = -1;
            var measTrivialName = GetTrivialName(data.MeasurementID);
            return data.MeasureDate.Date.ToString("yyyy-MM-dd") + ";" + data.MeasureDate.ToString("HH:mm:ss") + ";" + ";" + ";" + currentCustomer.Name + ";" + currentCustomer.GivenName + ";" + ";" + currentCustomer.GetAge(currentCheck.CheckDate).ToString() + ";" + age.ToString("0.##") + ";" + ";" + data.TypMessung.ToString() + ";" + measTrivialName + ";" + data.Maximalkraft.ToString("0.#") + ";" + data.RelativeIsometrischeKRaft.ToString("0") + ";" + data.Referenzwert.ToString("0") + ";" + data.ProzentVonReferenz.ToString("0.##") + ";" + GetSex(currentCustomer.Gender) + ";";
        }
        internal string CreateCSVLine(EasyTorqueDataSet data, Customer currentCustomer, Check currentCheckup, string moduleId, string measurementID, TonusMeasurementSide measurementSide)
        {
            // The timestamp is taken when the line is written, not from the measurement data.
            var measDate = System.DateTime.Now;
            var measType = GetTonusMeasurementType(moduleId, measurementSide);
            var measTrivialName = GetTrivialName(measurementID);
            // Fields follow CSVHeader order, and each one ends with ";", giving 17 terminated
            // fields. "0.#" keeps one decimal and "0" rounds to an integer, so 123.46 N becomes
            // "123.5" and a relative value of 87.6 becomes "88".
            return measDate.Date.ToString("yyyy-MM-dd") + ";" + measDate.ToString("HH:mm:ss") + ";" + TagList(currentCustomer) + ";" + ";" + currentCustomer.Name + ";" + currentCustomer.GivenName + ";" + ";" + currentCustomer.GetAge(currentCheckup.CheckDate).ToString() + ";" + data.Weight.ToString("0.##") + ";" + data.WorkoutStatus.ToString() + ";" + measType.ToString() + ";" + measTrivialName + ";" + data.MaximumNewton.ToString("0.#") + ";" + data.Relativ.ToString("0") + ";" + data.Norm.ToString("0") + ";" + data.Percent.ToString("0.##") + ";" + GetSex(currentCustomer.Gender) + ";";
        }

        /// <summary>
        /// The keywords are written as they are. A null or empty value gives an empty column.
        /// </summary>
        private string TagList(Customer currentCustomer)
        {
            if (string.IsNullOrEmpty(currentCustomer.AdditionalInfo.Keywords))
                return string.Empty;
            return currentCustomer.AdditionalInfo.Keywords;
        }

        /// <summary>
        /// Genders 0, 1 and 2 map to "m", "f" and "d". Any other value gives "-".
        /// </summary>
        private string GetSex(int gender)
        {
            if (gender == 0)
                return "m";
            if (gender == 1)
                return "f";
            if (gender == 2)
                return "d";

            return "-";
        }
        private string GetTonusMeasurementType(string measurementId, TonusMeasurementSide measurementSide)
        {
            return Module.GetMeasurementType(measurementId, measurementSide).ToString();

        }
        /// <summary>
        /// The name is looked up as a localized system string under the "TonusMeasurement_" prefix.
        /// </summary>
        private object GetTrivialName(string measurementID)
        {
            return Tools.GetLocalizedSystemString(measurementID, "TonusMeasurement_");
        }

        /// <summary>
        /// There are 17 German column names, and their order must stay in step with both
        /// CreateCSVLine overloads.
        /// </summary>
        private readonly string CSVHeader = "Datum;Uhrzeit;Gruppenschlüssel;Gruppenbezeichnung;Name;Vorname;Kennnummer;Alter;Gewicht;Bezeichnung Trainingsstatus;Typ Messung;Bezeichnung Messung;Maximalkraft;Relative Isometrische Kraft;Referenzwert;Prozent von Referenz;Geschlecht";

        /// <summary>
        /// File.CreateText creates the file, or overwrites it if it exists. The caller owns the
        /// returned writer and must close it.
        /// </summary>
        private StreamWriter CreateCSVFile(string fileName, Customer currentCustomer, out Exception error)
        {
            try
            {
                error = null;
                var sw = File.CreateText(fileName);
                sw.WriteLine(CSVHeader);
                return sw;


            }
            catch (Exception ex)
            {
                error = ex;
                return null;
            }
        }

        public TonusCSVWriter()
        {
        }
        private log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(TonusCSVWriter));
        /// <summary>
        /// This is the backing field for Instance, set on first access.
        /// </summary>
        private static TonusCSVWriter _instance;
    }

}
