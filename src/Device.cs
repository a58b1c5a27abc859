using System;
using System.Collections;
using System.IO;

namespace VisualXpress
{
	/// <summary>
	/// The settings of a device, read from a device file, with their current values.
	/// </summary>
	public class Device
	{
		/// <summary>
		/// The DeviceSetting entries in the order of the file.
		/// </summary>
		public ArrayList m_ObArraySettings = new ArrayList();
		/// <summary>
		/// Current value of each setting, by setting name.
		/// </summary>
		public Hashtable m_htCurrentValues = new Hashtable();

		/// <summary>
		/// Reads a device file: one setting a line, as Group|Name|Type|Value|Maximum|List, where
		/// List is Description=Value pairs separated by ';'. Empty lines and lines starting with
		/// '#' are skipped.
		/// </summary>
		public static Device Load(TextReader f_pReader)
		{
			Device l_pDevice = new Device();
			string l_strLine;
			while (null != (l_strLine = f_pReader.ReadLine()))
			{
				if (0 == l_strLine.Trim().Length || l_strLine.StartsWith("#"))
					continue;
				string[] l_strFields = l_strLine.Split('|');
				DeviceSetting l_pSetting = new DeviceSetting();
				l_pSetting.m_strGroup = l_strFields[0];
				l_pSetting.m_strName = l_strFields[1];
				l_pSetting.m_strType = l_strFields[2];
				l_pSetting.m_nMax = 0 == l_strFields[4].Length ? 0 : Convert.ToInt32(l_strFields[4]);
				foreach (string l_strPair in l_strFields[5].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					l_pSetting.m_strarrayFileList.Add(l_strPair.Split('=')[0]);
					l_pSetting.m_strarrayList.Add(l_strPair.Split('=')[1]);
				}
				l_pDevice.m_ObArraySettings.Add(l_pSetting);
				l_pDevice.m_htCurrentValues[l_pSetting.m_strName] = l_strFields[3];
			}
			return l_pDevice;
		}
	}

	/// <summary>
	/// One setting of a device. The type names the control the configuration page builds for it:
	/// EDIT, EDIT_READONLY, COMBO, RADIO, RADIO2 (two columns), CHECK, DATA_FORMAT or
	/// PRIORITY_WIZARD.
	/// </summary>
	public class DeviceSetting
	{
		public string m_strGroup;
		public string m_strName;
		public string m_strType;
		public int m_nMax;
		/// <summary>
		/// Descriptions of the choices, in step with the values in m_strarrayList.
		/// </summary>
		public ArrayList m_strarrayFileList = new ArrayList();
		public ArrayList m_strarrayList = new ArrayList();

		public bool IsReadOnly()
		{
			return m_strType == "EDIT_READONLY";
		}

		public string GetCurrentValue(Device f_pDevice)
		{
			return (string) f_pDevice.m_htCurrentValues[m_strName];
		}

		/// <summary>
		/// The value of the choice whose description, white space aside, is f_strDescription, or
		/// null.
		/// </summary>
		public string GetValueOfDescription(string f_strDescription)
		{
			for (int i = 0; i < m_strarrayFileList.Count && i < m_strarrayList.Count; i++)
			{
				if (Module.RemoveWhiteSpaces((string) m_strarrayFileList[i]) == Module.RemoveWhiteSpaces(f_strDescription))
					return (string) m_strarrayList[i];
			}
			return null;
		}
	}
}
