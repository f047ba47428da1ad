namespace EvmeVio.ApplicationFramework.DtoEntityMapping
{
    /// <summary>
    /// Converts transfer objects to records and back.
    /// </summary>
    public interface IDtoEntityMapper
    {
        TEntity Map<TEntity>(Dto dto) where TEntity : Entity;

        TDto Map<TDto>(Entity entity) where TDto : Dto;
    }
}
