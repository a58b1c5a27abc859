using System;
using System.Resources;
using Microsoft.Win32;

namespace VisualXpress
{
	/// <summary>
	/// The per-user settings of the program, kept in the registry, and its string table.
	/// </summary>
	public class CApplicationSettings
	{
		/// <summary>
		/// Root key of the settings under HKEY_CURRENT_USER.
		/// </summary>
		public const string REGISTRY_ROOT = "Software\\ScannerTool\\";

		public static bool m_bIsDontAskAgain;

		static ResourceManager m_pRm = new ResourceManager("VisualXpress.Strings", typeof(CApplicationSettings).Assembly);

		/// <summary>
		/// Stores the value under a "Section\\Name" key: the section becomes a registry key below
		/// REGISTRY_ROOT and the name its value.
		/// </summary>
		public static void WriteSetting(string f_pStrKey, object f_pValue)
		{
			int l_nSeparator = f_pStrKey.LastIndexOf('\\');
			using (RegistryKey l_Key = Registry.CurrentUser.CreateSubKey(REGISTRY_ROOT + f_pStrKey.Substring(0, l_nSeparator)))
			{
				l_Key.SetValue(f_pStrKey.Substring(l_nSeparator + 1), f_pValue);
			}
		}

		/// <summary>
		/// The text of the id in the string table, or null when the table has no such id.
		/// </summary>
		public static string GetStringLiteral(string f_pStrLiteralId)
		{
			return m_pRm.GetString(f_pStrLiteralId);
		}
	}
}
