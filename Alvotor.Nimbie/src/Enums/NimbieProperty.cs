/*
 * Property selectors; the values skip 3, so they are not contiguous.
 */
namespace Alvotor.Nimbie.Enums
{
    public enum NimbieProperty
    {
        LogFile = 1,
        CloseTray = 2,
        Language = 4,
        LogPath = 5
    }
}
