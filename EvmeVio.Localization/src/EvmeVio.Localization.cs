/*
 * Exposes localized interface texts as read-only static string properties, one per resource key.
 * Each getter passes its own key, spelled exactly like the property name, together with the shared
 * resourceCulture to ResourceManager.GetString and returns the result as it comes back, with no
 * caching, trimming or formatting. Because resourceCulture is read again on every call, changing
 * it changes what the next read of any property yields. The properties hold no state of their own,
 * depend on nothing but those two shared members, and can be read in any order.
 */
namespace EvmeVio.Localization {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen lokalisierter Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen vorzunehmen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Application {
        
        /// <summary>
        /// Reads the text stored under "CreateNewCustomerAction_Headline" for resourceCulture. The
        /// resource manager walks the culture chain from specific to neutral: with resourceCulture
        /// set to de-AT it tries de-AT, then de, then the neutral resources, and returns the first
        /// match. If the key is found nowhere in that chain the getter returns null, so a caller
        /// that assigns the value to a label or concatenates it has to allow for that case.
        /// </summary>
        public static string CreateNewCustomerAction_Headline {
            get {
                // When resourceCulture is null, GetString falls back to the calling thread's
                // CurrentUICulture, so the same property can return different languages on two
                // threads whose UI cultures differ.
                return ResourceManager.GetString("CreateNewCustomerAction_Headline", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is a literal written out inside the getter, not derived from the property, so
        /// renaming this property keeps the lookup on "CreateTrainingplan", while changing the
        /// literal without changing the matching .resx entry makes the getter return null.
        /// </summary>
        public static string CreateTrainingplan {
            get {
                return ResourceManager.GetString("CreateTrainingplan", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stored text comes back untouched; this getter asks no question and fills in nothing.
        /// If the text contains placeholders, supplying their values is left to the caller, for
        /// example through string.Format with the culture the text was meant for.
        /// </summary>
        public static string CRM_BookTrainingUnitsQuestion {
            get {
                return ResourceManager.GetString("CRM_BookTrainingUnitsQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key matching in GetString is case-sensitive unless the resource manager's IgnoreCase
        /// flag is set, so an entry stored as "CRMConfig_CRMProgramConfigAddCrmProgramLine" would
        /// not satisfy this lookup and the getter would return null.
        /// </summary>
        public static string CRMConfig_CRMProgramConfigAddCRMProgramLine {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigAddCRMProgramLine", resourceCulture);
            }
        }
        
        /// <summary>
        /// No value is cached between calls: each read runs GetString again. A tooltip assigned
        /// once keeps the language that was active when it was assigned, while one that is read
        /// again after resourceCulture changes picks up the new language.
        /// </summary>
        public static string CRMConfig_CRMProgramConfigAppointmentTriggerTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigAppointmentTriggerTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns only the label text for this setting; it keeps no record of whether
        /// automatic line numbering is switched on and does no numbering itself.
        /// </summary>
        public static string CRMConfig_CRMProgramConfigCheckAutoLineNumber {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigCheckAutoLineNumber", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigCheckInCountTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigCheckInCountTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the tooltip as a plain string; the lookup behaves the same whether or not a
        /// control is ever shown, so reading it has no side effect beyond the resource manager
        /// loading the resource set it needs.
        /// </summary>
        public static string CRMConfig_CRMProgramConfigCommandTypeTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigCommandTypeTooltip", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigControlDisplayName {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigControlDisplayName", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigControlProgramName {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigControlProgramName", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigDeleteThisCommandButtonTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigDeleteThisCommandButtonTooltip", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigEventTypeTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigEventTypeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Supplies only the message text for an illegal line number; no line number is received or
        /// tested here, so the rule that decides legality cannot be found or changed in this
        /// getter.
        /// </summary>
        public static string CRMConfig_CRMProgramConfigIllegalLineNumber {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigIllegalLineNumber", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigLineCommentTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigLineCommentTooltip", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigLineNumberTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigLineNumberTooltip", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigNewProgram {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigNewProgram", resourceCulture);
            }
        }
        
        /// <summary>
        /// The failure and success jump tooltips are two independent keys, this one and
        /// CRMConfig_CRMProgramConfigOnSuccessGotoTooltip; a translation may exist for one while
        /// the other falls back to the neutral text.
        /// </summary>
        public static string CRMConfig_CRMProgramConfigOnFailGotoTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigOnFailGotoTooltip", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigOnSuccessGotoTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigOnSuccessGotoTooltip", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigParamterTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigParamterTooltip", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigTimeSpanTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigTimeSpanTooltip", resourceCulture);
            }
        }
        
        public static string CRMConfig_CRMProgramConfigTriggerTypeTooltip {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigTriggerTypeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its neighbours this property is static and takes no arguments, so it always uses
        /// the shared resourceCulture; to read this text in another culture for a single call, call
        /// ResourceManager.GetString with an explicit CultureInfo instead.
        /// </summary>
        public static string CRMConfig_CRMProgramConfigUseImmidiateTriggerInstead {
            get {
                return ResourceManager.GetString("CRMConfig_CRMProgramConfigUseImmidiateTriggerInstead", resourceCulture);
            }
        }
        
        public static string CRMLocationData_LabelMapping {
            get {
                return ResourceManager.GetString("CRMLocationData_LabelMapping", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key suffix is used exactly as written; nothing in the getter interprets or expands
        /// it, and the returned label is whatever the resource entry holds.
        /// </summary>
        public static string CRMLocationData_LabelPNumber {
            get {
                return ResourceManager.GetString("CRMLocationData_LabelPNumber", resourceCulture);
            }
        }
        
        public static string CRMLocationData_OnlineServiceLocationOverride {
            get {
                return ResourceManager.GetString("CRMLocationData_OnlineServiceLocationOverride", resourceCulture);
            }
        }
        
        /// <summary>
        /// The hint lives under its own key, separate from
        /// CRMLocationData_OnlineServiceLocationOverride, so the two are fetched by two calls, and
        /// changing one entry in the .resx has no effect on the other.
        /// </summary>
        public static string CRMLocationData_OnlineServiceLocationOverrideHint {
            get {
                return ResourceManager.GetString("CRMLocationData_OnlineServiceLocationOverrideHint", resourceCulture);
            }
        }
        
        public static string CRMProfile_DeleteProfile {
            get {
                return ResourceManager.GetString("CRMProfile_DeleteProfile", resourceCulture);
            }
        }
        
        public static string CRMProfile_EditProfile {
            get {
                return ResourceManager.GetString("CRMProfile_EditProfile", resourceCulture);
            }
        }
        
        /// <summary>
        /// Headline texts get no special handling; they are fetched exactly like tooltips and
        /// button captions, and any casing or length limit comes from the stored text alone.
        /// </summary>
        public static string CRMProfile_Headline {
            get {
                return ResourceManager.GetString("CRMProfile_Headline", resourceCulture);
            }
        }
        
        public static string CRMProfile_NewProfile {
            get {
                return ResourceManager.GetString("CRMProfile_NewProfile", resourceCulture);
            }
        }
        
        /// <summary>
        /// Besides returning null for a key that is missing, GetString throws
        /// MissingManifestResourceException when no usable resource set can be found anywhere in
        /// the culture chain, the neutral one included, so that failure surfaces on the first read
        /// of any property, this one among them.
        /// </summary>
        public static string CSV_ImportError {
            get {
                return ResourceManager.GetString("CSV_ImportError", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the entry stored under this key is not a string, GetString throws
        /// InvalidOperationException instead of converting it, so the .resx entry has to stay a
        /// string resource for this property to work.
        /// </summary>
        public static string CSV_MappingError {
            get {
                return ResourceManager.GetString("CSV_MappingError", resourceCulture);
            }
        }
        
        public static string CSV_MissingValidMapping {
            get {
                return ResourceManager.GetString("CSV_MissingValidMapping", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only text is returned; no value is replaced here, and the getter receives no old or new
        /// value to act on.
        /// </summary>
        public static string CSV_ReplaceValue {
            get {
                return ResourceManager.GetString("CSV_ReplaceValue", resourceCulture);
            }
        }
        
        /// <summary>
        /// Conflict messages are kept apart from the dialog actions that follow them, each fetched
        /// by its own getter, so a caller showing a message and its buttons runs one lookup per
        /// text.
        /// </summary>
        public static string CSVImport_AssignCustomerConflictMessage {
            get {
                return ResourceManager.GetString("CSVImport_AssignCustomerConflictMessage", resourceCulture);
            }
        }
        
        public static string CSVImport_CreateNewCustomer {
            get {
                return ResourceManager.GetString("CSVImport_CreateNewCustomer", resourceCulture);
            }
        }
        
        public static string CSVImport_CustomerSelection {
            get {
                return ResourceManager.GetString("CSVImport_CustomerSelection", resourceCulture);
            }
        }
        
        public static string CSVImport_DataMatching {
            get {
                return ResourceManager.GetString("CSVImport_DataMatching", resourceCulture);
            }
        }
        
        public static string CSVImport_DontImportCustomerButton {
            get {
                return ResourceManager.GetString("CSVImport_DontImportCustomerButton", resourceCulture);
            }
        }
        
        public static string CSVImport_EditCustomer {
            get {
                return ResourceManager.GetString("CSVImport_EditCustomer", resourceCulture);
            }
        }
        
        public static string CSVImport_Encoding {
            get {
                return ResourceManager.GetString("CSVImport_Encoding", resourceCulture);
            }
        }
        
        public static string CSVImport_ImportAsNewCustomerButton {
            get {
                return ResourceManager.GetString("CSVImport_ImportAsNewCustomerButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This text and CSVImport_ImportCompleteMessageWithErrors are separate keys; choosing
        /// between them according to whether errors occurred happens in the caller, since neither
        /// getter sees any import result.
        /// </summary>
        public static string CSVImport_ImportCompleteMessage {
            get {
                return ResourceManager.GetString("CSVImport_ImportCompleteMessage", resourceCulture);
            }
        }
        
        public static string CSVImport_ImportCompleteMessageWithErrors {
            get {
                return ResourceManager.GetString("CSVImport_ImportCompleteMessageWithErrors", resourceCulture);
            }
        }
        
        public static string CSVImport_ImportCustomers {
            get {
                return ResourceManager.GetString("CSVImport_ImportCustomers", resourceCulture);
            }
        }
        
        /// <summary>
        /// Headline and message for an import error come from two getters,
        /// CSVImport_ImportErrorHeadline and CSVImport_ImportErrorMessage; if resourceCulture
        /// changes between the two reads, the pair can come back in two different languages.
        /// </summary>
        public static string CSVImport_ImportErrorHeadline {
            get {
                return ResourceManager.GetString("CSVImport_ImportErrorHeadline", resourceCulture);
            }
        }
        
        public static string CSVImport_ImportErrorMessage {
            get {
                return ResourceManager.GetString("CSVImport_ImportErrorMessage", resourceCulture);
            }
        }
        
        public static string CSVImport_ImportingCustomerMessage {
            get {
                return ResourceManager.GetString("CSVImport_ImportingCustomerMessage", resourceCulture);
            }
        }
        
        public static string CSVImport_ImportingMessage {
            get {
                return ResourceManager.GetString("CSVImport_ImportingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// CSVImport_ImportWithoutIDMessage and CSVImport_ImportWithoutIDMessage2 are two distinct
        /// entries fetched independently; nothing here joins them, so a caller that shows both
        /// decides their order and the separator between them.
        /// </summary>
        public static string CSVImport_ImportWithoutIDMessage {
            get {
                return ResourceManager.GetString("CSVImport_ImportWithoutIDMessage", resourceCulture);
            }
        }
        
        public static string CSVImport_ImportWithoutIDMessage2 {
            get {
                return ResourceManager.GetString("CSVImport_ImportWithoutIDMessage2", resourceCulture);
            }
        }
        
        public static string CSVImport_ProcessingFileMessage {
            get {
                return ResourceManager.GetString("CSVImport_ProcessingFileMessage", resourceCulture);
            }
        }
        
        public static string CSVImport_Profile {
            get {
                return ResourceManager.GetString("CSVImport_Profile", resourceCulture);
            }
        }
        
        public static string CSVImport_SelectCustomer {
            get {
                return ResourceManager.GetString("CSVImport_SelectCustomer", resourceCulture);
            }
        }
        
        public static string CSVImport_SelectDialogCustomerFromFile {
            get {
                return ResourceManager.GetString("CSVImport_SelectDialogCustomerFromFile", resourceCulture);
            }
        }
        
        public static string CSVImport_UpdateCustomerButton {
            get {
                return ResourceManager.GetString("CSVImport_UpdateCustomerButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the exact casing "CsvImportHandler", which differs from the "CSVImport"
        /// prefix of the keys above; because matching is case-sensitive, each prefix has to stay as
        /// it is in both the getter and the .resx.
        /// </summary>
        public static string CsvImportHandler_CSVImportLogHeadline {
            get {
                return ResourceManager.GetString("CsvImportHandler_CSVImportLogHeadline", resourceCulture);
            }
        }
        
        public static string CsvImportHandler_ImportDisclaimer {
            get {
                return ResourceManager.GetString("CsvImportHandler_ImportDisclaimer", resourceCulture);
            }
        }
        
        public static string Customer_Tooltip {
            get {
                return ResourceManager.GetString("Customer_Tooltip", resourceCulture);
            }
        }
        
        public static string CustomerAddReminderControl_CreateReminder {
            get {
                return ResourceManager.GetString("CustomerAddReminderControl_CreateReminder", resourceCulture);
            }
        }
        
        public static string CustomerAddReminderControl_DueDate {
            get {
                return ResourceManager.GetString("CustomerAddReminderControl_DueDate", resourceCulture);
            }
        }
        
        /// <summary>
        /// Provides only the warning text for a missing reminder name; the getter does not look at
        /// any entered name, so an empty or whitespace-only name is neither detected nor rejected
        /// here.
        /// </summary>
        public static string CustomerAddReminderControl_NoReminderNameEntered {
            get {
                return ResourceManager.GetString("CustomerAddReminderControl_NoReminderNameEntered", resourceCulture);
            }
        }
        
        public static string CustomerAddReminderControl_ReminderName {
            get {
                return ResourceManager.GetString("CustomerAddReminderControl_ReminderName", resourceCulture);
            }
        }
        
        public static string CustomerAddReminderControl_Title {
            get {
                return ResourceManager.GetString("CustomerAddReminderControl_Title", resourceCulture);
            }
        }
        
        public static string CustomerData_AdditionalInfo {
            get {
                return ResourceManager.GetString("CustomerData_AdditionalInfo", resourceCulture);
            }
        }
        
        public static string CustomerData_AddonBenefits {
            get {
                return ResourceManager.GetString("CustomerData_AddonBenefits", resourceCulture);
            }
        }
        
        public static string CustomerData_Adress {
            get {
                return ResourceManager.GetString("CustomerData_Adress", resourceCulture);
            }
        }
        
        public static string CustomerData_AllowMail {
            get {
                return ResourceManager.GetString("CustomerData_AllowMail", resourceCulture);
            }
        }
        
        /// <summary>
        /// CustomerData_AllowMail and CustomerData_AllowMailText are fetched separately, as is
        /// CustomerData_AllowMarketingMailText, so a caption and its longer explanation can be
        /// translated or left untranslated independently.
        /// </summary>
        public static string CustomerData_AllowMailText {
            get {
                return ResourceManager.GetString("CustomerData_AllowMailText", resourceCulture);
            }
        }
        
        public static string CustomerData_AllowMarketingMailText {
            get {
                return ResourceManager.GetString("CustomerData_AllowMarketingMailText", resourceCulture);
            }
        }
        
        public static string CustomerData_BG {
            get {
                return ResourceManager.GetString("CustomerData_BG", resourceCulture);
            }
        }
        
        public static string CustomerData_Birthday {
            get {
                return ResourceManager.GetString("CustomerData_Birthday", resourceCulture);
            }
        }
        
        public static string CustomerData_BusinessCellphone {
            get {
                return ResourceManager.GetString("CustomerData_BusinessCellphone", resourceCulture);
            }
        }
        
        public static string CustomerData_BusinessPhone {
            get {
                return ResourceManager.GetString("CustomerData_BusinessPhone", resourceCulture);
            }
        }
        
        public static string CustomerData_Cellphone {
            get {
                return ResourceManager.GetString("CustomerData_Cellphone", resourceCulture);
            }
        }
        
        public static string CustomerData_CheckInDenied {
            get {
                return ResourceManager.GetString("CustomerData_CheckInDenied", resourceCulture);
            }
        }
        
        public static string CustomerData_CheckInRestricted {
            get {
                return ResourceManager.GetString("CustomerData_CheckInRestricted", resourceCulture);
            }
        }
        
        public static string CustomerData_City {
            get {
                return ResourceManager.GetString("CustomerData_City", resourceCulture);
            }
        }
        
        public static string CustomerData_CommendationBy {
            get {
                return ResourceManager.GetString("CustomerData_CommendationBy", resourceCulture);
            }
        }
        
        public static string CustomerData_CompanyEntry {
            get {
                return ResourceManager.GetString("CustomerData_CompanyEntry", resourceCulture);
            }
        }
        
        public static string CustomerData_Contact {
            get {
                return ResourceManager.GetString("CustomerData_Contact", resourceCulture);
            }
        }
        
        public static string CustomerData_ContractData {
            get {
                return ResourceManager.GetString("CustomerData_ContractData", resourceCulture);
            }
        }
        
        public static string CustomerData_ContractExpires {
            get {
                return ResourceManager.GetString("CustomerData_ContractExpires", resourceCulture);
            }
        }
        
        public static string CustomerData_ContractStarts {
            get {
                return ResourceManager.GetString("CustomerData_ContractStarts", resourceCulture);
            }
        }
        
        public static string CustomerData_ContractUntil {
            get {
                return ResourceManager.GetString("CustomerData_ContractUntil", resourceCulture);
            }
        }
        
        public static string CustomerData_Country {
            get {
                return ResourceManager.GetString("CustomerData_Country", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the label for the ID field only; it carries no customer ID value, and no ID
        /// format or uniqueness rule is applied in this getter.
        /// </summary>
        public static string CustomerData_CustomerID {
            get {
                return ResourceManager.GetString("CustomerData_CustomerID", resourceCulture);
            }
        }
        
        public static string CustomerData_CustomerProfile {
            get {
                return ResourceManager.GetString("CustomerData_CustomerProfile", resourceCulture);
            }
        }
        
        public static string CustomerData_Email {
            get {
                return ResourceManager.GetString("CustomerData_Email", resourceCulture);
            }
        }
        
        public static string CustomerData_FamilyDoctor {
            get {
                return ResourceManager.GetString("CustomerData_FamilyDoctor", resourceCulture);
            }
        }
        
        public static string CustomerData_FamilyName {
            get {
                return ResourceManager.GetString("CustomerData_FamilyName", resourceCulture);
            }
        }
        
        public static string CustomerData_Fax {
            get {
                return ResourceManager.GetString("CustomerData_Fax", resourceCulture);
            }
        }
        
        public static string CustomerData_GivenName {
            get {
                return ResourceManager.GetString("CustomerData_GivenName", resourceCulture);
            }
        }
        
        public static string CustomerData_GrabImage {
            get {
                return ResourceManager.GetString("CustomerData_GrabImage", resourceCulture);
            }
        }
        
        public static string CustomerData_Image {
            get {
                return ResourceManager.GetString("CustomerData_Image", resourceCulture);
            }
        }
        
        /// <summary>
        /// The filter text is handed back verbatim; if a caller passes it to a file dialog filter,
        /// the stored text must already follow that filter syntax in every culture, because nothing
        /// here builds, splits or checks it.
        /// </summary>
        public static string CustomerData_ImageFileFilter {
            get {
                return ResourceManager.GetString("CustomerData_ImageFileFilter", resourceCulture);
            }
        }
        
        public static string CustomerData_Import {
            get {
                return ResourceManager.GetString("CustomerData_Import", resourceCulture);
            }
        }
        
        public static string CustomerData_Keywords {
            get {
                return ResourceManager.GetString("CustomerData_Keywords", resourceCulture);
            }
        }
        
        public static string CustomerData_KV {
            get {
                return ResourceManager.GetString("CustomerData_KV", resourceCulture);
            }
        }
        
        public static string CustomerData_LoadImage {
            get {
                return ResourceManager.GetString("CustomerData_LoadImage", resourceCulture);
            }
        }
        
        public static string CustomerData_Location {
            get {
                return ResourceManager.GetString("CustomerData_Location", resourceCulture);
            }
        }
        
        public static string CustomerData_Misc {
            get {
                return ResourceManager.GetString("CustomerData_Misc", resourceCulture);
            }
        }
        
        public static string CustomerData_OnlyGroupFitness {
            get {
                return ResourceManager.GetString("CustomerData_OnlyGroupFitness", resourceCulture);
            }
        }
        
        public static string CustomerData_Phone {
            get {
                return ResourceManager.GetString("CustomerData_Phone", resourceCulture);
            }
        }
        
        public static string CustomerData_Position {
            get {
                return ResourceManager.GetString("CustomerData_Position", resourceCulture);
            }
        }
        
        public static string CustomerData_RemoveToken {
            get {
                return ResourceManager.GetString("CustomerData_RemoveToken", resourceCulture);
            }
        }
        
        public static string CustomerData_ReplaceCustomerID {
            get {
                return ResourceManager.GetString("CustomerData_ReplaceCustomerID", resourceCulture);
            }
        }
        
        public static string CustomerData_RV {
            get {
                return ResourceManager.GetString("CustomerData_RV", resourceCulture);
            }
        }
        
        public static string CustomerData_Salutation {
            get {
                return ResourceManager.GetString("CustomerData_Salutation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Odd or abbreviated keys such as this one and CustomerData_Taetigkeit are looked up
        /// exactly as spelled; the getter adds no translation of its own, so the label shown
        /// depends entirely on the stored entries.
        /// </summary>
        public static string CustomerData_Schonarbeitsplatz {
            get {
                return ResourceManager.GetString("CustomerData_Schonarbeitsplatz", resourceCulture);
            }
        }
        
        public static string CustomerData_Skype {
            get {
                return ResourceManager.GetString("CustomerData_Skype", resourceCulture);
            }
        }
        
        public static string CustomerData_Taetigkeit {
            get {
                return ResourceManager.GetString("CustomerData_Taetigkeit", resourceCulture);
            }
        }
        
        public static string CustomerData_Title {
            get {
                return ResourceManager.GetString("CustomerData_Title", resourceCulture);
            }
        }
        
        public static string CustomerData_ZIP {
            get {
                return ResourceManager.GetString("CustomerData_ZIP", resourceCulture);
            }
        }
        
        public static string CustomerDataForm_CheckEmail {
            get {
                return ResourceManager.GetString("CustomerDataForm_CheckEmail", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each validation message of the customer form is a separate key; this getter only yields
        /// the text, so the test for a missing or invalid given name is not made here.
        /// </summary>
        public static string CustomerDataForm_CheckGivenName {
            get {
                return ResourceManager.GetString("CustomerDataForm_CheckGivenName", resourceCulture);
            }
        }
        
        public static string CustomerDataForm_CheckName {
            get {
                return ResourceManager.GetString("CustomerDataForm_CheckName", resourceCulture);
            }
        }
        
        public static string CustomerDisconnected {
            get {
                return ResourceManager.GetString("CustomerDisconnected", resourceCulture);
            }
        }
        
        public static string CustomerDocumentView_Anamnesis {
            get {
                return ResourceManager.GetString("CustomerDocumentView_Anamnesis", resourceCulture);
            }
        }
        
        public static string CustomerDocumentView_CheckUp {
            get {
                return ResourceManager.GetString("CustomerDocumentView_CheckUp", resourceCulture);
            }
        }
        
        public static string CustomerDocumentView_Compact {
            get {
                return ResourceManager.GetString("CustomerDocumentView_Compact", resourceCulture);
            }
        }
        
        public static string CustomerDocumentView_Workout {
            get {
                return ResourceManager.GetString("CustomerDocumentView_Workout", resourceCulture);
            }
        }
        
        public static string CustomerEntryControl_Apply {
            get {
                return ResourceManager.GetString("CustomerEntryControl_Apply", resourceCulture);
            }
        }
        
        public static string CustomerEntryControl_CreateEntry {
            get {
                return ResourceManager.GetString("CustomerEntryControl_CreateEntry", resourceCulture);
            }
        }
        
        public static string CustomerEntryControl_CreateEntryButton {
            get {
                return ResourceManager.GetString("CustomerEntryControl_CreateEntryButton", resourceCulture);
            }
        }
        
        public static string CustomerEntryControl_Description {
            get {
                return ResourceManager.GetString("CustomerEntryControl_Description", resourceCulture);
            }
        }
        
        public static string CustomerEntryControl_Edit {
            get {
                return ResourceManager.GetString("CustomerEntryControl_Edit", resourceCulture);
            }
        }
        
        public static string CustomerEntryControl_NewEntry {
            get {
                return ResourceManager.GetString("CustomerEntryControl_NewEntry", resourceCulture);
            }
        }
        
        public static string CustomerEntryControl_NewEntryButton {
            get {
                return ResourceManager.GetString("CustomerEntryControl_NewEntryButton", resourceCulture);
            }
        }
        
        public static string CustomerEntryControl_Title {
            get {
                return ResourceManager.GetString("CustomerEntryControl_Title", resourceCulture);
            }
        }
        
        public static string CustomerExport_GroupInvitationResultHeadline {
            get {
                return ResourceManager.GetString("CustomerExport_GroupInvitationResultHeadline", resourceCulture);
            }
        }
        
        public static string CustomerExport_GroupWorkoutResultHeadline {
            get {
                return ResourceManager.GetString("CustomerExport_GroupWorkoutResultHeadline", resourceCulture);
            }
        }
        
        public static string CustomerExport_GroupWorkoutResultInfo {
            get {
                return ResourceManager.GetString("CustomerExport_GroupWorkoutResultInfo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Despite its name this getter formats nothing; it returns the stored pattern, and the
        /// caller must insert the age, with the number of placeholders in the stored text matching
        /// the arguments it passes.
        /// </summary>
        public static string CustomerFile_AgeFormat {
            get {
                return ResourceManager.GetString("CustomerFile_AgeFormat", resourceCulture);
            }
        }
        
        public static string CustomerFile_AltSVNehmer {
            get {
                return ResourceManager.GetString("CustomerFile_AltSVNehmer", resourceCulture);
            }
        }
        
        public static string CustomerFile_Attendant {
            get {
                return ResourceManager.GetString("CustomerFile_Attendant", resourceCulture);
            }
        }
        
        public static string CustomerFile_AvailableServices {
            get {
                return ResourceManager.GetString("CustomerFile_AvailableServices", resourceCulture);
            }
        }
        
        public static string CustomerFile_Content {
            get {
                return ResourceManager.GetString("CustomerFile_Content", resourceCulture);
            }
        }
        
        public static string CustomerFile_CustomEntry {
            get {
                return ResourceManager.GetString("CustomerFile_CustomEntry", resourceCulture);
            }
        }
        
        public static string CustomerFile_CustomerFile {
            get {
                return ResourceManager.GetString("CustomerFile_CustomerFile", resourceCulture);
            }
        }
        
        public static string CustomerFile_Date {
            get {
                return ResourceManager.GetString("CustomerFile_Date", resourceCulture);
            }
        }
        
        public static string CustomerFile_IBAN {
            get {
                return ResourceManager.GetString("CustomerFile_IBAN", resourceCulture);
            }
        }
        
        public static string CustomerFile_InvitationEmail {
            get {
                return ResourceManager.GetString("CustomerFile_InvitationEmail", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two invitation warnings, not allowed and no valid email, come from separate keys;
        /// deciding which applies belongs to the caller, since neither getter receives a customer
        /// or an address.
        /// </summary>
        public static string CustomerFile_InvitationEmailNotAllowed {
            get {
                return ResourceManager.GetString("CustomerFile_InvitationEmailNotAllowed", resourceCulture);
            }
        }
        
        public static string CustomerFile_InvitationEmailNoValidEmail {
            get {
                return ResourceManager.GetString("CustomerFile_InvitationEmailNoValidEmail", resourceCulture);
            }
        }
        
        public static string CustomerFile_MedicareStatus {
            get {
                return ResourceManager.GetString("CustomerFile_MedicareStatus", resourceCulture);
            }
        }
        
        public static string CustomerFile_ProcessReminder {
            get {
                return ResourceManager.GetString("CustomerFile_ProcessReminder", resourceCulture);
            }
        }
        
        public static string CustomerFile_RevokeOnlineServices {
            get {
                return ResourceManager.GetString("CustomerFile_RevokeOnlineServices", resourceCulture);
            }
        }
        
        public static string CustomerFile_ServiceHistory {
            get {
                return ResourceManager.GetString("CustomerFile_ServiceHistory", resourceCulture);
            }
        }
        
        public static string CustomerFile_Tags {
            get {
                return ResourceManager.GetString("CustomerFile_Tags", resourceCulture);
            }
        }
        
        public static string CustomerFile_TherapyEntry {
            get {
                return ResourceManager.GetString("CustomerFile_TherapyEntry", resourceCulture);
            }
        }
        
        public static string CustomerHistory_CalendarPage {
            get {
                return ResourceManager.GetString("CustomerHistory_CalendarPage", resourceCulture);
            }
        }
        
        public static string CustomerHistory_DeletedTrainer {
            get {
                return ResourceManager.GetString("CustomerHistory_DeletedTrainer", resourceCulture);
            }
        }
        
        public static string CustomerHistory_HistoryStyle {
            get {
                return ResourceManager.GetString("CustomerHistory_HistoryStyle", resourceCulture);
            }
        }
        
        public static string CustomerHistory_NoShortEntriesMessage {
            get {
                return ResourceManager.GetString("CustomerHistory_NoShortEntriesMessage", resourceCulture);
            }
        }
        
        public static string CustomerHistory_StatisticsDateRange {
            get {
                return ResourceManager.GetString("CustomerHistory_StatisticsDateRange", resourceCulture);
            }
        }
        
        public static string CustomerHistory_StatisticsTitle {
            get {
                return ResourceManager.GetString("CustomerHistory_StatisticsTitle", resourceCulture);
            }
        }
        
        public static string CustomerHistory_Table {
            get {
                return ResourceManager.GetString("CustomerHistory_Table", resourceCulture);
            }
        }
        
        public static string CustomerImport_ButtonImportDescription {
            get {
                return ResourceManager.GetString("CustomerImport_ButtonImportDescription", resourceCulture);
            }
        }
        
        public static string CustomerImport_ButtonThedex {
            get {
                return ResourceManager.GetString("CustomerImport_ButtonThedex", resourceCulture);
            }
        }
        
        public static string CustomerImport_ImportFromMCExport {
            get {
                return ResourceManager.GetString("CustomerImport_ImportFromMCExport", resourceCulture);
            }
        }
        
        public static string CustomerImport_ImportKVKButton {
            get {
                return ResourceManager.GetString("CustomerImport_ImportKVKButton", resourceCulture);
            }
        }
        
        public static string CustomerImport_ImportKVKButtonDescription {
            get {
                return ResourceManager.GetString("CustomerImport_ImportKVKButtonDescription", resourceCulture);
            }
        }
        
        public static string CustomerImport_ImportOutlookButtonDescription {
            get {
                return ResourceManager.GetString("CustomerImport_ImportOutlookButtonDescription", resourceCulture);
            }
        }
        
        public static string CustomerImport_ImportOutlookButtonText {
            get {
                return ResourceManager.GetString("CustomerImport_ImportOutlookButtonText", resourceCulture);
            }
        }
        
        public static string CustomerImport_LabelImport {
            get {
                return ResourceManager.GetString("CustomerImport_LabelImport", resourceCulture);
            }
        }
        
        public static string CustomerImport_Local {
            get {
                return ResourceManager.GetString("CustomerImport_Local", resourceCulture);
            }
        }
        
        public static string CustomerImport_Network {
            get {
                return ResourceManager.GetString("CustomerImport_Network", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing digits are part of the key literal and take part in no calculation here;
        /// CustomerLimit_ApproveBusiness50 and CustomerLimit_ApproveBusiness600 are simply two
        /// unrelated lookups that return whatever each entry holds.
        /// </summary>
        public static string CustomerLimit_ApproveBusiness50 {
            get {
                return ResourceManager.GetString("CustomerLimit_ApproveBusiness50", resourceCulture);
            }
        }
        
        public static string CustomerLimit_ApproveBusiness600 {
            get {
                return ResourceManager.GetString("CustomerLimit_ApproveBusiness600", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_ApiFail {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_ApiFail", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_ApiPleaseCallService {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_ApiPleaseCallService", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_ApiSuccess {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_ApiSuccess", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_Connecting {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_Connecting", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_Headline {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_Headline", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_LimitInfoBusiness150 {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_LimitInfoBusiness150", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_LimitInfoDemo {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_LimitInfoDemo", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_LimitInfoNoUpgrade {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_LimitInfoNoUpgrade", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_LimitInfoStartup {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_LimitInfoStartup", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_MCContactInfo {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_MCContactInfo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned contact text is not parsed or checked; whatever the entry stores for the
        /// active culture is what the caller receives, and a missing entry gives null like every
        /// other key.
        /// </summary>
        public static string CustomerLimitInfo_MCContactInfoEmail {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_MCContactInfoEmail", resourceCulture);
            }
        }
        
        /// <summary>
        /// Used as plain text; if a caller places it in a mail subject, any escaping or encoding
        /// that target needs is outside this getter, which returns the string exactly as stored.
        /// </summary>
        public static string CustomerLimitInfo_UpgradeInfoEmailSubject {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_UpgradeInfoEmailSubject", resourceCulture);
            }
        }
        
        public static string CustomerLimitInfo_WindowText {
            get {
                return ResourceManager.GetString("CustomerLimitInfo_WindowText", resourceCulture);
            }
        }
        
        public static string CustomerListView_AddCustomer {
            get {
                return ResourceManager.GetString("CustomerListView_AddCustomer", resourceCulture);
            }
        }
        
        public static string CustomerListView_ButtonAppointmentResults {
            get {
                return ResourceManager.GetString("CustomerListView_ButtonAppointmentResults", resourceCulture);
            }
        }
        
        public static string CustomerListView_CustomerHasNoEmail {
            get {
                return ResourceManager.GetString("CustomerListView_CustomerHasNoEmail", resourceCulture);
            }
        }
        
        public static string CustomerListView_CustomerHasNoEmailDescription {
            get {
                return ResourceManager.GetString("CustomerListView_CustomerHasNoEmailDescription", resourceCulture);
            }
        }
        
        public static string CustomerListView_EditMembers {
            get {
                return ResourceManager.GetString("CustomerListView_EditMembers", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the prompt for an empty search; no search input is examined here, so deciding
        /// when a search counts as empty is up to the caller.
        /// </summary>
        public static string CustomerListView_EmptySearchText {
            get {
                return ResourceManager.GetString("CustomerListView_EmptySearchText", resourceCulture);
            }
        }
        
        public static string CustomerListView_RemoveCustomer {
            get {
                return ResourceManager.GetString("CustomerListView_RemoveCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the getters above, this last one reads resourceCulture at call time, so a message
        /// built after a language switch uses the new language, while text read earlier stays in
        /// the old one until read again.
        /// </summary>
        public static string CustomerListView_ResultNoCustomers {
            get {
                return ResourceManager.GetString("CustomerListView_ResultNoCustomers", resourceCulture);
            }
        }
    }
}
