namespace EvmeVio.Localization {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Common {
        
        /// <summary>
        /// Stays null until the ResourceManager getter first runs.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means "use the thread's UI culture", not "use the invariant culture".
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Common() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on first use and then reused by every property. Building it
                // is more costly than a single lookup.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Two threads that both see null here may each build a manager. The later
                    // assignment replaces the earlier one, and both read the same embedded
                    // resource from this assembly, so callers get the same strings either way.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvmeVio.Localization.Common", typeof(Common).Assembly);
                    resourceMan = temp;
                }
                // Every property below reads through this getter, so the first property read from
                // any thread triggers creation.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen mit diesem stark typisierten Ressourcentyp.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // Null by default, which makes every lookup use the calling thread's
                // CurrentUICulture.
                return resourceCulture;
            }
            set {
                // Setting this affects all later lookups in the process, on every thread, because
                // the field is static. Setting it to null makes lookups use the calling thread's
                // CurrentUICulture again.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die L ähnelt.
        /// </summary>
        public static string AbbreviationLeft {
            get {
                // The key must match the .resx entry exactly, not the property name. If the key
                // names no entry in the requested culture, the neutral resources are used instead.
                // If no culture has the key, GetString returns null.
                return ResourceManager.GetString("AbbreviationLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die R ähnelt.
        /// </summary>
        public static string AbbreviationRight {
            get {
                return ResourceManager.GetString("AbbreviationRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden importieren ähnelt.
        /// </summary>
        public static string AddCustomer {
            get {
                return ResourceManager.GetString("AddCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adresse ähnelt.
        /// </summary>
        public static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sehr geehrte/r/s {0} {1} {2}, ähnelt.
        /// </summary>
        public static string Adress_Divers {
            get {
                // The pattern uses {0}, {1} and {2}, so String.Format needs at least three
                // arguments. For example, ("Dr.", "A", "B") gives "Sehr geehrte/r/s Dr. A B,".
                return ResourceManager.GetString("Adress_Divers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sehr geehrte Frau {1} {2}, ähnelt.
        /// </summary>
        public static string Adress_Female {
            get {
                // The pattern uses only {1} and {2}, but {0} is still counted. Callers must pass
                // three arguments in the same order as for Adress_Divers, or String.Format throws
                // FormatException.
                return ResourceManager.GetString("Adress_Female", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sehr geehrter Herr {1} {2}, ähnelt.
        /// </summary>
        public static string Adress_Male {
            get {
                // Like Adress_Female, it skips {0} but needs three arguments. For example, (x,
                // "A", "B") gives "Sehr geehrter Herr A B,".
                return ResourceManager.GetString("Adress_Male", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sehr geehrte/r {1} {2}, ähnelt.
        /// </summary>
        public static string Adress_Undetermined {
            get {
                // This takes the same three-argument order as the other salutation patterns, so a
                // caller can pick among them by gender without changing the argument list.
                return ResourceManager.GetString("Adress_Undetermined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beliebige ähnelt.
        /// </summary>
        public static string Any {
            get {
                return ResourceManager.GetString("Any", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übernehmen ähnelt.
        /// </summary>
        public static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dauer: {0} min ähnelt.
        /// </summary>
        public static string AppointmentDescriptionString {
            get {
                // {0} receives the duration in minutes. For example, 45 gives "Dauer: 45 min".
                return ResourceManager.GetString("AppointmentDescriptionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achtung ähnelt.
        /// </summary>
        public static string Attention {
            get {
                return ResourceManager.GetString("Attention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch ausgefüllt ähnelt.
        /// </summary>
        public static string AutoFilled {
            get {
                return ResourceManager.GetString("AutoFilled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Termin ähnelt.
        /// </summary>
        public static string Button_Appointment {
            get {
                return ResourceManager.GetString("Button_Appointment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmelden ähnelt.
        /// </summary>
        public static string Button_CheckIn {
            get {
                return ResourceManager.GetString("Button_CheckIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abmelden ähnelt.
        /// </summary>
        public static string Button_CheckOut {
            get {
                return ResourceManager.GetString("Button_CheckOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anamnese ähnelt.
        /// </summary>
        public static string Button_CheckUp {
            get {
                return ResourceManager.GetString("Button_CheckUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trainingsplan ähnelt.
        /// </summary>
        public static string Button_Workout {
            get {
                return ResourceManager.GetString("Button_Workout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string ButtonAdd {
            get {
                return ResourceManager.GetString("ButtonAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fertig ähnelt.
        /// </summary>
        public static string ButtonDone {
            get {
                return ResourceManager.GetString("ButtonDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string ButtonRemove {
            get {
                return ResourceManager.GetString("ButtonRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KW ähnelt.
        /// </summary>
        public static string CalendarWeekAbbrev {
            get {
                return ResourceManager.GetString("CalendarWeekAbbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgebrochen ähnelt.
        /// </summary>
        public static string Cancelled {
            get {
                return ResourceManager.GetString("Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cardio ähnelt.
        /// </summary>
        public static string Cardio {
            get {
                return ResourceManager.GetString("Cardio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie ähnelt.
        /// </summary>
        public static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung ähnelt.
        /// </summary>
        public static string Caution {
            get {
                return ResourceManager.GetString("Caution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anamnese ähnelt.
        /// </summary>
        public static string CheckUpTranslation {
            get {
                return ResourceManager.GetString("CheckUpTranslation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schließen ähnelt.
        /// </summary>
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Farbe ähnelt.
        /// </summary>
        public static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail ähnelt.
        /// </summary>
        public static string Common_EmailAdress {
            get {
                return ResourceManager.GetString("Common_EmailAdress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei der Datensynchronisierung ähnelt.
        /// </summary>
        public static string CommunicationError {
            get {
                return ResourceManager.GetString("CommunicationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die angeforderte Operation konnte nicht abgeschlossen werden.
        ///Versuchen Sie zur Behebung des Fehlers am besten seine Ursache mit der untenstehenden Fehlermeldung zu ermitteln.
        ///Treten irgendwelche Probleme beim Aktualisieren auf, kontaktieren Sie bitte Ihren Systemadministrator. ähnelt.
        /// </summary>
        public static string CommunicationErrorDescription {
            get {
                return ResourceManager.GetString("CommunicationErrorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiter ähnelt.
        /// </summary>
        public static string Continue {
            get {
                return ResourceManager.GetString("Continue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopieren ähnelt.
        /// </summary>
        public static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopie von ähnelt.
        /// </summary>
        public static string CopyOf {
            get {
                return ResourceManager.GetString("CopyOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verzeichnis erstellen ähnelt.
        /// </summary>
        public static string CreateDirectory {
            get {
                return ResourceManager.GetString("CreateDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage anlegen ähnelt.
        /// </summary>
        public static string CreateTemplate {
            get {
                return ResourceManager.GetString("CreateTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CSV-Datei ähnelt.
        /// </summary>
        public static string CSVFile {
            get {
                return ResourceManager.GetString("CSVFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Täglich ähnelt.
        /// </summary>
        public static string Daily {
            get {
                return ResourceManager.GetString("Daily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum: ähnelt.
        /// </summary>
        public static string DateBrackets {
            get {
                return ResourceManager.GetString("DateBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag ähnelt.
        /// </summary>
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag im Monat ähnelt.
        /// </summary>
        public static string DayOfMonth {
            get {
                return ResourceManager.GetString("DayOfMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wochentag ähnelt.
        /// </summary>
        public static string DayOfWeek {
            get {
                return ResourceManager.GetString("DayOfWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag(/e) ähnelt.
        /// </summary>
        public static string DayOrDays {
            get {
                return ResourceManager.GetString("DayOrDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tage ähnelt.
        /// </summary>
        public static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Löschen der Datei ist ein Fehler aufgetreten.
        ///
        ///Qualifizierter 
        ///Dateiname = {0}
        ///Ausnahmedetails = {1} ähnelt.
        /// </summary>
        public static string DeleteFileError {
            get {
                // Takes two format arguments: {0} is the qualified file name and {1} is the
                // exception details.
                return ResourceManager.GetString("DeleteFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string DeleteWithName {
            get {
                return ResourceManager.GetString("DeleteWithName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anamnese ähnelt.
        /// </summary>
        public static string DocumentNaming_Anamnesis {
            get {
                return ResourceManager.GetString("DocumentNaming_Anamnesis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check-Up ähnelt.
        /// </summary>
        public static string DocumentNaming_CheckUp {
            get {
                return ResourceManager.GetString("DocumentNaming_CheckUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Empfehlung ähnelt.
        /// </summary>
        public static string DocumentNaming_Handout {
            get {
                return ResourceManager.GetString("DocumentNaming_Handout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sonstige ähnelt.
        /// </summary>
        public static string DocumentNaming_Other {
            get {
                return ResourceManager.GetString("DocumentNaming_Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bericht ähnelt.
        /// </summary>
        public static string DocumentNaming_Summary {
            get {
                return ResourceManager.GetString("DocumentNaming_Summary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trainingsplan ähnelt.
        /// </summary>
        public static string DocumentNaming_Workout {
            get {
                return ResourceManager.GetString("DocumentNaming_Workout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diesen Dialog nicht mehr anzeigen ähnelt.
        /// </summary>
        public static string DontShowAgain {
            get {
                return ResourceManager.GetString("DontShowAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die heruntergeladende Datei ist 0 groß. Möglicherweise fehlt sie 
        ///auf dem Server. ähnelt.
        /// </summary>
        public static string DownloadZeroSized {
            get {
                return ResourceManager.GetString("DownloadZeroSized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeite {0} ähnelt.
        /// </summary>
        public static string EditWithName {
            get {
                // {0} receives the name of the item being edited.
                return ResourceManager.GetString("EditWithName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail-Fehler ähnelt.
        /// </summary>
        public static string EmailCommunicationError {
            get {
                return ResourceManager.GetString("EmailCommunicationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die angeforderte E-Mail-Operation konnte nicht abgeschlossen werden.
        ///Versuchen Sie zur Behebung des Fehlers am besten seine Ursache mit der untenstehenden Fehlermeldung zu ermitteln.
        ///Sollte die E-Mail dennoch versendet werden, treten irgendwelche Probleme beim E-Mail-Versand auf, kontaktieren Sie bitte EvmeVio-Kundendienst. Ansonsten kontaktieren Sie bitte Ihren Systemadministrator. ähnelt.
        /// </summary>
        public static string EmailCommunicationErrorDescription {
            get {
                return ResourceManager.GetString("EmailCommunicationErrorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die E-Mail kann nicht gesendet werden.
        ///Versuchen Sie zur Behebung des Fehlers am besten seine Ursache mit der untenstehenden Fehlermeldung zu ermitteln.
        ///Treten irgendwelche Probleme beim E-Mail-Versand auf, kontaktieren Sie bitte EvmeVio-Kundendienst. Ansonsten kontaktieren Sie bitte Ihren Systemadministrator. ähnelt.
        /// </summary>
        public static string EmailCommunicationErrorDescription2 {
            get {
                return ResourceManager.GetString("EmailCommunicationErrorDescription2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Senden der E-Mail hat zu lange gedauert. ähnelt.
        /// </summary>
        public static string EmailSendTimeout {
            get {
                return ResourceManager.GetString("EmailSendTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leer ähnelt.
        /// </summary>
        public static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausdauer ähnelt.
        /// </summary>
        public static string Endurance {
            get {
                return ResourceManager.GetString("Endurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kalender kann nicht gewechselt werden ähnelt.
        /// </summary>
        public static string Error_ChangingCalendar {
            get {
                return ResourceManager.GetString("Error_ChangingCalendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei Laden des Bildes ähnelt.
        /// </summary>
        public static string Error_LoadImage {
            get {
                return ResourceManager.GetString("Error_LoadImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie eine andere Datei aus. ähnelt.
        /// </summary>
        public static string Error_LoadImageText {
            get {
                return ResourceManager.GetString("Error_LoadImageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern der Clientkonfiguration in der Datei {0} ist ein Fehler aufgetreten.
        ///
        ///{1} ähnelt.
        /// </summary>
        public static string Error_SavingConfig {
            get {
                // {0} is the configuration file and {1} is the error text. The text contains line
                // breaks, so it is meant for a message box, not a single-line label.
                return ResourceManager.GetString("Error_SavingConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Daten konnten nicht gespeichert werden. ähnelt.
        /// </summary>
        public static string Error_SavingData {
            get {
                return ResourceManager.GetString("Error_SavingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihre Änderungen wurden nicht gespeichert und gehen verloren. ähnelt.
        /// </summary>
        public static string Error_SavingEditedData {
            get {
                return ResourceManager.GetString("Error_SavingEditedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string ErrorCommon {
            get {
                return ResourceManager.GetString("ErrorCommon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jede ähnelt.
        /// </summary>
        public static string Every {
            get {
                return ResourceManager.GetString("Every", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die jeden Fünften ähnelt.
        /// </summary>
        public static string EveryFifth {
            get {
                return ResourceManager.GetString("EveryFifth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die jeden Ersten ähnelt.
        /// </summary>
        public static string EveryFirst {
            get {
                return ResourceManager.GetString("EveryFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die jeden Vierten ähnelt.
        /// </summary>
        public static string EveryFourth {
            get {
                return ResourceManager.GetString("EveryFourth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die jeden Letzten ähnelt.
        /// </summary>
        public static string EveryLast {
            get {
                return ResourceManager.GetString("EveryLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die jeden Zweiten ähnelt.
        /// </summary>
        public static string EverySecond {
            get {
                return ResourceManager.GetString("EverySecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die jeden Dritten ähnelt.
        /// </summary>
        public static string EveryThird {
            get {
                return ResourceManager.GetString("EveryThird", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datei &apos;{0}&apos; wurde nach &apos;{1}&apos; gespeichert. ähnelt.
        /// </summary>
        public static string FileSavedMessage {
            get {
                // In the .resx the quotes are stored as XML entities, but the string you get back
                // contains plain apostrophes. {0} and {1} are two separate values filled in by
                // String.Format.
                return ResourceManager.GetString("FileSavedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fertig ähnelt.
        /// </summary>
        public static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstanamnese ähnelt.
        /// </summary>
        public static string Firstcheck {
            get {
                return ResourceManager.GetString("Firstcheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beweglichkeit ähnelt.
        /// </summary>
        public static string Flexibility {
            get {
                return ResourceManager.GetString("Flexibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von ähnelt.
        /// </summary>
        public static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von: ähnelt.
        /// </summary>
        public static string FromBrackets {
            get {
                return ResourceManager.GetString("FromBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesundheit ähnelt.
        /// </summary>
        public static string Functional {
            get {
                return ResourceManager.GetString("Functional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemein ähnelt.
        /// </summary>
        public static string Generic {
            get {
                return ResourceManager.GetString("Generic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überschrift ähnelt.
        /// </summary>
        public static string Headline {
            get {
                return ResourceManager.GetString("Headline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stunde ähnelt.
        /// </summary>
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stunden ähnelt.
        /// </summary>
        public static string Hours {
            get {
                return ResourceManager.GetString("Hours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild ähnelt.
        /// </summary>
        public static string Image {
            get {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importieren ähnelt.
        /// </summary>
        public static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die E-Mail kann nicht gesendet werden.
        ///Ihre E-Mail-Konfiguration ist ungültig. Bitte tragen Sie die korrekten Werte in der Datei Server.config in den Abschnitten &lt;EvmeVioEmailNotification&gt; und &lt;UsmEmailService&gt; ein. ähnelt.
        /// </summary>
        public static string InvalidEmailConfig {
            get {
                return ResourceManager.GetString("InvalidEmailConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die e ähnelt.
        /// </summary>
        public static string l_eft {
            get {
                return ResourceManager.GetString("l_eft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Links ähnelt.
        /// </summary>
        public static string Left {
            get {
                return ResourceManager.GetString("Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenz für {0}, {1]-{2} ähnelt.
        /// </summary>
        public static string License_LicenseForString {
            get {
                // The text comes back exactly as stored in the .resx. Its placeholders decide how
                // many arguments String.Format needs.
                return ResourceManager.GetString("License_LicenseForString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Lizenz für den Zugriff auf EvmeVio läuft in {0} ab. ähnelt.
        /// </summary>
        public static string LicenseExpiryString {
            get {
                // {0} receives an already formatted span of time. The pattern supplies no unit of
                // its own.
                return ResourceManager.GetString("LicenseExpiryString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste ähnelt.
        /// </summary>
        public static string List {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anamnekdaten werden geladen ähnelt.
        /// </summary>
        public static string LoadingCheckUpData {
            get {
                return ResourceManager.GetString("LoadingCheckUpData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten werden geladen ähnelt.
        /// </summary>
        public static string LoadingData {
            get {
                return ResourceManager.GetString("LoadingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modul-Daten werden geladen ähnelt.
        /// </summary>
        public static string LoadingModuleData {
            get {
                return ResourceManager.GetString("LoadingModuleData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trainingsplan wird geladen ähnelt.
        /// </summary>
        public static string LoadingWorkoutData {
            get {
                return ResourceManager.GetString("LoadingWorkoutData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmelden ähnelt.
        /// </summary>
        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abmelden ähnelt.
        /// </summary>
        public static string Logout {
            get {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Makrozyklus ähnelt.
        /// </summary>
        public static string MacroCycle {
            get {
                return ResourceManager.GetString("MacroCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grunddaten ähnelt.
        /// </summary>
        public static string MainData {
            get {
                return ResourceManager.GetString("MainData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste der Schlüsselwörter einblenden &gt;&gt; ähnelt.
        /// </summary>
        public static string Markdown_HelpWindowLink {
            get {
                return ResourceManager.GetString("Markdown_HelpWindowLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste der Schlüsselwörter ähnelt.
        /// </summary>
        public static string Markdown_HelpWindowTitle {
            get {
                return ResourceManager.GetString("Markdown_HelpWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mesozylkus ähnelt.
        /// </summary>
        public static string MesoCycle {
            get {
                return ResourceManager.GetString("MesoCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mikrozyklus ähnelt.
        /// </summary>
        public static string MicroCycle {
            get {
                return ResourceManager.GetString("MicroCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minute ähnelt.
        /// </summary>
        public static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minuten ähnelt.
        /// </summary>
        public static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die E-Mail kann nicht gesendet werden.
        ///Ihre E-Mail-Vorlage ist nicht vorhanden. Bitte legen Sie den eine Vorlage {3}Mandant {4}.htm im Verzeichnis {1}templates{2} an. ähnelt.
        /// </summary>
        public static string MissingEmailTemplateError {
            get {
                // The pattern refers to {1} through {4}, so String.Format needs at least five
                // arguments even though {0} is not used.
                return ResourceManager.GetString("MissingEmailTemplateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monat ähnelt.
        /// </summary>
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monatlich ähnelt.
        /// </summary>
        public static string Monthly {
            get {
                return ResourceManager.GetString("Monthly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monat / e ähnelt.
        /// </summary>
        public static string MonthOrMonths {
            get {
                return ResourceManager.GetString("MonthOrMonths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Verschieben der Datei ist ein Fehler aufgetreten.
        ///
        ///Quelldatei = {0}
        ///Zieldatei = {1}
        ///Ausnahmedetails = {2} ähnelt.
        /// </summary>
        public static string MoveTempFileError {
            get {
                // Takes three format arguments, in this order: source file, target file, exception
                // details.
                return ResourceManager.GetString("MoveTempFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herr ähnelt.
        /// </summary>
        public static string Mr {
            get {
                return ResourceManager.GetString("Mr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frau ähnelt.
        /// </summary>
        public static string Mrs {
            get {
                return ResourceManager.GetString("Mrs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Muskelgruppe ähnelt.
        /// </summary>
        public static string Muskelgruppe {
            get {
                return ResourceManager.GetString("Muskelgruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}, {1} ähnelt.
        /// </summary>
        public static string NameGivenName {
            get {
                // {0} is the family name and {1} is the given name. For example, ("B", "A") gives
                // "B, A".
                return ResourceManager.GetString("NameGivenName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu ähnelt.
        /// </summary>
        public static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiter ähnelt.
        /// </summary>
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niemand ähnelt.
        /// </summary>
        public static string Nobody {
            get {
                return ResourceManager.GetString("Nobody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die --- ähnelt.
        /// </summary>
        public static string None {
            get {
                // None and None_ are separate keys. Each culture can translate them differently
                // even though both currently read "---".
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die --- ähnelt.
        /// </summary>
        public static string None_ {
            get {
                return ResourceManager.GetString("None_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keines ähnelt.
        /// </summary>
        public static string NoPassword {
            get {
                return ResourceManager.GetString("NoPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Auswahl ähnelt.
        /// </summary>
        public static string NoSelection {
            get {
                return ResourceManager.GetString("NoSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht zugeordnet ähnelt.
        /// </summary>
        public static string NotAllocated {
            get {
                return ResourceManager.GetString("NotAllocated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht verfügbar ähnelt.
        /// </summary>
        public static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie haben nicht ausreichend Rechte, um die angeforderte Operation auszuführen.
        ///Bitte treten Sie Ihrem Administrator bei Fragen diesbezüglich an. ähnelt.
        /// </summary>
        public static string NotEnoughUserRights {
            get {
                return ResourceManager.GetString("NotEnoughUserRights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notizen ähnelt.
        /// </summary>
        public static string Notes {
            get {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die -- ähnelt.
        /// </summary>
        public static string NotPresent {
            get {
                // A placeholder marker, not a number, so it must not be parsed as a value.
                return ResourceManager.GetString("NotPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die --: ähnelt.
        /// </summary>
        public static string NotPresentColon {
            get {
                return ResourceManager.GetString("NotPresentColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht angegeben ähnelt.
        /// </summary>
        public static string NotSpecified {
            get {
                return ResourceManager.GetString("NotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die : ähnelt.
        /// </summary>
        public static string OClock {
            get {
                // In this culture it is only a separator after the hour. Other cultures may use a
                // word instead.
                return ResourceManager.GetString("OClock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aus ähnelt.
        /// </summary>
        public static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offline ähnelt.
        /// </summary>
        public static string Offline {
            get {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ok ähnelt.
        /// </summary>
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An ähnelt.
        /// </summary>
        public static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffnen ähnelt.
        /// </summary>
        public static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überschreiben bestätigen ähnelt.
        /// </summary>
        public static string OverwriteFileHeadline {
            get {
                return ResourceManager.GetString("OverwriteFileHeadline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine Datei mit diesem Namen existiert bereits. Möchten Sie die Datei überschreiben? ähnelt.
        /// </summary>
        public static string OverwriteFileInfo {
            get {
                return ResourceManager.GetString("OverwriteFileInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teilnehmer ähnelt.
        /// </summary>
        public static string Participant {
            get {
                return ResourceManager.GetString("Participant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teilnehmer ähnelt.
        /// </summary>
        public static string Participants {
            get {
                return ResourceManager.GetString("Participants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Datei ähnelt.
        /// </summary>
        public static string PDFFile {
            get {
                return ResourceManager.GetString("PDFFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die % ähnelt.
        /// </summary>
        public static string PercentSymbol {
            get {
                // It is looked up rather than written in the code, so cultures can change the
                // symbol or its spacing.
                return ResourceManager.GetString("PercentSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon ähnelt.
        /// </summary>
        public static string Phone {
            get {
                return ResourceManager.GetString("Phone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild ähnelt.
        /// </summary>
        public static string Picture {
            get {
                return ResourceManager.GetString("Picture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Punkte ähnelt.
        /// </summary>
        public static string Points {
            get {
                return ResourceManager.GetString("Points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string Present {
            get {
                // The key is Present, but the stored text is "Ja". Any value compared against it
                // should come from this key, not from Yes.
                return ResourceManager.GetString("Present", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja: ähnelt.
        /// </summary>
        public static string PresentColon {
            get {
                // The same as Present, with a colon appended. The two keys are kept separately in
                // the .resx.
                return ResourceManager.GetString("PresentColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschau ähnelt.
        /// </summary>
        public static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurück ähnelt.
        /// </summary>
        public static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        public static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interessent ähnelt.
        /// </summary>
        public static string Prospect {
            get {
                return ResourceManager.GetString("Prospect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offene Bemerkungen ähnelt.
        /// </summary>
        public static string PublicNotes {
            get {
                return ResourceManager.GetString("PublicNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fragen ähnelt.
        /// </summary>
        public static string Question {
            get {
                return ResourceManager.GetString("Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beenden ähnelt.
        /// </summary>
        public static string Quit {
            get {
                return ResourceManager.GetString("Quit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die e ähnelt.
        /// </summary>
        public static string r_ight {
            get {
                return ResourceManager.GetString("r_ight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgeanamnese ähnelt.
        /// </summary>
        public static string Recheck {
            get {
                return ResourceManager.GetString("Recheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rehabilitationstraining ähnelt.
        /// </summary>
        public static string RehaTraining {
            get {
                return ResourceManager.GetString("RehaTraining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bemerkungen ähnelt.
        /// </summary>
        public static string Remarks {
            get {
                return ResourceManager.GetString("Remarks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurücksetzen ähnelt.
        /// </summary>
        public static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechts ähnelt.
        /// </summary>
        public static string Right {
            get {
                return ResourceManager.GetString("Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suchen ähnelt.
        /// </summary>
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sekunde ähnelt.
        /// </summary>
        public static string Second {
            get {
                return ResourceManager.GetString("Second", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sekunden ähnelt.
        /// </summary>
        public static string Seconds {
            get {
                return ResourceManager.GetString("Seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sek. ähnelt.
        /// </summary>
        public static string SecondsAbbrev {
            get {
                return ResourceManager.GetString("SecondsAbbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein ähnelt.
        /// </summary>
        public static string SelectNone {
            get {
                return ResourceManager.GetString("SelectNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mail senden ähnelt.
        /// </summary>
        public static string SendMailButton {
            get {
                return ResourceManager.GetString("SendMailButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine Überprüfungs-Mail wurde an {0} versandt. ähnelt.
        /// </summary>
        public static string SentTestEmailInitiated {
            get {
                // {0} receives the recipient address.
                return ResourceManager.GetString("SentTestEmailInitiated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle {0} ähnelt.
        /// </summary>
        public static string ShowAll {
            get {
                // {0} is inserted after "Alle", for example a plural noun such as the value of
                // Participants.
                return ResourceManager.GetString("ShowAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}{1} ähnelt.
        /// </summary>
        public static string StandardPluralConcatenation {
            get {
                // Joins two parts without a separator. For example, ("Montag",
                // WeekdaysPluralSuffix) gives "Montags" where the suffix is "s".
                return ResourceManager.GetString("StandardPluralConcatenation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messung starten ähnelt.
        /// </summary>
        public static string StartMeasurement {
            get {
                return ResourceManager.GetString("StartMeasurement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erste Woche beginnt am ähnelt.
        /// </summary>
        public static string StartOfWeek {
            get {
                return ResourceManager.GetString("StartOfWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kraft ähnelt.
        /// </summary>
        public static string Strength {
            get {
                return ResourceManager.GetString("Strength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgabe ähnelt.
        /// </summary>
        public static string Task {
            get {
                return ResourceManager.GetString("Task", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trainingsgruppe ähnelt.
        /// </summary>
        public static string TeamTraining {
            get {
                return ResourceManager.GetString("TeamTraining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dies ist eine automatische Überprüfungsmail von EvmeVio. Die Mail-Konfiguration in EvmeVio ist somit in Ordnung. ähnelt.
        /// </summary>
        public static string TestEmailBody {
            get {
                return ResourceManager.GetString("TestEmailBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Überprüfungsmail kann nicht gesendet werden.
        ///Versuchen Sie zur Behebung des Fehlers am besten seine Ursache mit der untenstehenden Fehlermeldung zu ermitteln.
        ///Treten irgendwelche Probleme beim E-Mail-Versand auf, kontaktieren Sie bitte EvmeVio-Kundendienst. Ansonsten kontaktieren Sie bitte Ihren Systemadministrator. ähnelt.
        /// </summary>
        public static string TestEmailFailed {
            get {
                return ResourceManager.GetString("TestEmailFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die eingegebene E-Mail-Adresse ist nicht gültig. ähnelt.
        /// </summary>
        public static string TestEmailInvalidEmailDescription {
            get {
                return ResourceManager.GetString("TestEmailInvalidEmailDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige E-Mail-Adresse ähnelt.
        /// </summary>
        public static string TestEmailInvalidEmailHeadline {
            get {
                return ResourceManager.GetString("TestEmailInvalidEmailHeadline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie eine Absenderadresse in den Einstellungen ein. Die Absenderadresse wird aktuell automatisch überprüft. ähnelt.
        /// </summary>
        public static string TestEmailMissingSenderAdressDescription {
            get {
                return ResourceManager.GetString("TestEmailMissingSenderAdressDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Absenderadresse fehlt ähnelt.
        /// </summary>
        public static string TestEmailMissingSenderAdressHeadline {
            get {
                return ResourceManager.GetString("TestEmailMissingSenderAdressHeadline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfungsmail an {0} versandt ähnelt.
        /// </summary>
        public static string TestEmailSent {
            get {
                // {0} receives the recipient address, just as in SentTestEmailInitiated.
                return ResourceManager.GetString("TestEmailSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EvmeVio-Überprüfungsmail ähnelt.
        /// </summary>
        public static string TestEmailSubject {
            get {
                return ResourceManager.GetString("TestEmailSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieser PC ähnelt.
        /// </summary>
        public static string ThisPC {
            get {
                return ResourceManager.GetString("ThisPC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Titel ähnelt.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Titel: ähnelt.
        /// </summary>
        public static string TitleDoubleDot {
            get {
                return ResourceManager.GetString("TitleDoubleDot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis ähnelt.
        /// </summary>
        public static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis: ähnelt.
        /// </summary>
        public static string ToBrackets {
            get {
                return ResourceManager.GetString("ToBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heute ähnelt.
        /// </summary>
        public static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trainingsplan ähnelt.
        /// </summary>
        public static string Trainingplan {
            get {
                return ResourceManager.GetString("Trainingplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die kg ähnelt.
        /// </summary>
        public static string Unit_kg {
            get {
                // The unit text is localized, but the value it labels is not converted.
                return ResourceManager.GetString("Unit_kg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannte Kunde ähnelt.
        /// </summary>
        public static string UnknownCustomer {
            get {
                return ResourceManager.GetString("UnknownCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannt ähnelt.
        /// </summary>
        public static string UnknownDashed {
            get {
                return ResourceManager.GetString("UnknownDashed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerdefiniert ähnelt.
        /// </summary>
        public static string UserDefined {
            get {
                return ResourceManager.GetString("UserDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit Kennwort ähnelt.
        /// </summary>
        public static string UsingPassword {
            get {
                return ResourceManager.GetString("UsingPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versionsinformation ähnelt.
        /// </summary>
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warten ähnelt.
        /// </summary>
        public static string WaitAnimation {
            get {
                return ResourceManager.GetString("WaitAnimation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail-Versand wird vorbereitet ähnelt.
        /// </summary>
        public static string WaitAnmimationEmail {
            get {
                return ResourceManager.GetString("WaitAnmimationEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung ähnelt.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Startzeitpunkt darf nicht vor Endzeitpunkt liegen ähnelt.
        /// </summary>
        public static string WarningEnddateBeforeStartdate {
            get {
                // The key name says end before start, while the German text says start before end.
                // The message shown is whatever is stored under this key.
                return ResourceManager.GetString("WarningEnddateBeforeStartdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Woche ähnelt.
        /// </summary>
        public static string Week {
            get {
                return ResourceManager.GetString("Week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freitag ähnelt.
        /// </summary>
        public static string Weekdays_Friday {
            get {
                return ResourceManager.GetString("Weekdays_Friday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fr ähnelt.
        /// </summary>
        public static string Weekdays_FridayAbbrev {
            get {
                return ResourceManager.GetString("Weekdays_FridayAbbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freitage ähnelt.
        /// </summary>
        public static string Weekdays_Fridays {
            get {
                return ResourceManager.GetString("Weekdays_Fridays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Montag ähnelt.
        /// </summary>
        public static string Weekdays_Monday {
            get {
                return ResourceManager.GetString("Weekdays_Monday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mo ähnelt.
        /// </summary>
        public static string Weekdays_MondayAbbrev {
            get {
                return ResourceManager.GetString("Weekdays_MondayAbbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Montage ähnelt.
        /// </summary>
        public static string Weekdays_Mondays {
            get {
                return ResourceManager.GetString("Weekdays_Mondays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die an den Freitagen ähnelt.
        /// </summary>
        public static string Weekdays_OnFridays {
            get {
                return ResourceManager.GetString("Weekdays_OnFridays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die an den Montagen ähnelt.
        /// </summary>
        public static string Weekdays_OnMondays {
            get {
                return ResourceManager.GetString("Weekdays_OnMondays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die an den Samstagen ähnelt.
        /// </summary>
        public static string Weekdays_OnSaturdays {
            get {
                return ResourceManager.GetString("Weekdays_OnSaturdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die an den Sonntagen ähnelt.
        /// </summary>
        public static string Weekdays_OnSundays {
            get {
                return ResourceManager.GetString("Weekdays_OnSundays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die an den Donnerstagen ähnelt.
        /// </summary>
        public static string Weekdays_OnThursdays {
            get {
                return ResourceManager.GetString("Weekdays_OnThursdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die an den Dienstagen ähnelt.
        /// </summary>
        public static string Weekdays_OnTuesdays {
            get {
                return ResourceManager.GetString("Weekdays_OnTuesdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die an den Mittwochen ähnelt.
        /// </summary>
        public static string Weekdays_OnWednesdays {
            get {
                return ResourceManager.GetString("Weekdays_OnWednesdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Samstag ähnelt.
        /// </summary>
        public static string Weekdays_Saturday {
            get {
                return ResourceManager.GetString("Weekdays_Saturday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sa ähnelt.
        /// </summary>
        public static string Weekdays_SaturdayAbbrev {
            get {
                return ResourceManager.GetString("Weekdays_SaturdayAbbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Samstage ähnelt.
        /// </summary>
        public static string Weekdays_Saturdays {
            get {
                return ResourceManager.GetString("Weekdays_Saturdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sonntag ähnelt.
        /// </summary>
        public static string Weekdays_Sunday {
            get {
                return ResourceManager.GetString("Weekdays_Sunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die So ähnelt.
        /// </summary>
        public static string Weekdays_SundayAbbrev {
            get {
                return ResourceManager.GetString("Weekdays_SundayAbbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sonntage ähnelt.
        /// </summary>
        public static string Weekdays_Sundays {
            get {
                return ResourceManager.GetString("Weekdays_Sundays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Donnerstag ähnelt.
        /// </summary>
        public static string Weekdays_Thursday {
            get {
                return ResourceManager.GetString("Weekdays_Thursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do ähnelt.
        /// </summary>
        public static string Weekdays_ThursdayAbbrev {
            get {
                return ResourceManager.GetString("Weekdays_ThursdayAbbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Donnerstage ähnelt.
        /// </summary>
        public static string Weekdays_Thursdays {
            get {
                return ResourceManager.GetString("Weekdays_Thursdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dienstag ähnelt.
        /// </summary>
        public static string Weekdays_Tuesday {
            get {
                return ResourceManager.GetString("Weekdays_Tuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Di ähnelt.
        /// </summary>
        public static string Weekdays_TuesdayAbbrev {
            get {
                return ResourceManager.GetString("Weekdays_TuesdayAbbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dienstage ähnelt.
        /// </summary>
        public static string Weekdays_Tuesdays {
            get {
                return ResourceManager.GetString("Weekdays_Tuesdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mittwoch ähnelt.
        /// </summary>
        public static string Weekdays_Wednesday {
            get {
                return ResourceManager.GetString("Weekdays_Wednesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mi ähnelt.
        /// </summary>
        public static string Weekdays_WednesdayAbbrev {
            get {
                return ResourceManager.GetString("Weekdays_WednesdayAbbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mittwochs ähnelt.
        /// </summary>
        public static string Weekdays_Wednesdays {
            get {
                // The value is stored per key, so the plural forms of the weekdays are not derived
                // from the singular forms.
                return ResourceManager.GetString("Weekdays_Wednesdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die s ähnelt.
        /// </summary>
        public static string WeekdaysPluralSuffix {
            get {
                // A single-letter suffix meant to be appended through StandardPluralConcatenation.
                // In another culture it may be empty or different.
                return ResourceManager.GetString("WeekdaysPluralSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wöchentlich ähnelt.
        /// </summary>
        public static string Weekly {
            get {
                return ResourceManager.GetString("Weekly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Woche / n ähnelt.
        /// </summary>
        public static string WeekOrWeeks {
            get {
                return ResourceManager.GetString("WeekOrWeeks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wochen ähnelt.
        /// </summary>
        public static string Weeks {
            get {
                return ResourceManager.GetString("Weeks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trainingsplan ähnelt.
        /// </summary>
        public static string Workout {
            get {
                return ResourceManager.GetString("Workout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Makrozyklus ähnelt.
        /// </summary>
        public static string Workout_MacroCycle {
            get {
                return ResourceManager.GetString("Workout_MacroCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mesozyklus ähnelt.
        /// </summary>
        public static string Workout_MesoCycle {
            get {
                return ResourceManager.GetString("Workout_MesoCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mikrozyklus ähnelt.
        /// </summary>
        public static string Workout_MicroCycle {
            get {
                return ResourceManager.GetString("Workout_MicroCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Details ähnelt.
        /// </summary>
        public static string WorkoutByFeedback {
            get {
                return ResourceManager.GetString("WorkoutByFeedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jährlich ähnelt.
        /// </summary>
        public static string Yearly {
            get {
                return ResourceManager.GetString("Yearly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
