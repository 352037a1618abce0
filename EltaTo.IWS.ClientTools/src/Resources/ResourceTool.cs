using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace EltaTo.IWS.ClientTools.Resources
{
	/// <summary>
	/// Tool that can be useful to easily access embedded resources from any class.
	/// </summary>
	public static class ResourceTool
	{
		/// <summary>
		/// Converts a path in an assembly-specific pattern.
		/// </summary>
		/// <param name="value">Path to translate</param>
		/// <returns>Translated path</returns>
		private static string SlashToDot(string value)
		{
			if(string.IsNullOrEmpty(value))
				return "";
			return Regex.Replace(value.Trim(), @"[\\//]+", ".");
		}

		/// <summary>
		/// Returns an URI that can be used to get to an embedded resource (useful to set the source of an embedded image for example).
		/// </summary>
		/// <param name="path">Path of the embedded resource</param>
		/// <returns>URI for the embedded resource</returns>
		public static Uri GetURI(string path) { return new Uri("pack://application:,,,/IWS_ClientTools;Component" + path); }

		/// <summary>
		/// Returns a readable stream giving access to the content of the resource embedded in this assembly.
		/// </summary>
		/// <param name="path">Path to the embedded resource</param>
		/// <returns>Returns a stream which can be used to retrieve the content of the embedded resource</returns>
		public static Stream GetStream(string path)
		{
			Assembly assembly = Assembly.GetAssembly(typeof(ResourceTool));
			if(assembly == null)
				return null;
			path = SlashToDot(path);
			return assembly.GetManifestResourceStream(path);
		}
	}
}
