namespace Shared.Util;

public static class TerminalUtil
{
    /// <summary>What the scan terminal reads of its terminal: the type and the series.</summary>
    public static readonly string[] PdaIncludes = ["TerminalType", "Series"];
}
