using System.Collections.Generic;
using System.IO;

namespace Alvotor.Nimbie.Information
{
    /// <summary>
    /// One robot the device library found, with the drives it holds.
    /// </summary>
    public class NimbieRobotInformation
    {
        private List<NimbieDriveInformation> _drives = new List<NimbieDriveInformation>();
        /// <summary>
        /// The robot's drives; filled by NimbieDevice.EnumDrives.
        /// </summary>
        public List<NimbieDriveInformation> Drives
        {
            get { return _drives; }
        }
    }

    /// <summary>
    /// One drive of a robot.
    /// </summary>
    public class NimbieDriveInformation
    {
        private DriveInfo _drive;
        /// <summary>
        /// The drive as the system knows it.
        /// </summary>
        public DriveInfo Drive
        {
            get { return _drive; }
            private set { _drive = value; }
        }

        public NimbieDriveInformation(DriveInfo drive)
        {
            Drive = drive;
        }
    }
}
