using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace VisualXpress
{
	/// <summary>
	/// An 8-bit grayscale device-independent bitmap in unmanaged memory: width, height and one
	/// byte per pixel, top row first. The pixels follow the header in the same block.
	/// </summary>
	public unsafe struct CDibDoc
	{
		public int m_nWidth;
		public int m_nHeight;
		public byte* m_pBits;

		/// <summary>
		/// Copies the pixels into a new block, which is never freed.
		/// </summary>
		public static CDibDoc* Create(byte[] f_Pixels, int f_nWidth, int f_nHeight)
		{
			CDibDoc* l_pDib = (CDibDoc*) Marshal.AllocHGlobal(sizeof(CDibDoc) + f_Pixels.Length);
			l_pDib->m_nWidth = f_nWidth;
			l_pDib->m_nHeight = f_nHeight;
			l_pDib->m_pBits = (byte*) (l_pDib + 1);
			Marshal.Copy(f_Pixels, 0, (IntPtr) l_pDib->m_pBits, f_Pixels.Length);
			return l_pDib;
		}

		/// <summary>
		/// Reads a BMP or JPEG file as gray pixels.
		/// </summary>
		public static CDibDoc* FromFile(string f_pStrFileName)
		{
			using (Bitmap l_Bmp = new Bitmap(f_pStrFileName))
			{
				return Create(CImageProcessing.GetGrayPixels(l_Bmp), l_Bmp.Width, l_Bmp.Height);
			}
		}

		public byte[] GetPixels()
		{
			byte[] l_Pixels = new byte[m_nWidth * m_nHeight];
			Marshal.Copy((IntPtr) m_pBits, l_Pixels, 0, l_Pixels.Length);
			return l_Pixels;
		}

		public Bitmap ToBitmap()
		{
			return CImageProcessing.CreateGrayBitmap(GetPixels(), m_nWidth, m_nHeight);
		}
	}
}
