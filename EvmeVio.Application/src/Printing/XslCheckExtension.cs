/*
 * Supplies details of one check as strings to XSL print templates, holding the check, the
 * customer's last check and the customer's check history. Where the check's TemplateID matters, it
 * looks up the module activation templates of the running application. GetId and GetCheckDate
 * return an empty string when no check is set, and GetCheckType does so for unknown types.
 */
using System;
using System.Globalization;
using System.Linq;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Globalization;
using System.Xml.Xsl;

namespace EvmeVio.Application.Printing
{
    /// <summary>
    /// Helper class für Xsl-Templates der Check-Anwendung
    /// </summary>
    public class XslCheckExtension
    {
        private readonly Check _check;
        private readonly Check _lastCheck;
        private readonly Check[] _history;

        /// <summary>
        /// Konstruktor für XslCheckExtension
        /// </summary>
        /// <param name="check">Prüfung für die die Template-Extension erstellt wird</param>
        /// <param name="lastCheck">Letzte Prüfung des Kunden</param>
        /// <param name="checkHistory">Bisherige Prüfungen des Kunden</param>
        public XslCheckExtension(Check check, Check lastCheck, Check[] checkHistory)
        {
            _check = check;
            _lastCheck = lastCheck;
            _history = checkHistory;
        }

        /// <summary>
        /// Gibt die Datenbank-ID der Prüfung zurück
        /// </summary>
        public string GetId()
        {
            if (_check == null)
            {
                return "";
            }
            return _check.Internal.CheckID;
        }

        /// <summary>
        /// Maps the three check-type constants to localized strings; any other type gives "".
        /// </summary>
        public string GetCheckType()
        {
            switch (_check.CheckType)
            {
                case Check.CHECKTYPE_FIRSTCHECK:
                    return GlobalizationManager.Instance.GetString(typeof(XslCheckExtension), "Erstcheck");
                case Check.CHECKTYPE_RECHECK:
                    return GlobalizationManager.Instance.GetString(typeof(XslCheckExtension), "Recheck");
                case Check.CHECKTYPE_GROUPCHECK:
                    return GlobalizationManager.Instance.GetString(typeof(XslCheckExtension), "Gruppencheck");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Prefers the check's own title, then the custom title of the module activation template
        /// with the check's TemplateID, then the localized check type.
        /// </summary>
        public string GetCheckTitle()
        {
            if (_check !=null && !String.IsNullOrEmpty(_check.Title))
            {
                return _check.Title;
            }
            var template = EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.FirstOrDefault(templ => templ.Id == _check.TemplateID);
            if (template !=null && !string.IsNullOrEmpty(template.CustomCheckTitle))
            {
                return template.CustomCheckTitle;
            }
            return GetCheckType();
        }

        /// <summary>
        /// Gibt eine lokalisierte Datums-Information der Prüfung zurück
        /// </summary>
        public string GetCheckDate()
        {
            if (_check != null)
            {
                return _check.CheckDate.ToShortDateString();
            }
            return "";
        }

        /// <summary>
        /// Returns "false" when the current check's template ignores statistics. Otherwise it takes
        /// the history up to, not including, the current check and returns "true" if at least one
        /// of those checks has no template that ignores statistics. Example: history A, B, C with
        /// current check C, where A's template ignores statistics and B's does not; B counts, so
        /// the result is "true". A check whose TemplateID matches no template also counts, since
        /// Any over no templates is false.
        /// </summary>
        public string PrintReportData()
        {
            var template = EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.FirstOrDefault(templ => templ.Id == _check.TemplateID);
            if (template != null && template.IgnoreStatistics)
            {
                return false.ToString(CultureInfo.CurrentCulture).ToLower();
            }
            // bool.ToString gives "True" or "False"; ToLower turns these into "true" or "false".
            return (_history.TakeWhile(check => check.Internal.CheckID != _check.Internal.CheckID).
                                Select(check => EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.Where(template => template.Id == check.TemplateID).Any(template => template.IgnoreStatistics)).
                                Count(ignoreStatistics => ignoreStatistics == false) > 0).ToString(CultureInfo.CurrentCulture).
                                ToLower();
        }
    }
}
