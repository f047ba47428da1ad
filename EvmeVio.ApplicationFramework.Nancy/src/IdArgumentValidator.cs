/*
 * FluentValidation rules for IdArgument that reject a null, empty or whitespace id with a fixed
 * message.
 */
using FluentValidation;

namespace EvmeVio.ApplicationFramework.Nancy
{
    public class IdArgumentValidator : AbstractValidator<IdArgument>
    {
        public IdArgumentValidator()
        {
            RuleFor(request => request.Id)
                .NotEmpty()
                .WithMessage("You must specify the id");
        }
    }
}
