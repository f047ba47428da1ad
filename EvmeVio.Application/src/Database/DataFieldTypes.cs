namespace EvmeVio.Application.Database
{
    /// <summary>
    /// Angabe der Datentypen der verschiedenen Datenbankfelder im Zusammenhang mit Property-Attributen
    /// </summary>
    /// <remarks>
    /// Es wird unabhängig von der Datenbank gearbeitet, d.h. variiert der Datentyp zwischen DataBase-Systemen
    /// wird wird statt dem Tpyen selber ein Wert des DataMappers verwendet, welcher dann der jeweiligen Datenbank
    /// entspricht.
    /// </remarks>
    public enum DataFieldTypes
    {
        /// <summary>
        /// Die Datentyp entspricht keier bestimmten Datentyp in einer Datenbank.
        /// Der gleichnamige Datentyp welcher einer Customer Datenbank entspricht wird 
        /// aus dem DataTypeMapper ausgelesen. 
        /// </summary>
        /// <remarks>
        /// Diese kindet Verwendung in primary Keys
        /// </remarks>
        VarChar,

        /// <summary>
        /// Der Datentyp wird für Felder verwendet welcher mehr als 255 (Standardwert) Zeichen enthalten werden.
        /// </summary>
        Text,

        /// <summary>
        /// integer type for database
        /// </summary>
        Integer,

        /// <summary>
        /// Single byte column type, resolved through the DataTypeMapper like the other types.
        /// </summary>
        Byte,

        /// <summary>
        /// Der Datentyp wird für datum felder verwendet.
        /// </summary>
        Date,

        /// <summary>
        /// Der Datentyp wird für gebrochene numerische Datentypen in der Datenbank verwendet.
        /// </summary>
        Double,

        /// <summary>
        /// Der Datentyp wird für boolsche Werte in der Datenbank verwendet.
        /// </summary>
        Boolean,

        /// <summary>
        /// Der zu verwendende Datentype in Datenbank ist un kurz.
        /// </summary>
        Short,

        /// <summary>
        /// Der zu verwendende Datentyp in der Datenbank ist ein Blob.
        /// </summary>
        Blob
    }
}
