/*
 * Reminder item for a training period whose display name is built from a title and goal, and whose
 * type label is a localized micro, meso or macro period name chosen by the period type.
 */
using System;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Reminder {
    using Tools = EvmeVio.Localization.Tools;
    using Check = EvmeVio.Application.DataObjects.Check;
    using Customer = EvmeVio.Application.DataObjects.Customer;

    [Serializable]
    public class PeriodReminderItem : BaseReminderItem {
        public const string ITEM_TYPE_NAME = "period";
        Customer customer;
        DateTime startDate;
        private int _type;
        private string _title;
        private string _goal;

        
        /// <summary>
        /// This constructor sets no title, goal or type, so ItemName returns null and the type
        /// stays 0, which maps to the micro-period label.
        /// </summary>
        public PeriodReminderItem(Check check, Customer customer, DateTime dueDate, string externalId = null) : base(check, customer, dueDate) {
            ExternalId = externalId;
        } //ende constructor PeriodReminderItem()

        public PeriodReminderItem(int periodType, string title, string description, Check check, Customer customer, DateTime dueDate, string externalId = null) : base(check, customer, dueDate) {
            _type = periodType;
            _title = title;
            _goal = description;
            ExternalId = externalId;
        }

        
        /// <summary>
        /// With a title of "Strength" and a goal of "Squat depth", the name is "Strength - Squat
        /// depth". If only one is set, that one is returned alone.
        /// </summary>
        public override string ItemName { get {
            if (string.IsNullOrEmpty(_goal)) return _title;
            if (string.IsNullOrEmpty(_title)) return _goal;
            return _title + " - " + _goal; } } //ende ItemName()


        public override string ItemTypeName { get {
            // Values 0, 1 and 2 map to micro, meso and macro. Any other value also falls back to
            // the macro label.
            switch (_type) {
                case 0: return Tools.GetLocalizedSystemString("MicroPeriod", "Periods_");
                case 1: return Tools.GetLocalizedSystemString("MesoPeriod", "Periods_");
                case 2: return Tools.GetLocalizedSystemString("MacroPeriod", "Periods_");
                default: return Tools.GetLocalizedSystemString("MacroPeriod", "Periods_"); } } } //ende ItemTypeName()

    } //ende Klasse PeriodReminderItem

} //ende namespace GUI.Controls.Reminder
