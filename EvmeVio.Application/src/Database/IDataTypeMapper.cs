namespace EvmeVio.Application.Database
{
    /// <summary>
    /// Implements a mapper that maps implementation independent syntax elements
    /// representing date types in the EvmeVio database system to the related 
    /// system specific date types and syntax.
    /// </summary>
    public interface IDataTypeMapper
    {        
        /// <summary>
        /// Returns the corresponding syntax element for the given syntax element, depending 
        /// on the underlying data base system.
        /// </summary>
        /// <param name="type">The data fiel type syntax element that should be mapped.</param>
        /// <returns>The corresponding syntax element depending on the underlying database system.</returns>
        string GetDbType(DataFieldTypes type);        
    }
}
