using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace PWCi.XMLClasses
{
    // Class, dass über weitere helfende Xml-Klassen abgefüllt wird
    [XmlRoot ("stufentestConfigData")]
    public class ExternalStufentestParameterSet
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor on every class it reads; this
        /// holds for the empty constructors of all classes in this file. Fields initialized to -1
        /// keep that value when their element is missing, so -1 marks a setting that was not
        /// configured.
        /// </summary>
        public ExternalStufentestParameterSet ()
        {
        }

        /// <summary>
        /// PowerUnit has no initializer, so a file without powerUnit yields Watt, the member with
        /// value 0. Members are stored by name, so renaming one breaks existing files.
        /// </summary>
        public enum PowerUnitType { Watt, MetresPerSecond, KilometresPerHour }

        /// <summary>
        /// Equipment has no initializer either, so a missing equipment element gives Ergometer.
        /// </summary>
        public enum EquipmentType { Ergometer, BicycleErgometer, RowingMachineErgometer, FieldTest, DefinedByExternalSource }

        /// <summary>
        /// The field below defaults explicitly to Free, because an enum field's default would
        /// otherwise be 0, which is DatasetDefined. XmlSerializer writes member names, so the
        /// numbers matter only where code casts to or from int.
        /// </summary>
        public enum LoadSchemeType { Free = -1, DatasetDefined = 0, WHO = 1, HollmannVenrath = 2, BAL = 3 }

        /// <summary>
        /// Diagram has no initializer, so a missing diagram element gives PulsePower.
        /// </summary>
        public enum DiagramType
        {
            PulsePower = 0,
            PulseTime = 1,
            PulseSpeed = 2
        }

        /// <summary>
        /// zum Einsatz kommende Energie-Einheit für die Berechnung
        /// </summary>
        [XmlElement ("powerUnit")]
        public PowerUnitType PowerUnit;


        /// <summary>
        /// eingesetztes Messgerät
        /// </summary>
        [XmlElement ("equipment")]
        public EquipmentType Equipment;

        /// <summary>
        /// Nachbildung einer Equipmenttype als Zeichenkette für das Log-File
        /// </summary>
        /// <param name="equipment">Welches Messgerät soll als Zeichenkette zurück kommen?</param>
        /// <returns>Bezeichnung des Eingabewertes als Zeichenkette</returns>
        public string EquipmentTypeToString (EquipmentType equipment)
        {
            // DefinedByExternalSource and any value outside the enum both fall through to the
            // default label.
            switch (equipment)
            {
                case (EquipmentType.Ergometer):
                    return "Ergometer";
                case (EquipmentType.BicycleErgometer):
                    return "Fahrrad-Ergometer";
                case (EquipmentType.RowingMachineErgometer):
                    return "Rudermaschine";
                case (EquipmentType.FieldTest):
                    return "Feld-Test";
                default:
                    return "nicht definiert";
            }
        }

        /// <summary>
        /// Titel in der Anzeige-Komponente
        /// </summary>
        [XmlElement ("title")]
        public string Title = "PWCi";

        /// <summary>
        /// PWC-Zielpuls 
        /// </summary>
        [XmlElement ("pWCTargetPulse")]
        public int PWCTargetPulse = -1;

        /// <summary>
        /// nach welchen Vorgaben Last ermittelt werden kann.
        /// </summary>
        [XmlElement ("loadScheme")]
        public LoadSchemeType LoadScheme = LoadSchemeType.Free;

        /// <summary>
        /// Last zu Beginn des Tests
        /// </summary>
        [XmlElement ("loadAtStartup")]
        public int LoadAtStartup = -1;

        /// <summary>
        /// Stufe der Laständerung in einer Stufe 1/Minute
        /// </summary>
        [XmlElement ("loadIncrease")]
        public int LoadIncrease = -1;

        /// <summary>
        /// Stufenlaufzeit in Minuten
        /// </summary>
        [XmlElement ("levelDurationMinutes")]
        public int LevelDurationMinutes = -1;

        /// <summary>
        /// Name der Ergometer-Steuersoftware falls genutzt
        /// </summary>
        [XmlElement ("externalEquipmentName")]
        public string ExternalEquipmentName = "";

        /// <summary>
        /// Auswahltyp, welche Diagramme dargestellt werden sollen
        /// </summary>
        [XmlElement ("diagram")]
        public DiagramType Diagram;
    }


    
    /// <summary>
    /// The XmlElement attribute on the list removes the wrapper, so each row appears as its own
    /// LoadSchemeDefinitions element directly under LoadSchemeTable.
    /// </summary>
    [XmlRoot ("LoadSchemeTable")]
    public class LoadSchemeSelection
    {

        public LoadSchemeSelection () { }

        /// <summary>
        /// alle Zeilen der Tabelle
        /// </summary>
        [XmlElement ("LoadSchemeDefinitions")]
        public List<LoadSchemeRow> LoadSchemeDefinitions = new List<LoadSchemeRow> ();
    }

    /// <summary>
    /// ein Zeile der Tabelle
    /// die Struktur ist aufgrund des Einsatzumfelds geringfügig unschön
    /// die 'modernere' Form arbeitet mit dictionary der genutzen 'Level'
    /// vom Konzept aber für exemplarische Darstellung gut genug
    /// </summary>
    public class LoadSchemeRow
    {
        public LoadSchemeRow () { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="gender">Geschlecht, auf das die Stufenvorgabe zutrifft</param>
        /// <param name="minAge">Mindestalter, zu dem die Stufenvorgabe zutrifft</param>
        /// <param name="maxAge">Höchstaleter, zu dem die Stufenvorgabe zutrifft</param>
        /// <param name="loadSchemeType">Belastungsschema, zu dem die Stufenvorgabe gehört</param>
        /// <param name="maxWeightUntrained">Gewicht eines an keine Belastung gewöhnten Menschen</param>
        /// <param name="maxWeightSomewhatTrained">Gewicht eines etwas trainierten Menschen</param>
        /// <param name="maxWeightModeratelyTrained">Gewicht eines regelmäßig trainierenden Menschen</param>
        /// <param name="maxWeightWellTrained">Gewicht eines gut trainierten Menschen</param>
        /// <param name="maxWeightVeryWellTrained">Gewicht eines sehr gut trainierten Menschen</param>
        public LoadSchemeRow (
            Enums.GenderType gender,
            int minAge,
            int maxAge,

            ExternalStufentestParameterSet.LoadSchemeType loadSchemeType,

            double maxWeightUntrained,
            double maxWeightSomewhatTrained,
            double maxWeightModeratelyTrained,
            double maxWeightWellTrained,
            double maxWeightVeryWellTrained)
        {
            Gender = gender;
            MinAge = minAge;
            MaxAge = maxAge;
            LoadScheme = loadSchemeType;
            MaxWeightUntrained = maxWeightUntrained;
            MaxWeightSomewhatTrained = maxWeightSomewhatTrained;
            MaxWeightModeratelyTrained = maxWeightModeratelyTrained;
            MaxWeightWellTrained = maxWeightWellTrained;
            MaxWeightVeryWellTrained = maxWeightVeryWellTrained;
        }

        /// <summary>
        /// Attribute names in this class start in upper case (MinAge, MaxAge), while the other row
        /// classes use minAge and maxAge. XML names are case-sensitive, so each file must match its
        /// class exactly.
        /// </summary>
        [XmlAttribute ("MinAge")]
        public int MinAge;
        [XmlAttribute ("MaxAge")]
        public int MaxAge;
        [XmlAttribute ("MaxWeightUntrained")]
        public double MaxWeightUntrained;
        [XmlAttribute ("MaxWeightSomewhatTrained")]
        public double MaxWeightSomewhatTrained;
        [XmlAttribute ("MaxWeightModeratelyTrained")]
        public double MaxWeightModeratelyTrained;
        [XmlAttribute ("MaxWeightWellTrained")]
        public double MaxWeightWellTrained;
        [XmlAttribute ("MaxWeightVeryWellTrained")]
        public double MaxWeightVeryWellTrained;
        [XmlElement ("LoadScheme")]
        public ExternalStufentestParameterSet.LoadSchemeType LoadScheme;
        /// <summary>
        /// Unlike the evaluation and target pulse rows, gender here is an element holding the enum
        /// member name. Renaming a GenderType member breaks existing files; renumbering does not.
        /// </summary>
        [XmlElement ("Gender")]
        public Enums.GenderType Gender;
    }


    [XmlRoot ("PWCEvaluationScheme")]
    public class PWCEvaluationScheme
    {
        /// <summary>
        /// Without an XmlElement attribute the list is written inside a Rows wrapper, with one
        /// PWCEvaluationRow element per item. The other tables place their rows directly under the
        /// root.
        /// </summary>
        public List<PWCEvaluationRow> Rows = new List<PWCEvaluationRow> ();

        /// <summary>
        /// The bool argument is ignored. This constructor has the same effect as the one above and
        /// leaves Rows as an empty list.
        /// </summary>
        public PWCEvaluationScheme () {}

        /// <summary>
        /// ersetzt quasi einen internen Konstruktor, da dies generell nicht
        /// möglich ist mit XmlAttributen geht
        /// </summary>
        public PWCEvaluationScheme (bool create) {}
    }

    /// <summary>
    /// eine Zeile der PWC-Bewertungslogik
    /// </summary>
    [XmlRoot ("PWCEvaluationRow")]
    public class PWCEvaluationRow
    {
        public PWCEvaluationRow() { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="gender">Geschlecht, auf dass diese Zeile zutrifft</param>
        /// <param name="minAge">untere Alters-Abgrenzung, auf die die Zeile zutrifft</param>
        /// <param name="maxAge">obere Alters-Abgrenzung, auf die die Zeile zutrifft</param>
        /// <param name="veryBadMax">Wert bis zu dem diktiert wird, dass die Daten 'sehr schlecht' sind</param>
        /// <param name="badMax">Wert bis zu dem diktiert wird, dass die Daten 'schlecht' sind</param>
        /// <param name="averageMax">Wert bis zu dem diktiert wird, dass die Daten 'mittelmäßig' sind</param>
        /// <param name="goodMax">Wert bis zu dem diktiert wird, dass die Daten 'gut' sind</param>
        public PWCEvaluationRow(
            Enums.GenderType gender,
            int minAge,
            int maxAge,
            double veryBadMax,
            double badMax,
            double averageMax,
            double goodMax)
        {
            // Gender is stored as a number, so existing files depend on the numeric values of
            // GenderType. Renumbering or reordering its members changes which rows apply to which
            // gender.
            Gender = (int)gender;
            MinAge = minAge;
            MaxAge = maxAge;
            VeryBadMax = veryBadMax;
            BadMax = badMax;
            AverageMax = averageMax;
            GoodMax = goodMax;
        }

        /// <summary>
        /// The attribute names are the file format. The thresholds below are stored as VeryBadMax,
        /// BadUpperMax, AverageUpperMax and GoodUpperMax. Renaming a field keeps files readable,
        /// but changing an attribute name does not.
        /// </summary>
        [XmlAttribute ("gender")]
        public int Gender;
        [XmlAttribute ("minAge")]
        public int MinAge;
        [XmlAttribute ("maxAge")]
        public int MaxAge;
        
        /// <summary>
        /// Wert bis zu dem diktiert wird, dass die Daten 'sehr schlecht' sind
        /// </summary>
        [XmlAttribute ("VeryBadMax")]
        public double VeryBadMax;
        /// <summary>
        /// Wert bis zu dem diktiert wird, dass die Daten 'schlecht' sind
        /// </summary>
        [XmlAttribute ("BadUpperMax")]
        public double BadMax;
        /// <summary>
        /// Wert bis zu dem diktiert wird, dass die Daten 'mittelmäßig' sind
        /// </summary>
        [XmlAttribute ("AverageUpperMax")]
        public double AverageMax;
        /// <summary>
        /// Wert bis zu dem diktiert wird, dass die Daten 'gut' sind
        /// </summary>
        [XmlAttribute ("GoodUpperMax")]
        public double GoodMax;
    }




    [XmlRoot ("TargetPulseSelection")]
    public class TargetPulseSelection
    {

        public TargetPulseSelection() { }

        /// <summary>
        /// ersetzt quasi einen internen Konstruktor, da dies generell nicht
        /// möglich ist mit XmlAttributen geht
        /// </summary>
        public TargetPulseSelection (bool create) {}

        /// <summary>
        /// Each row is a TargetPulseRows element directly under the root. An empty list writes no
        /// row elements, and reading such a file gives an empty list.
        /// </summary>
        [XmlElement ("TargetPulseRows")]
        public List<TargetPulseRow> TargetPulseRows = new List<TargetPulseRow> ();
    }


    /// <summary>
    /// die Zeile der Zielpuls-Tabelle 
    /// </summary>
    public class TargetPulseRow
    {

        public TargetPulseRow() { }


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="minAge">Minimalalter - Vorgabe gilt für eine Personen ab diesem Alter</param>
        /// <param name="maxAge">Maximalalter - Vorgabe gílt für eine Person bis zu diesem Alter</param>
        /// <param name="gender">Geschlecht, auf das die Vorgabe zutrifft</param>
        public TargetPulseRow (
            int minAge,
            int maxAge,
            Enums.GenderType gender,

            int neutralHeartRateMin,
            int neutralHeartRateMax,

            int targetPulseNoTraining,
            int targetPulseSomeTraining,
            int targetPulseModerateTraining,
            int targetPulseGoodTraining,
            int targetPulseVeryGoodTraining)
        {
            MinAge = minAge;
            MaxAge = maxAge;
            Gender = gender;
            NeutralHeartRateMax = neutralHeartRateMax;
            NeutralHeartRateMin = neutralHeartRateMin;
            TargetPulseVeryGoodTraining = targetPulseVeryGoodTraining;
            // The field TargetPulseGoodTraning is stored under the attribute
            // TargetPulseGoodTraining, so the field and attribute names can change independently.
            TargetPulseGoodTraning = targetPulseGoodTraining;
            TargetPulseModerateTraining = targetPulseModerateTraining;
            TargetPulseSomeTraining = targetPulseSomeTraining;
            TargetPulseNoTraining = targetPulseNoTraining;

        }

        /// <summary>
        /// Mindestalter zu dem dieser Zielpuls zutrifft
        /// </summary>
        [XmlAttribute ("minAge")]
        public int MinAge;
        /// <summary>
        /// Höchstalter zu dem dieser Zielpuls zutrifft
        /// </summary>
        [XmlAttribute ("maxAge")]
        public int MaxAge;

        /// <summary>
        /// Geschlecht, auf das die Vorgabe zutrifft
        /// </summary>
        [XmlIgnore]
        public Enums.GenderType Gender
        {
            // Gender is stored through the int field below, so the XML holds the enum's numeric
            // value. A cast from any int succeeds, so an unknown number in a file becomes an
            // undefined GenderType rather than an error.
            get { return (Enums.GenderType)gender; }
            set { gender = (int)value; }
        }
        /// <summary>
        /// This field is public because XmlSerializer only reads and writes public members. Gender
        /// carries XmlIgnore, so the value is stored once, as this attribute.
        /// </summary>
        [XmlAttribute ("gender")]
        public int gender;

        /// <summary>
        /// Neutrus-Puls
        /// </summary>
        [XmlAttribute ("NeutralHeartRateMin")]
        public int NeutralHeartRateMin;

        /// <summary>
        /// Maximaler Neutrus-Puls
        /// </summary>
        [XmlAttribute ("NeutralHeartRateMax")]
        public int NeutralHeartRateMax;

        /// <summary>
        /// Zielpuls, falls die Person nicht trainiert ist
        /// </summary>
        [XmlAttribute ("TargetPulseNoTraining")]
        public int TargetPulseNoTraining;

        /// <summary>
        /// Zielpuls falls die Person etwas trainiert ist
        /// </summary>
        [XmlAttribute ("TargetPulseSomeTraining")]
        public int TargetPulseSomeTraining;

        /// <summary>
        /// Zielpuls, falls die Person regelmässig trainiert ist
        /// </summary>
        [XmlAttribute ("TargetPulseModerateTraining")]
        public int TargetPulseModerateTraining;

        /// <summary>
        /// Zielpuls, falls die Person gut trainiert ist
        /// </summary>
        [XmlAttribute ("TargetPulseGoodTraining")]
        public int TargetPulseGoodTraning;

        /// <summary>
        /// Zielpuls falls die Person sehr gut trainiert ist
        /// </summary>
        [XmlAttribute ("TargetPulseVeryGoodTraining")]
        public int TargetPulseVeryGoodTraining;
    }




    /// <summary>
    /// Serialisierungs-Klasse für die Trainigspuls-Tabelle
    /// </summary>
    [XmlRoot ("TrainPulseTable")]
    public class TrainPulseScheme
    {
        public TrainPulseScheme () { }

        /// <summary>
        /// ersetzt quasi einen internen Konstruktor, da dies generell nicht
        /// möglich ist mit XmlAttributen geht
        /// </summary>
        public TrainPulseScheme (bool create) { }

        /// <summary>
        /// Rows are trainPulseRows elements directly under TrainPulseTable, with a lower-case name
        /// unlike the other tables.
        /// </summary>
        [XmlElement ("trainPulseRows")]
        public List<TrainPulseRow> TrainPulseRows = new List<TrainPulseRow> ();
    }

    
    /// <summary>
    /// Serialisierungsklasse fuer die Eintraege
    /// </summary>
    [XmlRoot ("TrainPulseRow")]
    public class TrainPulseRow
    {
        /// <summary>
        /// The -1 field defaults stay in place when an attribute is absent from the file. The full
        /// constructor below replaces all of them.
        /// </summary>
        public TrainPulseRow () {}

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="gender">Geschlecht</param>
        /// <param name="minAge">Mindestalter in Jahren, ab dem dieser Tabelleneintrag zutrifft</param>
        /// <param name="maxAge">Höchstalter in Jahren, bis zu dem dieser Tabelleneintrag zutrifft</param>
        /// <param name="minPWC">Minimale PWC, bei der diese Trainingsempfehlung zutrifft</param>
        /// <param name="maxPWC">Maximale PWC, bei der diese Trainingsempfehlung zutrifft</param>
        /// <param name="faktor">Faktor Dauer Trainingsbelastung zu Erholungsphase</param>
        /// <param name="evaluation">PWC-Level dieses Datensatzes bestimmt sich BAD, VERY BAD, GOOD, ...</param>
        public TrainPulseRow (
            Enums.GenderType gender,
            int minAge,
            int maxAge,
            double minPWC,
            double maxPWC,
            double faktor,
            int evaluation)
        {
            Gender = gender;
            Faktor = faktor;
            MinAge = minAge;
            MaxAge = maxAge;
            MinPWC = minPWC;
            MaxPWC = maxPWC;
            Evaluation = evaluation;
        }

        /// <summary>
        /// Geschlecht
        /// </summary>
        public Enums.GenderType Gender 
        {
            get { return (Enums.GenderType)gender; }
            set { gender = (int)value; }
        }
        [XmlAttribute ("gender")]
        private int gender;

        /// <summary>
        /// PWC-Bewertungslevel
        /// BAD, VERY BAD, GOOD, VERY GOOD
        /// </summary>
        [XmlAttribute ("evaluation")]
        public int Evaluation;

        /// <summary>
        /// minimale PWC, ab dem dieser Datensatz zutrifft
        /// </summary>
        [XmlAttribute ("minPWC")]
        public double MinPWC = -1;
        /// <summary>
        /// maximale PWC, bis zu der dieser Datensatz zutrifft
        /// </summary>
        [XmlAttribute ("maxPWC")]
        public double MaxPWC = -1;

        /// <summary>
        /// Faktor minimale Trainingslast zu Pause
        /// </summary>
        [XmlAttribute ("faktor")]
        public double Faktor = -1;

        /// <summary>
        /// ab diesem Alter ist die Trainingsvorgabe gültig
        /// </summary>
        [XmlAttribute ("minAge")]
        public int MinAge = -1;
        /// <summary>
        /// bis zu diesem Alter ist die Trainingsvorgabe gültig
        /// </summary>
        [XmlAttribute ("maxAge")]
        public int MaxAge = -1;
    }



    /// <summary>
    /// Serialisierungsklassen, um alle relevanten Informationen auf einen Batsch einlesen zu können
    /// </summary>
    [XmlRoot ("PWCiConfiguratorParameterSet")]
    public class PWCiConfiguratorParameterSet
    {
        /// <summary>
        /// Geschlecht des Patienten
        /// </summary>
        [XmlElement ("gender")]
        public Enums.GenderType Gender;

        /// <summary>
        /// Gewicht des Patienten
        /// </summary>
        [XmlElement ("weight")]
        public double Weight = -1;

        /// <summary>
        /// Alter des Patienten
        /// </summary>
        [XmlElement ("age")]
        public int Age = -1;

        /// <summary>
        /// Trainingszustand des Patienten
        /// </summary>
        [XmlElement ("trainlevel")]
        public Enums.Trainlevels Trainlevel = Enums.Trainlevels.Undefined;

        /// <summary>
        /// für häufig Ausdauertrainierte vergebene
        /// ansonsten null-Wert
        /// </summary>
        [XmlElement ("neutralHeartRate")]
        public double NeutralHeartRate = -1; 
    }
}
