/*
 * Holds a single identifier of type TId for model binding.
 */
namespace com.evmevio.applicationframework.Processing.ModelBinding
{
    public class IdArgumentModel<TId>
    {

        public virtual TId Id { get; set; }
    }
}
