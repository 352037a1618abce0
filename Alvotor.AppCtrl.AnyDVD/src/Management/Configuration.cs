/*
 * Holds five settings of the utility, each with a default, and writes them as DWORD values under
 * the current user's settings key. Nothing here reads them back. The full Apply writes the two
 * region values through the two-value overload, then opens the key again for the other three.
 * Because of this order, a failure in the region step leaves the other three values unwritten.
 */
using Microsoft.Win32;

namespace Alvotor.AppCtrl.AnyDVD.Management
{
    /// <summary>
    /// The utility's settings; Apply stores them as numbers under its settings key in the registry.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// The utility's settings key, under HKEY_CURRENT_USER.
        /// </summary>
        public const string KEY_SETTINGS = @"Software\RedFox\AnyDVD\Settings";

        public const string VALUE_DVD_REGION_CODE = "DVDRegionCode";
        public const string VALUE_BD_REGION_MODE = "BDRegionMode";
        public const string VALUE_BD_SPEED_MENU = "BDSpeedMenu";
        public const string VALUE_BD_SPEED_MENU_DESIGN = "BDSpeedMenuDesign";
        public const string VALUE_DVD_AI_SCAN_MODE = "DVDAIScanMode";

        /// <summary>
        /// These defaults stay until a property is set, so a new Configuration passed to Apply
        /// writes exactly these five values.
        /// </summary>
        private DVDRegionCode _dvdRegionCode = DVDRegionCode.UnitedStates_Canada;
        public DVDRegionCode DvdRegionCode
        {
            get { return _dvdRegionCode; }
            set { _dvdRegionCode = value; }
        }

        private BDRegionMode _bdRegionMode = BDRegionMode.A;
        public BDRegionMode BdRegionMode
        {
            get { return _bdRegionMode; }
            set { _bdRegionMode = value; }
        }

        private BDSpeedMenu _bdSpeedMenu = BDSpeedMenu.Disabled;
        public BDSpeedMenu BdSpeedMenu
        {
            get { return _bdSpeedMenu; }
            set { _bdSpeedMenu = value; }
        }

        private BDSpeedMenuDesign _bdSpeedMenuDesign = BDSpeedMenuDesign.Simple;
        public BDSpeedMenuDesign BdSpeedMenuDesign
        {
            get { return _bdSpeedMenuDesign; }
            set { _bdSpeedMenuDesign = value; }
        }

        private DVDAIScanMode _dvdAIScanMode = DVDAIScanMode.Automatic;
        public DVDAIScanMode DvdAIScanMode
        {
            get { return _dvdAIScanMode; }
            set { _dvdAIScanMode = value; }
        }

        /// <summary>
        /// Writes every setting of a configuration.
        /// </summary>
        public static void Apply(Configuration config)
        {
            // The config must not be null, since its properties are read before anything else
            // happens.
            Apply(config.DvdRegionCode, config.BdRegionMode);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_SETTINGS))
            {
                // The cast stores the enum member's underlying number, so the number each member
                // is given in its enum decides what lands in the registry.
                key.SetValue(VALUE_BD_SPEED_MENU, (int)config.BdSpeedMenu, RegistryValueKind.DWord);
                key.SetValue(VALUE_BD_SPEED_MENU_DESIGN, (int)config.BdSpeedMenuDesign, RegistryValueKind.DWord);
                key.SetValue(VALUE_DVD_AI_SCAN_MODE, (int)config.DvdAIScanMode, RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// Writes the DVD region code and the BD region mode.
        /// </summary>
        public static void Apply(DVDRegionCode dvdRegionCode, BDRegionMode bdRegionMode)
        {
            // CreateSubKey opens the key for writing and creates it when it is missing. Apply
            // therefore also works on an account where the settings key does not exist yet.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_SETTINGS))
            {
                key.SetValue(VALUE_DVD_REGION_CODE, (int)dvdRegionCode, RegistryValueKind.DWord);
                key.SetValue(VALUE_BD_REGION_MODE, (int)bdRegionMode, RegistryValueKind.DWord);
            }
        }
    }
}
