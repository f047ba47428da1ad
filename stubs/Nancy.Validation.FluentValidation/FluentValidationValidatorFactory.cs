// Stand-in for Nancy's FluentValidation integration (not served): the validator factory the
// bootstrapper registers; no module asks it for a validator.
namespace Nancy.Validation.FluentValidation
{
    public class FluentValidationValidatorFactory : IModelValidatorFactory
    {
    }
}
