/*
 * Declares PerfTrace, a static class whose nested Entry class has no members.
 */
namespace Shared.Common.Diagnostics;

public static class PerfTrace
{
    public class Entry
    {
    }
}
