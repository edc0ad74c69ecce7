using System.Text.RegularExpressions;

namespace Shared.Common.Validators;

public partial class EggProducerCodeValidator
{
    /// <summary>
    /// A producer code is the production system digit (0-3), the country's two letters and the
    /// establishment's number, e.g. "1PT1234567".
    /// </summary>
    public bool Validate(string? eggProducerCode) => eggProducerCode != null && CodeRegex().IsMatch(eggProducerCode);

    [GeneratedRegex("^[0-3][A-Z]{2}[A-Z0-9]+$")]
    private static partial Regex CodeRegex();
}
