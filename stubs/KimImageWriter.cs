// Stand-in for the device maker's native (KIM) image format, which no package serves: the letters
// "KIM", the width and height as 32-bit little-endian numbers, then one gray byte per pixel.
using System.IO;

namespace VisualXpress
{
	public class KimImageWriter
	{
		public static void Write(string f_pStrFileName, int f_nWidth, int f_nHeight, byte[] f_Pixels)
		{
			using (BinaryWriter l_Writer = new BinaryWriter(File.Create(f_pStrFileName)))
			{
				l_Writer.Write(new byte[] { (byte) 'K', (byte) 'I', (byte) 'M' });
				l_Writer.Write(f_nWidth);
				l_Writer.Write(f_nHeight);
				l_Writer.Write(f_Pixels);
			}
		}
	}
}
