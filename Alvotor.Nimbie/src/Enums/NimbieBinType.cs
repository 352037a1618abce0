/*
 * Kinds of bin; NimbieMono unloads discs to either Output or Reject.
 */
namespace Alvotor.Nimbie.Enums
{
    public enum NimbieBinType
    {
        Undefined = 0,
        Input = 1,
        Output = 2,
        Both = 3,
        Reject = 4
    }
}
