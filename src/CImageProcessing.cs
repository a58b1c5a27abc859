using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace VisualXpress
{
	/// <summary>
	/// Processing of 8-bit grayscale images: histogram, histogram stretch, flip, document filter,
	/// gamma correction and edge sharpening, and the conversions between bitmaps and gray pixels.
	/// </summary>
	public class CImageProcessing
	{
		/// <summary>
		/// The processings to apply and their amounts.
		/// </summary>
		public struct ImageSettingAttribute
		{
			public bool bHistogram;
			public bool bHistogramStretch;
			public bool bFlipImage;
			public bool bDocumentFilter;
			public bool bGammaCorrection;
			public bool bEdgeSharpen;
			public double dGamma;
			public int nDocFilter;
			public int nEdgeSharpen;
			public int nQuality;
		}

		/// <summary>
		/// Returns a new gray bitmap of the same size with the chosen processings applied. With
		/// f_bIsJPEG the result is what a JPEG file at the chosen quality gives back.
		/// </summary>
		public Bitmap ApplyImageSettings(Bitmap f_pBitmap, ImageSettingAttribute f_Attributes, bool f_bIsJPEG)
		{
			int l_nWidth = f_pBitmap.Width;
			int l_nHeight = f_pBitmap.Height;
			byte[] l_Pixels = GetGrayPixels(f_pBitmap);

			if (f_Attributes.bHistogram)
				Equalise(l_Pixels);
			if (f_Attributes.bHistogramStretch)
				Stretch(l_Pixels);
			if (f_Attributes.bDocumentFilter)
				DocumentFilter(l_Pixels, f_Attributes.nDocFilter);
			if (f_Attributes.bGammaCorrection)
				GammaCorrection(l_Pixels, f_Attributes.dGamma);
			if (f_Attributes.bEdgeSharpen)
				l_Pixels = EdgeSharpen(l_Pixels, l_nWidth, l_nHeight, f_Attributes.nEdgeSharpen);
			if (f_Attributes.bFlipImage)
				l_Pixels = Flip(l_Pixels, l_nWidth, l_nHeight);

			Bitmap l_Result = CreateGrayBitmap(l_Pixels, l_nWidth, l_nHeight);
			if (f_bIsJPEG)
			{
				using (MemoryStream l_Stream = EncodeJpeg(l_Result, f_Attributes.nQuality))
				using (Bitmap l_Jpeg = new Bitmap(l_Stream))
				{
					l_Result = CreateGrayBitmap(GetGrayPixels(l_Jpeg), l_nWidth, l_nHeight);
				}
			}
			return l_Result;
		}

		/// <summary>
		/// Writes a BMP file as a native (KIM) image file.
		/// </summary>
		public void SaveToKimImage(string f_pStrBmpFile, string f_pStrKimFile)
		{
			using (Bitmap l_Bmp = new Bitmap(f_pStrBmpFile))
			{
				KimImageWriter.Write(f_pStrKimFile, l_Bmp.Width, l_Bmp.Height, GetGrayPixels(l_Bmp));
			}
		}

		/// <summary>
		/// The image as a JPEG file at f_nQuality (1 to 100) in memory, positioned at its start.
		/// </summary>
		public static MemoryStream EncodeJpeg(Image f_pImage, int f_nQuality)
		{
			ImageCodecInfo l_Codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
			EncoderParameters l_Params = new EncoderParameters(1);
			l_Params.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long) f_nQuality);
			MemoryStream l_Stream = new MemoryStream();
			using (Bitmap l_Bmp = new Bitmap(f_pImage))
			{
				l_Bmp.Save(l_Stream, l_Codec, l_Params);
			}
			l_Stream.Position = 0;
			return l_Stream;
		}

		/// <summary>
		/// One luminance byte per pixel, top row first.
		/// </summary>
		public static byte[] GetGrayPixels(Image f_pImage)
		{
			int l_nWidth = f_pImage.Width;
			int l_nHeight = f_pImage.Height;
			byte[] l_Pixels = new byte[l_nWidth * l_nHeight];
			using (Bitmap l_Bmp = new Bitmap(f_pImage))
			{
				BitmapData l_Data = l_Bmp.LockBits(new Rectangle(0, 0, l_nWidth, l_nHeight), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				byte[] l_Row = new byte[l_nWidth * 4];
				for (int y = 0; y < l_nHeight; y++)
				{
					Marshal.Copy(l_Data.Scan0 + y * l_Data.Stride, l_Row, 0, l_Row.Length);
					for (int x = 0; x < l_nWidth; x++)
						l_Pixels[y * l_nWidth + x] = (byte) ((l_Row[x * 4 + 2] * 299 + l_Row[x * 4 + 1] * 587 + l_Row[x * 4] * 114) / 1000);
				}
				l_Bmp.UnlockBits(l_Data);
			}
			return l_Pixels;
		}

		/// <summary>
		/// An 8-bit indexed bitmap with a gray palette holding the pixels.
		/// </summary>
		public static Bitmap CreateGrayBitmap(byte[] f_Pixels, int f_nWidth, int f_nHeight)
		{
			Bitmap l_Bmp = new Bitmap(f_nWidth, f_nHeight, PixelFormat.Format8bppIndexed);
			ColorPalette l_Palette = l_Bmp.Palette;
			for (int i = 0; i < 256; i++)
				l_Palette.Entries[i] = Color.FromArgb(i, i, i);
			l_Bmp.Palette = l_Palette;
			BitmapData l_Data = l_Bmp.LockBits(new Rectangle(0, 0, f_nWidth, f_nHeight), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
			for (int y = 0; y < f_nHeight; y++)
				Marshal.Copy(f_Pixels, y * f_nWidth, l_Data.Scan0 + y * l_Data.Stride, f_nWidth);
			l_Bmp.UnlockBits(l_Data);
			return l_Bmp;
		}

		/// <summary>
		/// Maps each level through the cumulative histogram, so the levels spread evenly.
		/// </summary>
		static void Equalise(byte[] f_Pixels)
		{
			int[] l_nCount = new int[256];
			foreach (byte l_Val in f_Pixels)
				l_nCount[l_Val]++;
			byte[] l_Map = new byte[256];
			long l_nSum = 0;
			for (int i = 0; i < 256; i++)
			{
				l_nSum += l_nCount[i];
				l_Map[i] = (byte) (l_nSum * 255 / f_Pixels.Length);
			}
			MapLevels(f_Pixels, l_Map);
		}

		/// <summary>
		/// Stretches the darkest level to 0 and the brightest to 255.
		/// </summary>
		static void Stretch(byte[] f_Pixels)
		{
			int l_nMin = 255, l_nMax = 0;
			foreach (byte l_Val in f_Pixels)
			{
				l_nMin = Math.Min(l_nMin, l_Val);
				l_nMax = Math.Max(l_nMax, l_Val);
			}
			if (l_nMax <= l_nMin)
				return;
			byte[] l_Map = new byte[256];
			for (int i = l_nMin; i <= l_nMax; i++)
				l_Map[i] = (byte) ((i - l_nMin) * 255 / (l_nMax - l_nMin));
			MapLevels(f_Pixels, l_Map);
		}

		/// <summary>
		/// Pushes each pixel towards black or white about the mean level, by f_nAmount tenths, so
		/// that printed text stands out.
		/// </summary>
		static void DocumentFilter(byte[] f_Pixels, int f_nAmount)
		{
			long l_nSum = 0;
			foreach (byte l_Val in f_Pixels)
				l_nSum += l_Val;
			int l_nMean = (int) (l_nSum / Math.Max(1, f_Pixels.Length));
			byte[] l_Map = new byte[256];
			for (int i = 0; i < 256; i++)
				l_Map[i] = (byte) ((i * (10 - f_nAmount) + (i > l_nMean ? 255 : 0) * f_nAmount) / 10);
			MapLevels(f_Pixels, l_Map);
		}

		/// <summary>
		/// out = 255 × (in / 255) ^ (1 / gamma): a gamma above 1 brightens, below 1 darkens.
		/// </summary>
		static void GammaCorrection(byte[] f_Pixels, double f_dGamma)
		{
			byte[] l_Map = new byte[256];
			for (int i = 0; i < 256; i++)
				l_Map[i] = (byte) Math.Round(255 * Math.Pow(i / 255.0, 1 / f_dGamma));
			MapLevels(f_Pixels, l_Map);
		}

		/// <summary>
		/// Adds f_nAmount tenths of the four-neighbour Laplacian; the border rows and columns stay.
		/// </summary>
		static byte[] EdgeSharpen(byte[] f_Pixels, int f_nWidth, int f_nHeight, int f_nAmount)
		{
			byte[] l_Result = (byte[]) f_Pixels.Clone();
			for (int y = 1; y < f_nHeight - 1; y++)
			{
				for (int x = 1; x < f_nWidth - 1; x++)
				{
					int i = y * f_nWidth + x;
					int l_nEdge = 4 * f_Pixels[i] - f_Pixels[i - 1] - f_Pixels[i + 1] - f_Pixels[i - f_nWidth] - f_Pixels[i + f_nWidth];
					l_Result[i] = (byte) Math.Max(0, Math.Min(255, f_Pixels[i] + l_nEdge * f_nAmount / 10));
				}
			}
			return l_Result;
		}

		/// <summary>
		/// Mirrors the image left to right.
		/// </summary>
		static byte[] Flip(byte[] f_Pixels, int f_nWidth, int f_nHeight)
		{
			byte[] l_Result = new byte[f_Pixels.Length];
			for (int y = 0; y < f_nHeight; y++)
				for (int x = 0; x < f_nWidth; x++)
					l_Result[y * f_nWidth + x] = f_Pixels[y * f_nWidth + f_nWidth - 1 - x];
			return l_Result;
		}

		static void MapLevels(byte[] f_Pixels, byte[] f_Map)
		{
			for (int i = 0; i < f_Pixels.Length; i++)
				f_Pixels[i] = f_Map[f_Pixels[i]];
		}
	}
}
