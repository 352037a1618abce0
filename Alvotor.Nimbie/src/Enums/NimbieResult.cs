/*
 * Result codes for device calls: Ok is zero and every other code lies between 400 and 499, grouped
 * as general states, invalid arguments, source and target tray states, then errors.
 */
namespace Alvotor.Nimbie.Enums
{
    public enum NimbieResult
    {
        Ok = 0,
        OkWithMessage = 400,
        MethodNotSupported = 401,
        Busy = 402,
        InvalidRobot = 410,
        InvalidBin = 413,
        InvalidBinType = 414,
        InvalidPosition = 415,
        InvalidDrive = 416,
        FromTrayNotOpen = 420,
        FromTrayNotClosed = 421,
        FromTrayHasDisc = 422,
        FromTrayNoDisc = 423,
        ToTrayNotOpen = 424,
        ToTrayNotClosed = 425,
        ToTrayHasDisc = 426,
        ToTrayNoDisc = 427,
        ErrorUnknown = 497,
        Error = 498,
        FatalError = 499
    }
}
