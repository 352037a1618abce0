using System;
using System.Collections.Generic;
using System.IO;

using Alvotor.Nimbie.Enums;
using Alvotor.Nimbie.Information;
using Nimbie.Device;

namespace Alvotor.Nimbie
{
    /// <summary>
    /// Talks to the autoloader's device library; every call passes the library's answer through
    /// ProcessNimbieResult, so a failed call throws a NimbieException.
    /// </summary>
    public class NimbieDevice
    {
        private object _eventLocker = new object();
        protected object EventLocker
        {
            get { return _eventLocker; }
        }

        private List<NimbieRobotInformation> _robotInformation = new List<NimbieRobotInformation>();
        /// <summary>
        /// The robots found by Connect.
        /// </summary>
        public List<NimbieRobotInformation> RobotInformation
        {
            get { return _robotInformation; }
        }

        /// <summary>
        /// Opens the device library.
        /// </summary>
        public void Init(IntPtr windowHandle)
        {
            ProcessNimbieResult((NimbieResult)NimbieLibrary.Init(windowHandle), "Cannot initialize the device library.");
        }

        /// <summary>
        /// Finds the robots and fills RobotInformation.
        /// </summary>
        public void Connect()
        {
            int robotCount;
            RobotInformation.Clear();
            ProcessNimbieResult((NimbieResult)NimbieLibrary.Connect(out robotCount), "Cannot connect to the robots.");
            for (int robot = 0; robot < robotCount; robot++)
                RobotInformation.Add(new NimbieRobotInformation());
        }

        /// <summary>
        /// Makes a robot the active one.
        /// </summary>
        public void Active(int robot)
        {
            ProcessNimbieResult((NimbieResult)NimbieLibrary.Active(robot), "Cannot activate robot " + robot + ".");
        }

        /// <summary>
        /// Fills the Drives of a robot.
        /// </summary>
        public void EnumDrives(int robot)
        {
            string[] driveNames;
            ProcessNimbieResult((NimbieResult)NimbieLibrary.EnumDrives(robot, out driveNames), "Cannot list the drives of robot " + robot + ".");
            RobotInformation[robot].Drives.Clear();
            foreach (string driveName in driveNames)
                RobotInformation[robot].Drives.Add(new NimbieDriveInformation(new DriveInfo(driveName)));
        }

        /// <summary>
        /// Moves a disc from the input bin into the drive.
        /// </summary>
        public void LoadDrive(char driveLetter)
        {
            ProcessNimbieResult((NimbieResult)NimbieLibrary.LoadDrive(driveLetter), "Cannot load drive " + driveLetter + ".");
        }

        /// <summary>
        /// Moves the disc in the drive to a bin.
        /// </summary>
        public void UnloadDrive(char driveLetter, NimbieBinType bin)
        {
            ProcessNimbieResult((NimbieResult)NimbieLibrary.UnloadDrive(driveLetter, (int)bin), "Cannot unload drive " + driveLetter + " to the " + bin + " bin.");
        }

        /// <summary>
        /// Throws a NimbieException carrying the result for anything but success.
        /// </summary>
        protected void ProcessNimbieResult(NimbieResult result, string message)
        {
            if (result != NimbieResult.Ok)
                throw new Exceptions.NimbieException(result, message);
        }
    }
}
