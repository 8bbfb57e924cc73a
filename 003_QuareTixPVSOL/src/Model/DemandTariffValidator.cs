/*
 * FluentValidation rules for the demand tariff edit view model: validation fails when City is
 * null.
 */
using QuareTix.ViewModels;
using FluentValidation;

namespace QuareTix.PVSOL.Model
{
    public class DemandTariffValidator : AbstractValidator<DbDemandTarifEditViewModel>
    {
        public DemandTariffValidator()
        {
            RuleFor(dt => dt.City).NotNull();
        }
    }
}
