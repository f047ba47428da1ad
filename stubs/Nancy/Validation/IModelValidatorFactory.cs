// Stand-in for Nancy (not served): the service a bootstrapper registers to validate bound models.
// No module of this product validates a model through Nancy, so it declares no members.
namespace Nancy.Validation
{
    public interface IModelValidatorFactory
    {
    }
}
