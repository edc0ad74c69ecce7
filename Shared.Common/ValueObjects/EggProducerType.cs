/*
 * Declares an empty class that has no members.
 */
namespace Shared.Common.ValueObjects;

public class EggProducerType
{
}
