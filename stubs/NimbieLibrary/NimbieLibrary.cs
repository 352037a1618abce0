// Stand-in for the disc autoloader's device library (a device that cannot be had here).
// It simulates one robot with one drive, an input bin of discs, the drive tray, an output bin and
// a reject bin, and answers every call with the library's numeric result codes.
using System;
using System.Collections.Generic;

namespace Nimbie.Device
{
    /// <summary>
    /// The calls of the device library. Every call answers with a result code: 0 is success.
    /// </summary>
    public static class NimbieLibrary
    {
        public const int OK = 0;
        public const int INVALID_ROBOT = 410;
        public const int INVALID_BIN_TYPE = 414;
        public const int INVALID_DRIVE = 416;
        public const int FROM_TRAY_NO_DISC = 423;
        public const int TO_TRAY_HAS_DISC = 426;

        public const int BIN_TYPE_OUTPUT = 2;
        public const int BIN_TYPE_REJECT = 4;

        private static readonly object _locker = new object();

        private static string _driveName = Environment.GetEnvironmentVariable("NIMBIE_DRIVE") ?? "/";
        /// <summary>
        /// Setting: the name of the simulated drive (a mount point under Mono on Linux). Read by Init.
        /// </summary>
        public static string DriveName
        {
            get { return _driveName; }
            set { _driveName = value; }
        }

        private static int _discCount = int.Parse(Environment.GetEnvironmentVariable("NIMBIE_DISCS") ?? "5");
        /// <summary>
        /// Setting: how many discs Init puts into the input bin, numbered from 1.
        /// </summary>
        public static int DiscCount
        {
            get { return _discCount; }
            set { _discCount = value; }
        }

        private static Queue<int> _inputBin = new Queue<int>();
        private static int _tray;
        private static List<int> _outputBin = new List<int>();
        private static List<int> _rejectBin = new List<int>();

        /// <summary>
        /// The disc in the drive tray, 0 when it is empty.
        /// </summary>
        public static int Tray { get { lock (_locker) { return _tray; } } }

        /// <summary>
        /// The discs in the output bin, in the order they arrived.
        /// </summary>
        public static int[] OutputBin { get { lock (_locker) { return _outputBin.ToArray(); } } }

        /// <summary>
        /// The discs in the reject bin, in the order they arrived.
        /// </summary>
        public static int[] RejectBin { get { lock (_locker) { return _rejectBin.ToArray(); } } }

        /// <summary>
        /// Opens the library and sets the simulated robot up from the settings.
        /// </summary>
        public static int Init(IntPtr windowHandle)
        {
            lock (_locker)
            {
                _inputBin.Clear();
                for (int disc = 1; disc <= DiscCount; disc++)
                    _inputBin.Enqueue(disc);
                _tray = 0;
                _outputBin.Clear();
                _rejectBin.Clear();
                return OK;
            }
        }

        /// <summary>
        /// Finds the robots attached to this machine.
        /// </summary>
        public static int Connect(out int robotCount)
        {
            robotCount = 1;
            return OK;
        }

        /// <summary>
        /// Makes a robot the active one.
        /// </summary>
        public static int Active(int robot)
        {
            return robot == 0 ? OK : INVALID_ROBOT;
        }

        /// <summary>
        /// Lists the names of a robot's drives.
        /// </summary>
        public static int EnumDrives(int robot, out string[] driveNames)
        {
            driveNames = robot == 0 ? new string[] { DriveName } : new string[0];
            return robot == 0 ? OK : INVALID_ROBOT;
        }

        /// <summary>
        /// Moves the next disc of the input bin into the tray of the drive.
        /// </summary>
        public static int LoadDrive(char driveLetter)
        {
            lock (_locker)
            {
                if (driveLetter != DriveName[0])
                    return INVALID_DRIVE;
                if (_inputBin.Count == 0)
                    return FROM_TRAY_NO_DISC;
                if (_tray != 0)
                    return TO_TRAY_HAS_DISC;
                _tray = _inputBin.Dequeue();
                return OK;
            }
        }

        /// <summary>
        /// Moves the disc in the tray of the drive to the output or the reject bin.
        /// </summary>
        public static int UnloadDrive(char driveLetter, int binType)
        {
            lock (_locker)
            {
                if (driveLetter != DriveName[0])
                    return INVALID_DRIVE;
                if (binType != BIN_TYPE_OUTPUT && binType != BIN_TYPE_REJECT)
                    return INVALID_BIN_TYPE;
                if (_tray == 0)
                    return FROM_TRAY_NO_DISC;
                (binType == BIN_TYPE_OUTPUT ? _outputBin : _rejectBin).Add(_tray);
                _tray = 0;
                return OK;
            }
        }
    }
}
