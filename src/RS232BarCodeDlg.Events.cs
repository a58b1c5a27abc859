using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisualXpress
{
	public partial class RS232BarCodeDlg
	{
		/// <summary>
		/// Takes the configuration barcode picture shipped inside the program.
		/// </summary>
		private void RS232BarCodeDlg_Load(object sender, System.EventArgs e)
		{
			m_pImage = new Bitmap(typeof(RS232BarCodeDlg), "RS232BarCode.png");
		}

		/// <summary>
		/// Draws the barcode in the middle of the picture box.
		/// </summary>
		private void OnPicBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (null != m_pImage)
			{
				e.Graphics.DrawImage(m_pImage, (m_PicBoxRS232BarCode.Width - m_pImage.Width) / 2,
					(m_PicBoxRS232BarCode.Height - m_pImage.Height) / 2, m_pImage.Width, m_pImage.Height);
			}
		}

		private void OnRS232Print_Click(object sender, System.EventArgs e)
		{
			CPrintOptions l_CprintOptions = new CPrintOptions();
			l_CprintOptions.PrintImage(m_pImage);
			l_CprintOptions.Dispose();
		}
	}
}
