using System;
using System.Text.RegularExpressions;

namespace VisualXpress
{
	/// <summary>
	/// State and helpers shared by the whole program.
	/// </summary>
	public class Module
	{
		/// <summary>
		/// Failed image loads in ShowBaselineImage, counted over the whole run.
		/// </summary>
		public static int g_nLoadRetryCount;
		/// <summary>
		/// True while a device is connected.
		/// </summary>
		public static bool g_bDeviceStatus;

		/// <summary>
		/// Writes the DIB to the file in the format whose code frmImageOperations.ImageFormat names:
		/// 8 BMP, 6 JPEG, 0 native. Any other code, or no DIB, writes nothing and gives false.
		/// </summary>
		public static unsafe bool Save_Dib_File(CDibDoc* f_pDibDoc, sbyte* f_pStrFileName, int f_nFormat)
		{
			string l_strFileName = new string(f_pStrFileName);
			if (null == f_pDibDoc)
				return false;
			switch ((frmImageOperations.ImageFormat) f_nFormat)
			{
				case frmImageOperations.ImageFormat.BMP_FORMAT:
					f_pDibDoc->ToBitmap().Save(l_strFileName, System.Drawing.Imaging.ImageFormat.Bmp);
					return true;
				case frmImageOperations.ImageFormat.JPG_FORMAT:
					new System.Drawing.Bitmap(f_pDibDoc->ToBitmap()).Save(l_strFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
					return true;
				case frmImageOperations.ImageFormat.KIM_FORMAT:
					KimImageWriter.Write(l_strFileName, f_pDibDoc->m_nWidth, f_pDibDoc->m_nHeight, f_pDibDoc->GetPixels());
					return true;
			}
			return false;
		}

		/// <summary>
		/// The string with every white-space character taken out.
		/// </summary>
		public static string RemoveWhiteSpaces(string f_pStr)
		{
			return Regex.Replace(f_pStr, @"\s", "");
		}
	}
}
