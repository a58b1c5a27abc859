using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace VisualXpress
{
	/// <summary>
	/// Prints an image, or shows its print preview, on one page: the image at the top left of the
	/// margins, shrunk to fit them when larger.
	/// </summary>
	public class CPrintOptions : IDisposable
	{
		internal PrintDocument m_pPrintDocument = new PrintDocument();
		Image m_pImage;

		public CPrintOptions()
		{
			m_pPrintDocument.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
		}

		/// <summary>
		/// Shows the print dialog, and prints the image when it closes with OK.
		/// </summary>
		public void PrintImage(Image f_pImage)
		{
			m_pImage = f_pImage;
			PrintDialog l_pDlgPrint = new PrintDialog();
			l_pDlgPrint.Document = m_pPrintDocument;
			if (DialogResult.OK == l_pDlgPrint.ShowDialog())
				m_pPrintDocument.Print();
		}

		public void ImagePreview(Image f_pImage)
		{
			m_pImage = f_pImage;
			// Mono's preview draws every page upright: a landscape page goes to it as an upright
			// page of the turned paper.
			if (m_pPrintDocument.DefaultPageSettings.Landscape)
			{
				PageSettings l_pPageSettings = (PageSettings) m_pPrintDocument.DefaultPageSettings.Clone();
				l_pPageSettings.Landscape = false;
				l_pPageSettings.PaperSize = new PaperSize(l_pPageSettings.PaperSize.PaperName, l_pPageSettings.PaperSize.Height, l_pPageSettings.PaperSize.Width);
				m_pPrintDocument.DefaultPageSettings = l_pPageSettings;
			}
			PrintPreviewDialog l_pDlgPreview = new PrintPreviewDialog();
			l_pDlgPreview.Document = m_pPrintDocument;
			l_pDlgPreview.ShowDialog();
		}

		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle l_Margins = e.MarginBounds;
			float l_fScale = Math.Min(1, Math.Min((float) l_Margins.Width / m_pImage.Width, (float) l_Margins.Height / m_pImage.Height));
			e.Graphics.DrawImage(m_pImage, l_Margins.Left, l_Margins.Top, m_pImage.Width * l_fScale, m_pImage.Height * l_fScale);
		}

		public void Dispose()
		{
			m_pPrintDocument.Dispose();
		}
	}
}
