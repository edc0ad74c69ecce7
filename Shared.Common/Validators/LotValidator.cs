/*
 * Checks a lot against the requirement flags it carries for each attribute, and returns the first
 * required attribute left empty as an invalid result.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Validators;

public class LotValidator
{
    /// <summary>Fails on the first attribute that the lot's type requires and the lot leaves empty.</summary>
    public ValidationResult ValidateAttributes(Lot lot)
    {
        // Only Required triggers a failure; any other requirement value skips the check. The
        // producer code also fails when it is whitespace only, but its format is not checked here.
        if (lot.EggProducerCodeRequirement == PropertyRequirement.Required && string.IsNullOrWhiteSpace(lot.EggProducerCode))
            return ValidationResult.Invalid("Código de produtor obrigatório");
        if (lot.LayDateRequirement == PropertyRequirement.Required && lot.LayDate == null)
            return ValidationResult.Invalid("Data de postura obrigatória");
        if (lot.BestBeforeDateRequirement == PropertyRequirement.Required && lot.BestBeforeDate == null)
            return ValidationResult.Invalid("Data de validade obrigatória");
        if (lot.ProductionDateRequirement == PropertyRequirement.Required && lot.ProductionDate == null)
            return ValidationResult.Invalid("Data de produção obrigatória");
        return ValidationResult.Valid();
    }
}
