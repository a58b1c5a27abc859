/*
 * Holds six untyped lists of symbology settings, marked serializable so the whole object can be
 * serialized together; the constructor creates each list empty, so none is null after
 * construction.
 */
using System;
using System.Collections;
namespace VisualXpress
{
	/// <summary>
	/// Summary description for PreferedSymbology.
	/// </summary>
	[Serializable]
	public class PreferedSymbology
	{
		public ArrayList m_arrSymbologyList;
		public ArrayList m_arrLowPrioSelectedItems;
		public ArrayList m_arrCommandList;
		public ArrayList m_arrPreferredIndex;
		public ArrayList m_arrPreferedSymbologyHexCode;
		public ArrayList m_arrLowProrSymbologyhexCode;
		public PreferedSymbology()
		{
			m_arrSymbologyList = new ArrayList();
			m_arrLowPrioSelectedItems = new ArrayList();
			m_arrCommandList = new ArrayList();
			m_arrPreferredIndex = new ArrayList();
			m_arrPreferedSymbologyHexCode = new ArrayList();
			m_arrLowProrSymbologyhexCode = new ArrayList();
		}
		/// <summary>
		/// Empties only the first four lists; the two hex-code lists keep their contents across
		/// this call.
		/// </summary>
		public void ClearAllSymbology()
		{
			m_arrSymbologyList.Clear();
			m_arrLowPrioSelectedItems.Clear();
			m_arrCommandList.Clear();
			m_arrPreferredIndex.Clear();
		}
	}
}
