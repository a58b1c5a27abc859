/*
 * Checks the imaging view's processing settings against its plain baseline, and how quality and
 * file format change the shown image. It also checks the pixel results of each ApplyImageSettings
 * option on tiny gray bitmaps, saving in BMP, JPEG and the KIM layout, the format codes of
 * Module.Save_Dib_File, and the INI save and load round trip. Pixels are compared as gray byte
 * arrays from CImageProcessing.GetGrayPixels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace VisualXpress.Tests
{
	public class ProcessingTests
	{
		static byte[] Shown(frmImageOperations f_View)
		{
			return CImageProcessing.GetGrayPixels(f_View.m_pPicImageView.Image);
		}

		[Fact]
		public void Settings_ChangeTheBaselineAndUntickingRestoresIt()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					l_View.OpenImageFile(ImagingViewTests.MakeImage(120, 80), true);
					byte[] l_Plain = Shown(l_View);
					// Ticking must change the shown pixels and unticking must restore them
					// exactly, so no setting may leave a trace on the shown image once it is off.
					Action<Action<bool>> l_Toggle = f_Set =>
					{
						f_Set(true);
						Assert.NotEqual(l_Plain, Shown(l_View));
						f_Set(false);
						Assert.Equal(l_Plain, Shown(l_View));
					};
					l_Toggle(b => l_View.m_pChkHistogram.Checked = b);
					l_Toggle(b => l_View.m_pChkHistogramst.Checked = b);
					l_Toggle(b => l_View.m_pChkFlipImage.Checked = b);
					l_Toggle(b => l_Main.DocFilterEnablerChkState = b);
					l_Toggle(b => l_View.m_pChkEdgeSharp.Checked = b);
					// Gamma is moved before its toggle, since the toggle passes only if enabling
					// gamma changes the pixels.
					l_View.m_pTbrGamma.Value = 3;
					l_Toggle(b => l_Main.GammaCorrEnablerChkState = b);

					l_Main.DocFilterEnablerChkState = true;
					// The main window's enabler states and the view's check boxes must follow each
					// other in both directions.
					Assert.True(l_View.DocFilterChkState);
					l_View.m_pChkGammCorrection.Checked = true;
					Assert.True(l_Main.GammaCorrEnablerChkState);
					Assert.True(l_View.m_pBtnPlay.Enabled);
					byte[] l_Filtered = Shown(l_View);
					l_View.m_pTbrDocumentFilter.Value = 10;
					Assert.NotEqual(l_Filtered, Shown(l_View));
				}
			});
		}

		[Fact]
		public void Quality_ChangesTheCompressedSizeAndTheJpegResult()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					l_View.OpenImageFile(ImagingViewTests.MakeImage(120, 80), true);
					byte[] l_Plain = Shown(l_View);
					string l_strCompressed = l_View.m_pLblCompressed.Text;
					l_View.m_pBtnDecrease.PerformClick();
					Assert.Equal("74 %", l_View.m_pLblQualityPer.Text);
					l_View.m_pTbrImgQuality.Value = 5;
					Assert.NotEqual(l_strCompressed, l_View.m_pLblCompressed.Text);
					Assert.Equal(l_Plain, Shown(l_View));
					System.Windows.Forms.ComboBox l_Format = Ui.Get<System.Windows.Forms.ComboBox>(l_Main, "m_cbFileFormat");
					// In the first file format, quality changes only the compressed size and not
					// the shown pixels. The second format's pixels differ and change with quality,
					// and returning to index 0 restores the plain image.
					l_Format.SelectedIndex = 1;
					byte[] l_Jpeg = Shown(l_View);
					Assert.NotEqual(l_Plain, l_Jpeg);
					l_View.m_pBtnIncreament.PerformClick();
					Assert.NotEqual(l_Jpeg, Shown(l_View));
					l_Format.SelectedIndex = 0;
					Assert.Equal(l_Plain, Shown(l_View));
				}
			});
		}

		[Fact]
		public void ApplyImageSettings_EachProcessingDoesItsWork()
		{
			// A 4 × 2 image: levels 100, 110, 120, 130 on both rows.
			byte[] l_Levels = { 100, 110, 120, 130, 100, 110, 120, 130 };
			Bitmap l_Bmp = CImageProcessing.CreateGrayBitmap(l_Levels, 4, 2);
			// The lambda reads l_Bmp when it is called, so reassigning it below to the 3 × 3 image
			// changes what later calls process.
			Func<CImageProcessing.ImageSettingAttribute, byte[]> l_Apply = f_Attr =>
				CImageProcessing.GetGrayPixels(new CImageProcessing().ApplyImageSettings(l_Bmp, f_Attr, false));
			CImageProcessing.ImageSettingAttribute l_Attr = new CImageProcessing.ImageSettingAttribute();

			l_Attr.bHistogramStretch = true;
			// Stretch maps 100…130 onto 0…255: (v − 100) × 255 / 30 gives 0, 85, 170, 255.
			Assert.Equal(new byte[] { 0, 85, 170, 255 }, l_Apply(l_Attr).Take(4));
			l_Attr = new CImageProcessing.ImageSettingAttribute { bHistogram = true };
			// Four equally common levels give cumulative shares of 1/4 to 4/4, and 255 × k / 4
			// truncated gives 63, 127, 191, 255.
			Assert.Equal(new byte[] { 63, 127, 191, 255 }, l_Apply(l_Attr).Take(4));
			l_Attr = new CImageProcessing.ImageSettingAttribute { bFlipImage = true };
			Assert.Equal(new byte[] { 130, 120, 110, 100 }, l_Apply(l_Attr).Take(4));
			l_Attr = new CImageProcessing.ImageSettingAttribute { bGammaCorrection = true, dGamma = 2 };
			// Gamma 2 takes the square root of the normalised level: 255 × √(100/255) ≈ 159.7,
			// which rounds to 160.
			Assert.Equal((byte) Math.Round(255 * Math.Sqrt(100 / 255.0)), l_Apply(l_Attr)[0]);
			l_Attr = new CImageProcessing.ImageSettingAttribute { bDocumentFilter = true, nDocFilter = 10 };
			// Filter 10 splits the levels between 110 and 120, sending the lower two to 0 and the
			// upper two to 255.
			Assert.Equal(new byte[] { 0, 0, 255, 255 }, l_Apply(l_Attr).Take(4));
			l_Attr = new CImageProcessing.ImageSettingAttribute { bEdgeSharpen = true, nEdgeSharpen = 10 };
			byte[] l_Tall = Enumerable.Range(0, 9).Select(i => (byte) (i == 4 ? 150 : 100)).ToArray();
			l_Bmp = CImageProcessing.CreateGrayBitmap(l_Tall, 3, 3);
			// A centre of 150 among 100s is raised to 255, while the corner stays at 100.
			Assert.Equal(255, l_Apply(l_Attr)[4]);
			Assert.Equal(100, l_Apply(l_Attr)[0]);
		}

		[Fact]
		public void Save_WritesBmpJpegAndNativeFilesOfTheShownImage()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					l_View.OpenImageFile(ImagingViewTests.MakeImage(120, 80), true);
					byte[] l_Shown = Shown(l_View);
					string l_strBase = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
					l_View.SaveImageInBMPAndJPEG(l_strBase + ".bmp", (int) frmImageOperations.ImageFormat.BMP_FORMAT);
					l_View.SaveImageInBMPAndJPEG(l_strBase + ".jpg", (int) frmImageOperations.ImageFormat.JPG_FORMAT);
					// The three calls differ only in format code. The KIM one also makes its file
					// the current path and window title.
					l_View.SaveImageInBMPAndJPEG(l_strBase + ".kim", (int) frmImageOperations.ImageFormat.KIM_FORMAT);
					using (Bitmap l_Bmp = new Bitmap(l_strBase + ".bmp"))
						Assert.Equal(l_Shown, CImageProcessing.GetGrayPixels(l_Bmp));
					using (Bitmap l_Jpeg = new Bitmap(l_strBase + ".jpg"))
						Assert.True(CImageProcessing.GetGrayPixels(l_Jpeg).Zip(l_Shown, (a, b) => Math.Abs(a - b)).Max() < 24);
					byte[] l_Kim = File.ReadAllBytes(l_strBase + ".kim");
					Assert.Equal("KIM", System.Text.Encoding.ASCII.GetString(l_Kim, 0, 3));
					Assert.Equal(120, BitConverter.ToInt32(l_Kim, 3));
					// The KIM layout is 3 letters, a 4-byte width and a 4-byte height, so the
					// pixels start at offset 3 + 4 + 4 = 11.
					Assert.Equal(l_Shown, l_Kim.Skip(11).ToArray());
					Assert.Equal(l_strBase + ".kim", l_View.m_pLblImgPath.Text);
					Assert.Contains(l_strBase + ".kim", l_Main.Text);

					l_View.SaveImageToDisk(l_strBase + "-disk.kim", (int) frmImageOperations.ImageFormat.KIM_FORMAT);
					Assert.Equal(l_Kim.Length, new FileInfo(l_strBase + "-disk.kim").Length);
				}
			});
		}

		[Fact]
		public unsafe void SaveDibFile_RefusesAnUnknownFormatCode()
		{
			CDibDoc* l_pDib = CDibDoc.Create(new byte[] { 1, 2, 3, 4 }, 2, 2);
			string l_strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".x");
			IntPtr l_pName = Marshal.StringToHGlobalAnsi(l_strFile);
			// Code 3 is refused and leaves no file. Code 8 writes a bitmap that reads back with
			// the same four levels, despite the .x extension.
			Assert.False(Module.Save_Dib_File(l_pDib, (sbyte*) l_pName, 3));
			Assert.False(File.Exists(l_strFile));
			Assert.True(Module.Save_Dib_File(l_pDib, (sbyte*) l_pName, 8));
			using (Bitmap l_Bmp = new Bitmap(l_strFile))
				Assert.Equal(new byte[] { 1, 2, 3, 4 }, CImageProcessing.GetGrayPixels(l_Bmp));
		}

		[Fact]
		public void IniSettings_SavedChangedAndLoadedComeBack()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					// Nine values are joined with commas, so one string comparison covers the
					// whole saved state.
					Func<string> l_State = () => string.Join(",", l_View.m_pTbrExposure.Value, l_View.m_pTbrGain.Value, l_View.m_pTbrGamma.Value,
						l_View.m_pTbrDocumentFilter.Value, l_View.m_pTbrEdgeSharp.Value, l_View.m_pTbrImgQuality.Value,
						l_View.m_pChkHistogram.Checked, l_View.m_pChkFlipImage.Checked, l_View.m_pChkLedDuringCapture.Checked);
					l_View.m_pTbrExposure.Value = 7;
					l_View.m_pTbrGain.Value = 3;
					l_View.m_pTbrGamma.Value = -4;
					l_View.m_pTbrDocumentFilter.Value = 2;
					l_View.m_pTbrEdgeSharp.Value = 9;
					l_View.m_pTbrImgQuality.Value = 40;
					l_View.m_pChkHistogram.Checked = true;
					l_View.m_pChkLedDuringCapture.Checked = true;
					string l_strSaved = l_State();
					string l_strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
					l_View.SaveLoadSettings(l_strFile);

					l_View.m_pTbrExposure.Value = 2;
					l_View.m_pTbrGain.Value = 4;
					l_View.m_pTbrGamma.Value = 5;
					l_View.m_pTbrImgQuality.Value = 90;
					l_View.m_pChkHistogram.Checked = false;
					l_View.m_pChkFlipImage.Checked = true;
					string l_strChanged = l_State();
					l_View.ReadSettingsFromINI(l_strFile + ".missing");
					// A missing file leaves every control as it was, reports that no settings were
					// found and clears the loaded flag.
					Assert.Equal(l_strChanged, l_State());
					Assert.Equal("The file holds no image settings.", l_Main.m_panel1.Text);
					Assert.False(l_View.m_bIsIniLoaded);

					l_View.ReadSettingsFromINI(l_strFile);
					// Loading the saved file brings back every value, including unticking flip,
					// which was off when the settings were saved.
					Assert.Equal(l_strSaved, l_State());
					Assert.True(l_View.m_bIsIniLoaded);
				}
			});
		}
	}
}
