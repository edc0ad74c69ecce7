/*
 * Lists the supplier navigation paths to load: its laying houses.
 */
namespace Shared.Util;

public static class SupplierUtil
{
    public static readonly string[] Includes = ["SupplierLayingHouses"];
}
