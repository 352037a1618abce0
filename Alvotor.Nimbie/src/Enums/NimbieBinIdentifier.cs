/*
 * Bin identifier values; only Default, with value zero, is defined.
 */
namespace Alvotor.Nimbie.Enums
{
    public enum NimbieBinIdentifier
    {
        Default = 0
    }
}
