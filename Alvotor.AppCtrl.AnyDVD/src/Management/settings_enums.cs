using System;


namespace Alvotor.AppCtrl.AnyDVD.Management
{
    /// <summary>
    /// Specifies the Blu-ray region mode
    /// </summary>
    public enum BDRegionMode
    {
        /// <summary>
        /// Blu-ray region management is disabled
        /// </summary>
        None = 0,
        /// <summary>
        /// Blu-ray region is automatically set
        /// </summary>
        Automatic = 1,
        /// <summary>
        /// Blu-ray region must be set manually
        /// </summary>
        Ask,
        /// <summary>
        /// Blu-ray region is region A
        /// </summary>
        A,
        /// <summary>
        /// Blu-ray region is region B
        /// </summary>
        B,
        /// <summary>
        /// Blu-ray region is region C
        /// </summary>
        C
    }

    /// <summary>
    /// Blu-ray 'BD Speed Menu' option for selecting the appropriate option to avoid navigating menus
    /// </summary>
    public enum BDSpeedMenu
    {
        /// <summary>
        /// Don't select any options in menus
        /// </summary>
        Disabled = 0,
        
        /// <summary>
        /// Select the first option in menus on start. Available only if Advanced menu design is chosen
        /// </summary>
        AlwaysEnabled = 1,

        /// <summary>
        /// Select the first option in menus after Java menu on start
        /// </summary>
        EnabledWithJavaDiscs = 2
    }


    /// <summary>
    /// The names stand as they are. Only the numeric values 0 to 2 count when a design is stored.
    /// </summary>
    public enum BDSpeedMenuDesign
    {
        /// <summary>
        /// Buttons
        /// </summary>
        Simple = 0,

        /// <summary>
        /// Choice bar
        /// </summary>
        Advanced = 1,

        /// <summary>
        /// Look like a Blu-Ray menu
        /// </summary>
        Sexy = 2
    }

    /// <summary>
    /// Specifies DVD AI scan operation mode
    /// </summary>
    public enum DVDAIScanMode
    {
        /// <summary>
        /// The scanning is only activated for unknown discs.
        /// </summary>
        Automatic = 0,
        
        /// <summary>
        /// AI scanning is always enabled.
        /// </summary>
        AlwaysEnabled = 1
    }


    /// <summary>
    /// Specifies the DVD region code
    /// </summary>
    public enum DVDRegionCode
    {
        /// <summary>
        /// DVD enabled on United States and Canada
        /// </summary>
        UnitedStates_Canada = 1,

        /// <summary>
        /// DVD enabled on Europe, Japan and others
        /// </summary>
        Europe_NearEast_SouthAfrica_Japan,

        /// <summary>
        /// DVD enabled on South East Asia and Middle East
        /// </summary>
        SoutheastAsia,

        /// <summary>
        /// DVD enabled on Australia, Central and South America
        /// </summary>
        Australia_CentralAndSouthAmerica,

        /// <summary>
        /// DVD enabled on Africa, North Asia, East Europe
        /// </summary>
        Africa_Asia_EasternEurope,

        /// <summary>
        /// DVD enabled on China
        /// </summary>
        China,

        /// <summary>
        /// Unassigned
        /// </summary>
        Undefined,

        /// <summary>
        /// DVD enabled on Special international venues
        /// </summary>
        SpecialInternationalVenues
    }

    /// <summary>
    /// Maps the numeric region 1 to 8 onto the enum. Because the enum starts at 1 and is declared
    /// in order, each case matches the enum's own value. For example, 6 gives China, whose value is
    /// 6.
    /// </summary>
    public static class DVDRegionCodeHelper
    {
        public static DVDRegionCode FromInt(int value)
        {
            switch (value)
            {
                case 1:
                    return DVDRegionCode.UnitedStates_Canada;
                case 2:
                    return DVDRegionCode.Europe_NearEast_SouthAfrica_Japan;
                case 3:
                    return DVDRegionCode.SoutheastAsia;
                case 4:
                    return DVDRegionCode.Australia_CentralAndSouthAmerica;
                case 5:
                    return DVDRegionCode.Africa_Asia_EasternEurope;
                case 6:
                    return DVDRegionCode.China;
                case 7:
                    return DVDRegionCode.Undefined;
                case 8:
                    return DVDRegionCode.SpecialInternationalVenues;
                default:
                    // Zero, negative and out-of-range values fall back to region 1 rather than
                    // throwing.
                    return DVDRegionCode.UnitedStates_Canada;
            }
        }
    }

    public static class BDRegionModeHelper
    {
        /// <summary>
        /// Matching ignores case. "Auto" is a prefix match, so both "Automatic" and "auto" give
        /// Automatic. "A" and anything unrecognised, including an empty string, give A.
        /// </summary>
        public static BDRegionMode FromString(string value)
        {
            if (value.Equals("None", StringComparison.OrdinalIgnoreCase)) return BDRegionMode.None;
            if (value.StartsWith("Auto", StringComparison.OrdinalIgnoreCase)) return BDRegionMode.Automatic;
            if (value.Equals("Ask", StringComparison.OrdinalIgnoreCase)) return BDRegionMode.Ask;
            if (value.Equals("B", StringComparison.OrdinalIgnoreCase)) return BDRegionMode.B;
            if (value.Equals("C", StringComparison.OrdinalIgnoreCase)) return BDRegionMode.C;
            return BDRegionMode.A;
        }
    }
}
