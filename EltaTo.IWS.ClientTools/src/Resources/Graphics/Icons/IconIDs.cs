/*
 * Holds the application-relative paths of the icon images, with the pixel size as a folder name in
 * each path, so that callers refer to icons by field rather than by literal strings. Each path
 * begins with a slash because ResourceTool.GetURI appends the path directly after its Component
 * prefix with no separator of its own. GetStream instead turns every run of slashes, the leading
 * one included, into a dot before looking up the manifest resource.
 */
namespace EltaTo.IWS.ClientTools.Resources.Graphics.Icons
{
	/// <summary>
	/// The fields are static but not readonly, so any assignment to one changes the path that every
	/// later reader of that field sees.
	/// </summary>
	public static class IconIDs
	{
		/// <summary>
		/// This is the only 32x32 icon, and the only entry that has no disabled partner.
		/// </summary>
		public static string ICON_32_FUSION_1 = "/Resources/Graphics/Icons/32x32/fusion_1.png";
		/// <summary>
		/// From here on, each 256x256 icon comes as a pair: the plain path, then a _DISABLED field
		/// whose file name adds _disabled before .png, as with agt_reload.png and
		/// agt_reload_disabled.png. Add, rename or remove both members of a pair together.
		/// </summary>
		public static string ICON_256_AGT_RELOAD = "/Resources/Graphics/Icons/256x256/agt_reload.png";
		public static string ICON_256_AGT_RELOAD_DISABLED = "/Resources/Graphics/Icons/256x256/agt_reload_disabled.png";
		public static string ICON_256_AGT_STOP = "/Resources/Graphics/Icons/256x256/agt_stop.png";
		public static string ICON_256_AGT_STOP_DISABLED = "/Resources/Graphics/Icons/256x256/agt_stop_disabled.png";
		public static string ICON_256_AGT_SUPPORT = "/Resources/Graphics/Icons/256x256/agt_support.png";
		public static string ICON_256_AGT_SUPPORT_DISABLED = "/Resources/Graphics/Icons/256x256/agt_support_disabled.png";
		/// <summary>
		/// The field name drops the underscore that the file name keeps (agt_update_drivers), so
		/// field names cannot be derived mechanically from the file names.
		/// </summary>
		public static string ICON_256_AGT_UPDATEDRIVERS = "/Resources/Graphics/Icons/256x256/agt_update_drivers.png";
		public static string ICON_256_AGT_UPDATEDRIVERS_DISABLED = "/Resources/Graphics/Icons/256x256/agt_update_drivers_disabled.png";
		public static string ICON_256_APPLY = "/Resources/Graphics/Icons/256x256/apply.png";
		public static string ICON_256_APPLY_DISABLED = "/Resources/Graphics/Icons/256x256/apply_disabled.png";
		public static string ICON_256_BACKGROUND = "/Resources/Graphics/Icons/256x256/background.png";
		public static string ICON_256_BACKGROUND_DISABLED = "/Resources/Graphics/Icons/256x256/background_disabled.png";
		public static string ICON_256_CDINFO = "/Resources/Graphics/Icons/256x256/cdinfo.png";
		public static string ICON_256_CDINFO_DISABLED = "/Resources/Graphics/Icons/256x256/cdinfo_disabled.png";
		public static string ICON_256_DOCUMENTINFO = "/Resources/Graphics/Icons/256x256/documentinfo.png";
		public static string ICON_256_DOCUMENTINFO_DISABLED = "/Resources/Graphics/Icons/256x256/documentinfo_disabled.png";
		public static string ICON_256_DOWNLOAD = "/Resources/Graphics/Icons/256x256/download.png";
		public static string ICON_256_DOWNLOAD_DISABLED = "/Resources/Graphics/Icons/256x256/download_disabled.png";
		public static string ICON_256_FILECLOSE = "/Resources/Graphics/Icons/256x256/fileclose.png";
		public static string ICON_256_FILECLOSE_DISABLED = "/Resources/Graphics/Icons/256x256/fileclose_disabled.png";
		public static string ICON_256_KADDRESSBOOK = "/Resources/Graphics/Icons/256x256/kaddressbook.png";
		public static string ICON_256_KADDRESSBOOK_DISABLED = "/Resources/Graphics/Icons/256x256/kaddressbook_disabled.png";
		public static string ICON_256_KDMCONFIG = "/Resources/Graphics/Icons/256x256/kdmconfig.png";
		public static string ICON_256_KDMCONFIG_DISABLED = "/Resources/Graphics/Icons/256x256/kdmconfig_disabled.png";
		public static string ICON_256_KNOTES = "/Resources/Graphics/Icons/256x256/knotes.png";
		public static string ICON_256_KNOTES_DISABLED = "/Resources/Graphics/Icons/256x256/knotes_disabled.png";
		public static string ICON_256_KUSER = "/Resources/Graphics/Icons/256x256/kuser.png";
		public static string ICON_256_KUSER_DISABLED = "/Resources/Graphics/Icons/256x256/kuser_disabled.png";
		public static string ICON_256_KWIKDISK = "/Resources/Graphics/Icons/256x256/kwikdisk.png";
		public static string ICON_256_KWIKDISK_DISABLED = "/Resources/Graphics/Icons/256x256/kwikdisk_disabled.png";
		public static string ICON_256_LOGOUT = "/Resources/Graphics/Icons/256x256/logout.png";
		public static string ICON_256_LOGOUT_DISABLED = "/Resources/Graphics/Icons/256x256/logout_disabled.png";
		public static string ICON_256_MP3 = "/Resources/Graphics/Icons/256x256/mp3.png";
		public static string ICON_256_MP3_DISABLED = "/Resources/Graphics/Icons/256x256/mp3_disabled.png";
		public static string ICON_256_MULTIMEDIA2 = "/Resources/Graphics/Icons/256x256/multimedia2.png";
		public static string ICON_256_MULTIMEDIA2_DISABLED = "/Resources/Graphics/Icons/256x256/multimedia2_disabled.png";
		public static string ICON_256_NETWORKSETTINGS = "/Resources/Graphics/Icons/256x256/networksettings.png";
		public static string ICON_256_NETWORKSETTINGS_DISABLED = "/Resources/Graphics/Icons/256x256/networksettings_disabled.png";
		public static string ICON_256_PASSWORD = "/Resources/Graphics/Icons/256x256/password.png";
		public static string ICON_256_PASSWORD_DISABLED = "/Resources/Graphics/Icons/256x256/password_disabled.png";
		public static string ICON_256_SERVICEMANAGER = "/Resources/Graphics/Icons/256x256/servicemanager.png";
		public static string ICON_256_SERVICEMANAGER_DISABLED = "/Resources/Graphics/Icons/256x256/servicemanager_disabled.png";
		/// <summary>
		/// The field name shortens the file name software-development to SOFTWAREDEV; the disabled
		/// partner on the next line follows the same spelling.
		/// </summary>
		public static string ICON_256_SOFTWAREDEV = "/Resources/Graphics/Icons/256x256/software-development.png";
		public static string ICON_256_SOFTWAREDEV_DISABLED = "/Resources/Graphics/Icons/256x256/software-development_disabled.png";
		public static string ICON_256_TERMINAL = "/Resources/Graphics/Icons/256x256/terminal.png";
		public static string ICON_256_TERMINAL_DISABLED = "/Resources/Graphics/Icons/256x256/terminal_disabled.png";
		public static string ICON_256_WEB = "/Resources/Graphics/Icons/256x256/web.png";
		public static string ICON_256_WEB_DISABLED = "/Resources/Graphics/Icons/256x256/web_disabled.png";
		public static string ICON_256_WIFI = "/Resources/Graphics/Icons/256x256/wifi.png";
		public static string ICON_256_WIFI_DISABLED = "/Resources/Graphics/Icons/256x256/wifi_disabled.png";
	}
}
