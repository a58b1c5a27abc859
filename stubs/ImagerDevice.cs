// Stand-in for the scanner with an imager and its imaging SDK, which cannot be had here: the SDK's
// acquisition and transfer structures, opening and closing the device on a comm port, and a
// computed 8-bit grayscale test frame in place of a captured one.
using System;
using System.Text.RegularExpressions;

namespace VisualXpress
{
	/// <summary>
	/// How the imager takes a frame: exposure in device units, gain 1, 2, 4 or 8, and the LEDs.
	/// </summary>
	public struct _tagIMAGE_ACQUISITION
	{
		public int uExposure;
		public int uGain;
		public int uLeftLED;
		public int uRightLED;
	}

	/// <summary>
	/// How the frame comes back: its crop edges and the processing asked of the device.
	/// </summary>
	public struct _tagIMAGE_TRANSFER
	{
		public int xLeft;
		public int yTop;
		public int xRight;
		public int yBot;
		public int uCompress;
		public sbyte bHistogramEq;
		public sbyte bFlipImage;
		public uint uGammaCorrection;
		public int uDocFilter;
		public int uEdgeSharpen;
	}

	public class ImagerDevice
	{
		public const int SENSOR_WIDTH = 640;
		public const int SENSOR_HEIGHT = 480;

		static string m_strPort;

		/// <summary>
		/// Opens the device on a port named COM1, COM2 and so on; any other name fails.
		/// </summary>
		public static bool Open(string f_strPort)
		{
			m_strPort = Regex.IsMatch(f_strPort ?? "", "^COM[0-9]+$") ? f_strPort : null;
			return null != m_strPort;
		}

		public static void Close()
		{
			m_strPort = null;
		}

		/// <summary>
		/// A frame of bars over a left-to-right ramp whose brightness follows exposure × gain
		/// (exposure 400 at gain 1 gives the plain pattern), cut to the crop edges (an empty crop
		/// keeps the whole sensor) and mirrored when asked. Null when the device is not open.
		/// </summary>
		public static unsafe CDibDoc* Capture(_tagIMAGE_ACQUISITION* f_pAcquisition, _tagIMAGE_TRANSFER* f_pTransfer)
		{
			if (null == m_strPort)
				return null;
			int l_nLeft = Math.Max(0, f_pTransfer->xLeft);
			int l_nTop = Math.Max(0, f_pTransfer->yTop);
			int l_nRight = Math.Min(SENSOR_WIDTH, f_pTransfer->xRight);
			int l_nBottom = Math.Min(SENSOR_HEIGHT, f_pTransfer->yBot);
			if (l_nRight <= l_nLeft || l_nBottom <= l_nTop)
			{
				l_nLeft = l_nTop = 0;
				l_nRight = SENSOR_WIDTH;
				l_nBottom = SENSOR_HEIGHT;
			}
			int l_nWidth = l_nRight - l_nLeft;
			int l_nHeight = l_nBottom - l_nTop;
			byte[] l_Pixels = new byte[l_nWidth * l_nHeight];
			for (int y = 0; y < l_nHeight; y++)
			{
				for (int x = 0; x < l_nWidth; x++)
				{
					int l_nX = l_nLeft + (0 != f_pTransfer->bFlipImage ? l_nWidth - 1 - x : x);
					int l_nY = l_nTop + y;
					int l_nLevel = l_nX * 192 / SENSOR_WIDTH + ((l_nX / 40 + l_nY / 40) & 1) * 63;
					l_Pixels[y * l_nWidth + x] = (byte) Math.Min(255, l_nLevel * f_pAcquisition->uExposure * f_pAcquisition->uGain / 400);
				}
			}
			return CDibDoc.Create(l_Pixels, l_nWidth, l_nHeight);
		}
	}
}
