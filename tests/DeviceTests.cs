/*
 * Drives one device session through the imaging view on the shared UI thread. It connects on the
 * port picked in the main window, captures while exposure and gain rise, captures into the
 * processed tab plain and mirrored, reloads a crop from an edited INI file, takes a snapshot, then
 * disconnects. The second test presses Escape in the connect progress dialog. Brightness is judged
 * by the mean gray level of the shown image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VisualXpress.Tests
{
	public class DeviceTests
	{
		static double Mean(Image f_Image)
		{
			return CImageProcessing.GetGrayPixels(f_Image).Average(b => (double) b);
		}

		[Fact]
		public void Device_ConnectCaptureAndDisconnect()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					l_View.m_pTbpImageSettings.SelectedTab = l_View.m_pTbpCapture;
					// The status check below expects this index to pick COM2.
					l_Main.ComboHandel.SelectedIndex = 1;
					l_View.m_pMnuImgConnect.PerformClick();
					Assert.True(Module.g_bDeviceStatus);
					Assert.True(l_View.m_pBtnCaptureImage.Enabled);
					Assert.Equal("Device connected on COM2", l_Main.m_panel1.Text);

					l_View.m_pBtnCaptureImage.PerformClick();
					Assert.Equal(0, l_View.m_ptbCtrlImageOps.SelectedIndex);
					Assert.Equal(new Size(640, 480), Ui.Get<Bitmap>(l_View, "m_pBaseBitmap").Size);
					Assert.Matches(@"^\d+ Bytes$", l_Main.m_panel1.Text);
					double l_dDark = Mean(l_View.m_pPicImageView.Image);
					l_View.m_pTbrExposure.Value = 8;
					Assert.Equal("80", l_View.m_pLblExposureSec.Text);
					l_View.m_pBtnCaptureImage.PerformClick();
					double l_dBright = Mean(l_View.m_pPicImageView.Image);
					// Capture multiplies each level by exposure × gain / 400 and caps it at 255,
					// so a higher exposure must raise the mean by a clear margin.
					Assert.True(l_dBright > l_dDark * 1.3);
					l_View.m_pTbrGain.Value = 3;
					Assert.Equal("4", l_View.m_pLblGain.Text);
					l_View.m_pBtnCaptureImage.PerformClick();
					Assert.True(Mean(l_View.m_pPicImageView.Image) > l_dBright);

					l_View.m_pTbrGain.Value = 1;
					l_View.m_pBtnCaptureProcess.PerformClick();
					Assert.Equal(1, l_View.m_ptbCtrlImageOps.SelectedIndex);
					byte[] l_Plain = CImageProcessing.GetGrayPixels(l_View.m_pPicProcessedImageView.Image);
					l_View.m_pChkFlipImage.Checked = true;
					l_View.m_pBtnCaptureProcess.PerformClick();
					byte[] l_Flipped = CImageProcessing.GetGrayPixels(l_View.m_pPicProcessedImageView.Image);
					// Mirroring reverses the row, so the flipped row's last pixel, index 639,
					// matches the plain row's first. The ramp and bars give column 0 level 0 and
					// column 639 level 191 + 63 = 254 before scaling, so index 0 must change.
					Assert.Equal(l_Plain[0], l_Flipped[639]);
					Assert.NotEqual(l_Plain[0], l_Flipped[0]);

					string l_strIni = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
					l_View.SaveLoadSettings(l_strIni);
					// Replace needs the saved texts nImgLeft=0 and nImgRight=640 exactly, or the
					// file is left as it was. A crop from 100 to 300 then yields the 200 × 480
					// frame checked below.
					File.WriteAllText(l_strIni, File.ReadAllText(l_strIni).Replace("nImgLeft=0", "nImgLeft=100").Replace("nImgRight=640", "nImgRight=300"));
					l_View.ReadSettingsFromINI(l_strIni);
					l_View.m_pBtnCaptureProcess.PerformClick();
					Assert.Equal(new Size(200, 480), l_View.m_pPicProcessedImageView.Image.Size);

					l_View.m_pBtnSnapShot.PerformClick();
					Assert.Equal(0, l_View.m_ptbCtrlImageOps.SelectedIndex);
					Assert.Equal(200, l_View.m_pPicImageView.Image.Width);
					Assert.Equal("Snapshot", l_View.m_pBtnSnapShot.Text);

					l_View.m_pMnuImgDisconnect.PerformClick();
					Assert.False(Module.g_bDeviceStatus);
					Assert.False(l_View.m_pBtnCaptureImage.Enabled || l_View.m_pBtnCaptureProcess.Enabled);
				}
			});
		}

		[Fact]
		public void Device_EscDuringConnectAborts()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					// This is registered before the click, since connecting blocks in a modal
					// progress dialog; the timer ticks inside that dialog's message loop.
					Ui.WhenShown(f => f is FormConfigureProgressBar, f => Ui.Raise(f, "OnKeyDown", new KeyEventArgs(Keys.Escape)));
					l_View.m_pMnuImgConnect.PerformClick();
					Assert.False(Module.g_bDeviceStatus);
					Assert.False(l_View.m_pBtnCaptureImage.Enabled);
					Assert.Equal("Connection aborted.", l_Main.m_panel1.Text);
				}
			});
		}
	}
}
