/*
 * Robot positions numbered one to five, with All as zero.
 */
namespace Alvotor.Nimbie.Enums
{
    public enum NimbiePositionType
    {
        All = 0,
        InputBin = 1,
        Drive = 2,
        Printer = 3,
        OutputBin = 4,
        RejectBin = 5
    }
}
