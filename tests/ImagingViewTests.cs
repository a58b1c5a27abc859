/*
 * Opens generated BMP files in the imaging view and checks the gray conversion, the file size and
 * zoom shown in the status bar, and auto-fit of large images. It also checks the size labels, zoom
 * by menu and mouse, and the coordinate and colour readout under the pointer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VisualXpress.Tests
{
	public class ImagingViewTests
	{
		/// <summary>
		/// A colour BMP whose left half is dark red and right half light blue, in a new temporary file.
		/// </summary>
		internal static string MakeImage(int f_nWidth, int f_nHeight)
		{
			// Each call makes a new file in the temporary folder and leaves it for the caller. The
			// right half's blue falls from 200 to 193 and repeats every 8 rows.
			string l_strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bmp");
			using (Bitmap l_Bmp = new Bitmap(f_nWidth, f_nHeight))
			{
				for (int y = 0; y < f_nHeight; y++)
					for (int x = 0; x < f_nWidth; x++)
						l_Bmp.SetPixel(x, y, x < f_nWidth / 2 ? Color.FromArgb(120, 20, 20) : Color.FromArgb(140, 160, 200 - y % 8));
				l_Bmp.Save(l_strFile, System.Drawing.Imaging.ImageFormat.Bmp);
			}
			return l_strFile;
		}

		[Fact]
		public void OpenImage_ShowsTheFileAsGrayInEachTab()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					string l_strFile = MakeImage(200, 100);
					l_View.OpenImageFile(l_strFile, true);
					Assert.Equal(l_strFile, l_View.m_pLblImgPath.Text);
					Assert.False(l_View.m_bIsTakenFromDevice);
					Color l_Left = ((Bitmap) l_View.m_pPicImageView.Image).GetPixel(10, 10);
					Assert.Equal(l_Left.R, l_Left.B);
					// Gray is weighted 299/587/114 per mille with integer division: (35880 + 11740
					// + 2280) / 1000 = 49 for the left half's colour.
					Assert.Equal((120 * 299 + 20 * 587 + 20 * 114) / 1000, l_Left.R);
					Assert.Equal(new FileInfo(l_strFile).Length + " Bytes", l_Main.m_panel1.Text);

					l_View.OpenImageFile(l_strFile, false);
					// Opening with false sends the image to the processed tab, index 1.
					Assert.Equal(1, l_View.m_ptbCtrlImageOps.SelectedIndex);
					Assert.Equal(new Size(200, 100), l_View.m_pPicProcessedImageView.Image.Size);
					Assert.Equal("Zoom : 100 %", l_Main.m_panel3.Text);
				}
			});
		}

		[Fact]
		public void Display_FitsALargeImageOnlyWithAutoFit()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					string l_strFile = MakeImage(2000, 1000);
					l_View.OpenImageFile(l_strFile, true);
					Size l_Shown = l_View.m_pPicImageView.Image.Size;
					Assert.True(l_Shown.Width <= l_View.m_pPnlImageView.Width && l_Shown.Width < 2000);
					// The ratio is checked to one decimal place, so auto-fit must keep the 2:1
					// shape.
					Assert.Equal(2.0, (double) l_Shown.Width / l_Shown.Height, 1);
					// The percent is the shown width over 2000, times 100, rounded: a fitted width
					// of 800 reads 40 %.
					Assert.Equal("Zoom : " + Math.Round(l_Shown.Width / 20.0) + " %", l_Main.m_panel3.Text);
					Assert.Equal("(0, 0) - (2000, 1000)", l_View.m_pLblCropRectDisplay.Text);
					// 2000 × 1000 one-byte gray pixels give 2,000,000 bytes.
					Assert.StartsWith("Uncompressed : 2000000 Bytes", l_View.m_pLblUncompressed.Text);
					Assert.Matches(@"^Compressed : \d+ Bytes$", l_View.m_pLblCompressed.Text);
					Assert.Matches(@"^Ratio : [\d.]+ : 1$", l_View.m_pLblRatio.Text);

					l_Main.CheckAutoFitBoxHandel.Checked = false;
					l_View.OpenImageFile(l_strFile, true);
					Assert.Equal(new Size(2000, 1000), l_View.m_pPicImageView.Image.Size);
					Assert.Equal("Zoom : 100 %", l_Main.m_panel3.Text);
				}
			});
		}

		[Fact]
		public void Zoom_MenuAndClickChangeTheSizeAndThePercent()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					l_View.OpenImageFile(MakeImage(200, 100), false);
					l_View.m_pMnuImgZoomIn.PerformClick();
					Assert.Equal(new Size(300, 150), l_View.m_pPicProcessedImageView.Image.Size);
					Assert.Equal("Zoom : 150 %", l_Main.m_panel3.Text);
					Ui.Raise(l_View.m_pPicProcessedImageView, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
					// A right click undoes the 150 % step and returns the image to its original
					// size.
					Assert.Equal(new Size(200, 100), l_View.m_pPicProcessedImageView.Image.Size);
					Assert.Equal("Zoom : 100 %", l_Main.m_panel3.Text);

					l_View.OpenImageFile(MakeImage(200, 100), true);
					// MouseDown comes first, as in real input, since OnClick carries no button or
					// position of its own.
					Ui.Raise(l_View.m_pPicImageView, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
					Ui.Raise(l_View.m_pPicImageView, "OnClick", EventArgs.Empty);
					Assert.Equal(300, l_View.m_pPicImageView.Image.Width);
				}
			});
		}

		[Fact]
		public void MouseMove_ShowsTheImageCoordinatesAndThePixelColour()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					l_View.OpenImageFile(MakeImage(200, 100), false);
					l_View.m_pMnuImgZoomIn.PerformClick();
					Ui.Raise(l_View.m_pPicProcessedImageView, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 270, 30, 0));
					// At 150 % the view point (270, 30) maps back to image point (180, 20), inside
					// the light-blue right half.
					Assert.Equal("( 180,20 )", l_Main.m_panel2.Text);
					Color l_Colour = ((Bitmap) l_View.m_pPicProcessedImageView.Image).GetPixel(270, 30);
					// The colour comes from the zoomed bitmap at the view point, not the image
					// point. Not being white shows the point lies on the image.
					Assert.Equal(l_Colour.ToString(), l_Main.m_panel4.Text);
					Assert.NotEqual(Color.White.ToString(), l_Main.m_panel4.Text);
				}
			});
		}
	}
}
