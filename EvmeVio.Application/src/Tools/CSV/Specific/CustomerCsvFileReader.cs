/*
 * Reads customer rows from delimited text and fills Customer objects by reflection, based on
 * mappings from property paths to column indexes. Callers configure AddMapping, AddDefault and
 * AddSubstitutions before reading. ReadCustomers calls ReadCustomer until no row is left; when a
 * row throws, it records the error and moves on to the next row. For each row, MapRowToCustomer
 * sends every mapped cell through Map, which resolves the dotted path, checks for empty numeric or
 * date values, applies substitutions and converts the text. CustomerImportIntegrityCheck then sets
 * derived flags. Problems are written to the log, and EncounteredErrors exposes them as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;
using log4net;

namespace EvmeVio.Application.Tools.CSV.Specific
{
    public class CustomerCsvFileReader : CsvFileReader
    {
        /// <summary>
        /// Error text that accumulates across rows; ReadCustomers clears it at the start, and Map
        /// adds messages for values that are missing or cannot be converted.
        /// </summary>
        private string _errorList;

        /// <summary>
        /// Maps a dotted path such as "Address.City" to a zero-based column index. Because
        /// Dictionary.Add is used, adding the same path twice throws ArgumentException; the
        /// defaults and substitution dictionaries behave the same way.
        /// </summary>
        private Dictionary<string, int> _mapping = new Dictionary<string, int>();
        /// <summary>
        /// Defaults are used only when a mapped Int32, Double or DateTime member receives an empty
        /// cell.
        /// </summary>
        private Dictionary<string, object> _defaultValues = new Dictionary<string, object>();
        /// <summary>
        /// For each property path, holds (find, replace) pairs that are applied in order to the raw
        /// cell text before conversion.
        /// </summary>
        private Dictionary<string, IEnumerable<Tuple<string, string>>> _substituations = new Dictionary<string, IEnumerable<Tuple<string, string>>>();
        public Dictionary<string, IEnumerable<Tuple<string, string>>> Substituations
        {
            get { return _substituations; }
        }
        public CustomerCsvFileReader(Stream stream) : base(stream)
        {
        }

        public CustomerCsvFileReader(string filename) : base(filename)
        {
        }

        public CustomerCsvFileReader(string filename, Encoding encoding) : base(filename, encoding)
        {
        }

        public CustomerCsvFileReader(Stream stream, Encoding encoding) : base(stream, encoding)
        {
        }

        public CustomerCsvFileReader AddMapping(string propertyPath, int columnIndex)
        {
            _mapping.Add(propertyPath, columnIndex);
            return this;
        }

        public CustomerCsvFileReader AddDefault(string propertyPath, object defaultValue)
        {
            _defaultValues.Add(propertyPath, defaultValue);
            return this;
        }

        public void AddSubstitutions(string key, IEnumerable<Tuple<string, string>> substitutions)
        {
            _substituations.Add(key, substitutions);
        }

        /// <summary>
        /// Returns null when ReadRow reports that no more rows exist, and that null ends the loop
        /// in ReadCustomers.
        /// </summary>
        public Customer ReadCustomer()
        {
            CsvRow row = new CsvRow();
            return ReadRow(row) ? MapRowToCustomer(row) : null;
        }

        public List<Customer> ReadCustomers()
        {
            _errorList = string.Empty;
            List<Customer> customers = new List<Customer>();
            Customer currentCustomer = null;

            // The counter is incremented before each read, so the first row read is reported as 2
            // and the second as 3.
            int counter = 1;

            while (true)
            {
                counter++;
                try
                {
                    currentCustomer = ReadCustomer();
                    if (currentCustomer == null)
                        break;
                    customers.Add(currentCustomer);
                }
                catch (Exception ex)
                {
                    // Records the row number, the exception and LastLine for the row that failed,
                    // then goes on with the next row instead of stopping the import.
                    _errorList += string.Format(Localization.Application.CSV_ImportError + "\r\n" + ex.Message, counter) + "\r\n" + ex.ToString() + "\r\n" + LastLine + "\r\n\r\n";
                    currentCustomer = new Customer();
                }
            }

            return customers;
        }

        public string EncounteredErrors
        {
            get { return _errorList; }
        }

        /// <summary>
        /// A negative column index, or one past the end of the row, maps an empty string instead of
        /// throwing; for example, column 5 on a 3-cell row gives "".
        /// </summary>
        private Customer MapRowToCustomer(CsvRow row)
        {
            var customer = new Customer();

            foreach (KeyValuePair<string, int> map in _mapping)
            {
                string value = "";
                if (map.Value >= 0 && row.Count > map.Value)
                    value = row[map.Value];

                if(_defaultValues.ContainsKey(map.Key))
                    Map(map.Key, customer, value, _defaultValues[map.Key]);
                else
                    Map(map.Key, customer, value);
            }

            // Runs after all mappings, so the flags it derives override any values mapped from
            // columns.
            CustomerImportIntegrityCheck(customer);

            return customer;
        }
        private static readonly ILog _logger = LogManager.GetLogger(typeof (ApplicationHelperTools));
        
        /// <summary>
        /// Any CancellationDate other than DateTimeMinValue sets ContractCancelled. A non-empty
        /// email forces AllowMails to true. ContractSuspended is set only when the current time
        /// lies strictly between SuspendedFrom and SuspendedUntil.
        /// </summary>
        private static void CustomerImportIntegrityCheck(Customer customer)
        {
            if (customer.CRMInformation.CancellationDate != ApplicationHelperTools.DateTimeMinValue)
                customer.CRMInformation.ContractCancelled = true;

            if (!String.IsNullOrEmpty(customer.Contact.Email))
                customer.AllowMails = true;

            if (customer.CRMInformation.SuspendedUntil > DateTime.Now && customer.CRMInformation.SuspendedFrom<DateTime.Now)
                customer.CRMInformation.ContractSuspended = true;
        }

        /// <summary>
        /// Walks the path one segment at a time. For "Address.City", "Address" is found as a
        /// property, so targetObject becomes customer.Address; "City" is the last segment, so it is
        /// only looked up and its owner stays targetObject.
        /// </summary>
        private void Map(string propertyPath, Customer targetCustomer, string value, object defaultValue = null)
        {
            string[] properties = propertyPath.Split('.');

            object targetObject = targetCustomer;
            Type targetType = typeof (Customer);
            PropertyInfo propertyToSet = null;
            FieldInfo fieldToSet = null;

            // Each segment is looked up first as a public property and then as a field. The code
            // moves into the member's current value only for segments that are not the last.
            for (var i = 0; i < properties.Length; i++)
            {
                string property = properties[i];
                if (targetCustomer == null)
                    _logger.Error("CSV-Import: Trying to access empty customer object while mapping.");
              
                propertyToSet = targetType.GetProperty(property);
                fieldToSet = targetType.GetField(property);

                if (propertyToSet != null)
                {
                    targetType = propertyToSet.PropertyType;
                    if (i < properties.Length-1)
                        targetObject = propertyToSet.GetValue(targetObject, null);
                }
                else if (fieldToSet != null)
                {
                    targetType = fieldToSet.FieldType;
                    if (i < properties.Length-1)
                        targetObject = fieldToSet.GetValue(targetObject);
                }
                else
                    _logger.Error("CSV-Import: Unable to map field or property " + propertyToSet);
            }

            // An empty cell for an Int32, Double or DateTime member is turned into null so that
            // the default can apply. If no default exists, an error entry is added.
            if (propertyToSet != null)
            {
                //validation
                if ((value == null || string.IsNullOrEmpty(value)) && (
                     (propertyToSet.PropertyType == typeof(Int32)) ||
                     (propertyToSet.PropertyType == typeof(Double)) ||
                     (propertyToSet.PropertyType == typeof(DateTime))))
                {
                    if (defaultValue == null)
                        _errorList += string.Format(EvmeVio.Localization.Application.CSV_MissingValidMapping, propertyPath) + "\r\n" + LastLine + "\r\n";
                    value = null;
                }

                // Substitutions run only on non-null text. For example, the pair (",", ".") turns
                // "3,5" into "3.5" before conversion.
                if (value != null)
                {
                    if (_substituations.ContainsKey(propertyPath))
                    {
                        _substituations[propertyPath].ToList().ForEach(t => value = value.Replace(t.Item1, t.Item2));
                    }
                }

                //mapping
                try
                {
                    // The default is used only when the check above set value to null, so a string
                    // member with an empty cell receives "" even if a default is configured.
                    // Convert.ChangeType parses the text using the current culture.
                    propertyToSet.SetValue(targetObject, Convert.ChangeType(value ?? defaultValue, propertyToSet.PropertyType), null);
                }
                catch (Exception)
                {
                    if (targetCustomer != null)
                        _logger.Error("CSV-Import: Unable to map property " + propertyToSet + " with value " + (targetObject==null?null:targetObject.ToString()) + " or default value "+ ((defaultValue==null)?null:defaultValue.ToString()) + " to customer " + targetCustomer.GivenName + " " + targetCustomer.Name + "!");
                    else
                        _logger.Error("CSV-Import: Unable to map property " + propertyToSet + " with value " + (targetObject == null ? null : targetObject.ToString()) + " or default value " + ((defaultValue == null) ? null : defaultValue.ToString()) + " to customer NULL!");
                    // An error entry is added only for non-empty text, because an empty value with
                    // no default was already recorded by the check above; this way it is not
                    // reported twice.
                    if (!string.IsNullOrEmpty(value))
                        _errorList += string.Format(EvmeVio.Localization.Application.CSV_MissingValidMapping, propertyPath) + "\r\n" + LastLine + "\r\n";
                }
            }
            else if (fieldToSet != null)
            {
                //validation
                if ((value == null || string.IsNullOrEmpty(value)) && (
                     (fieldToSet.FieldType == typeof(Int32)) ||
                     (fieldToSet.FieldType == typeof(Double)) ||
                     (fieldToSet.FieldType == typeof(DateTime))))
                {
                    if (defaultValue == null)
                        _errorList += string.Format(EvmeVio.Localization.Application.CSV_MissingValidMapping, propertyPath) + "\r\n" + LastLine + "\r\n";
                    value = null;
                }
            
                if (value != null)
                {
                    if (_substituations.ContainsKey(propertyPath))
                    {
                        _substituations[propertyPath].ToList().ForEach(t => value = value.Replace(t.Item1, t.Item2));
                    }
                }

                //mapping
                try
                {
                    // The field branch mirrors the property branch; FieldInfo.SetValue takes no
                    // index argument.
                    fieldToSet.SetValue(targetObject, Convert.ChangeType(value ?? defaultValue, fieldToSet.FieldType));
                }
                catch (Exception)
                {
                    if (targetCustomer!=null)
                        _logger.Error("CSV-Import: Unable to map field " + fieldToSet + " with value " + ((targetObject == null) ? null : targetObject.ToString()) + " or default value " + ((defaultValue == null) ? null : defaultValue.ToString()) + " to customer " + targetCustomer.GivenName + " " + targetCustomer.Name + "!");
                    else
                        _logger.Error("CSV-Import: Unable to map field " + fieldToSet + " with value " + (targetObject == null ? null : targetObject.ToString()) + " or default value " + ((defaultValue == null) ? null : defaultValue.ToString()) + " to customer NULL!");
                    if (!string.IsNullOrEmpty(value))
                        _errorList += string.Format(EvmeVio.Localization.Application.CSV_MissingValidMapping, propertyPath) + "\r\n" + LastLine + "\r\n";
                }
            }
            else
                _logger.Error("CSV-Import: Unable to map property " + propertyToSet);
        }
    }
}
