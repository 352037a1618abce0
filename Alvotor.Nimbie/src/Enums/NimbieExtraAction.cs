/*
 * Extra action codes: ActionHelp is 1 and AllInAutoloader is 99.
 */
namespace Alvotor.Nimbie.Enums
{
    public enum NimbieExtraAction
    {
        ActionHelp = 1,
        AllInAutoloader = 99
    }
}
