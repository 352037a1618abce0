/*
 * Robot type values; only Unknown, with value zero, is defined.
 */
namespace Alvotor.Nimbie.Enums
{
    public enum NimbieRobotType
    {
        Unknown = 0
    }
}
