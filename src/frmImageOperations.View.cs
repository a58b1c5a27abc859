namespace VisualXpress
{
	using System;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;

	public partial class frmImageOperations
	{
		const string INI_SECTION = "ImageSettings";
		const string INI_FILTER = "Settings (*.ini)|*.ini";

		#region Start and layout
		/// <summary>
		/// Takes the main window's controls the view works with.
		/// </summary>
		private void frmImageOperations_Load(object sender, System.EventArgs e)
		{
			SetComboHandle();
			SetPortSettingWinHandle();
			SetToolBarHandle();
			SetLeftDockBarWinHandle();
			SetImageSettingsWinHandle();
			SetTreeViewLftDisplayHandle();
			SetAutoFitCheckBoxHandle();
		}

		/// <summary>
		/// Maximises the view in its window the first time, and lays it out, so that the sizes of
		/// the image panels are current.
		/// </summary>
		private void AdjustView()
		{
			if (false == m_bIsWindowShown && null != this.MdiParent)
			{
				this.WindowState = FormWindowState.Maximized;
				m_bIsWindowShown = true;
			}
			this.PerformLayout();
			m_ptbCtrlImageOps.SelectedTab.PerformLayout();
		}

		private void m_ptbCtrlImageOps_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_bBaselineImage = (m_ptbCtrlImageOps.SelectedTab == m_pBaselineTab);
			m_bProcessImage = !m_bBaselineImage;
			WriteZoomPercentToSatusBar();
		}

		/// <summary>
		/// The panel of the main window's status bar at f_nIndex: 0 messages, 1 coordinates, 2 zoom,
		/// 3 colour. Null without a main window.
		/// </summary>
		private StatusBarPanel GetStatusBarPanel(int f_nIndex)
		{
			if (null == this.MdiParent)
				return null;
			m_CtrlCollection = this.MdiParent.Controls;
			foreach (Control l_pControl in m_CtrlCollection)
			{
				m_StatusBar = l_pControl as StatusBar;
				if (null != m_StatusBar)
				{
					m_Panel = m_StatusBar.Panels;
					m_Panel2 = m_Panel[f_nIndex];
					return m_Panel2;
				}
			}
			return null;
		}

		private void ShowStatusMessage(string f_pStrMessage)
		{
			StatusBarPanel l_pPanel = GetStatusBarPanel(0);
			if (null != l_pPanel)
				l_pPanel.Text = f_pStrMessage;
		}

		private void SetMainApplicationHeader(string f_pStrText)
		{
			if (null != this.MdiParent)
				this.MdiParent.Text = frmApplicationWindow.APPLICATION_TITLE + " - [" + f_pStrText + "]";
		}

		private void UpdateImageSizeInBytes(int f_nSize)
		{
			ShowStatusMessage(f_nSize + " " + m_pStrBytesMsg);
		}
		#endregion

		#region Display and zoom
		/// <summary>
		/// Shows the baseline image in the view, shrunk to fit the view when it is larger, with its
		/// aspect kept.
		/// </summary>
		private void ShrinkImage()
		{
			if (null == m_pBaseBitmap)
				return;
			double l_dScale = Math.Min(1, Math.Min((double) m_nBaseImageViewWidth / m_pBaseBitmap.Width, (double) m_nBaseImageViewheight / m_pBaseBitmap.Height));
			m_pPicImageView.Image = new Bitmap(m_pBaseBitmap, Math.Max(1, (int) (m_pBaseBitmap.Width * l_dScale)), Math.Max(1, (int) (m_pBaseBitmap.Height * l_dScale)));
			m_pPicImageView.Size = m_pPicImageView.Image.Size;
			m_nCapturedBaseLineImageWidth = m_pBaseBitmap.Width;
			WriteZoomPercentToSatusBar();
		}

		/// <summary>
		/// Works out both zoom percentages from shown against original widths, takes the original
		/// size of the selected tab's image as the range of the coordinates, and writes its percent
		/// into the status bar.
		/// </summary>
		private void WriteZoomPercentToSatusBar()
		{
			if (null != m_pPicImageView.Image && 0 < m_nCapturedBaseLineImageWidth)
				m_dBaseZoomPercentage = m_pPicImageView.Image.Width * 100.0 / m_nCapturedBaseLineImageWidth;
			if (null != m_pPicProcessedImageView.Image && 0 < m_nInitialImageSize)
				m_dProcessedZoomPercentage = m_pPicProcessedImageView.Image.Width * 100.0 / m_nInitialImageSize;

			m_dLastZoomPercentage = m_bProcessImage ? m_dProcessedZoomPercentage : m_dBaseZoomPercentage;
			if (m_bProcessImage)
			{
				m_nMaxImgWidth = m_nInitialImageSize;
				m_nMaxImgHeight = m_nInitialImageHeight;
			}
			else if (null != m_pBaseBitmap)
			{
				m_nMaxImgWidth = m_pBaseBitmap.Width;
				m_nMaxImgHeight = m_pBaseBitmap.Height;
			}
			StatusBarPanel l_pPanel = GetStatusBarPanel(2);
			if (null != l_pPanel)
				l_pPanel.Text = GetStringLiteral("IDS_ZOOM") + " " + Math.Round(m_dLastZoomPercentage) + " %";
		}

		/// <summary>
		/// Zooms the selected tab's image one step: in with the left button, out with the right.
		/// </summary>
		private void ZoomInZoomOut()
		{
			ChangeTempPictureBoxSize(m_bProcessImage ? m_pPicProcessedImageView : m_pPicImageView);
			if (m_bBaselineImage)
				UpdateImage(m_ImgAttributes);
			WriteZoomPercentToSatusBar();
		}

		/// <summary>
		/// Scales the box's image by the factor; a processed image is scaled again from its original.
		/// </summary>
		private void ChangeImageTempSize(decimal f_decFactor, PictureBox f_pPicBox)
		{
			Image l_pSource = (m_bProcessImage && null != m_pProcessedBitmapOriginal) ? m_pProcessedBitmapOriginal : f_pPicBox.Image;
			int l_nWidth = Math.Max(1, (int) Math.Round(f_pPicBox.Image.Width * (double) f_decFactor));
			int l_nHeight = Math.Max(1, (int) Math.Round(f_pPicBox.Image.Height * (double) f_decFactor));
			f_pPicBox.Image = new Bitmap(l_pSource, l_nWidth, l_nHeight);
			f_pPicBox.Size = f_pPicBox.Image.Size;
		}

		/// <summary>
		/// Crops to the whole image, and shows the crop edges.
		/// </summary>
		private void SetCropRectangle(int f_nWidth, int f_nHeight)
		{
			m_saveSettings.nImgLeft = 0;
			m_saveSettings.nImgTop = 0;
			m_saveSettings.nImgRight = f_nWidth;
			m_saveSettings.nImgBottom = f_nHeight;
			ShowCropRectangle();
		}

		private void ShowCropRectangle()
		{
			m_pLblCropRectDisplay.Text = string.Format("({0}, {1}) - ({2}, {3})", m_saveSettings.nImgLeft, m_saveSettings.nImgTop, m_saveSettings.nImgRight, m_saveSettings.nImgBottom);
		}

		/// <summary>
		/// Shows the size of the processed baseline image with one byte a pixel, its size as a JPEG
		/// at the chosen quality, and their ratio.
		/// </summary>
		private void DisplayCompressSize(CImageProcessing.ImageSettingAttribute f_ImgAttributes)
		{
			if (null == m_pTempBitmap)
				return;
			long l_nUncompressed = m_pTempBitmap.Width * m_pTempBitmap.Height;
			long l_nCompressed;
			using (MemoryStream l_Stream = CImageProcessing.EncodeJpeg(m_pTempBitmap, f_ImgAttributes.nQuality))
			{
				l_nCompressed = l_Stream.Length;
			}
			m_pLblUncompressed.Text = m_pStrUncompressSize + " " + l_nUncompressed + " " + m_pStrBytesMsg;
			m_pLblCompressed.Text = m_pStrCompressedMsg + " " + l_nCompressed + " " + m_pStrBytesMsg;
			m_pLblRatio.Text = m_pStrRatio + " " + ((double) l_nUncompressed / l_nCompressed).ToString("0.0") + " : 1";
		}

		/// <summary>
		/// Starts the magnifier on a press when spot magnify is on, and notes the button for the
		/// click zoom.
		/// </summary>
		private void pnlImageView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_MouseState = MouseState.MouseDown;
			m_MouseButton = (MouseButtons.Right == e.Button) ? MouseButton.RightButton : MouseButton.LeftButton;
			if (spotMagnifyStatus)
			{
				m_ZoomedImage.Show();
				MagnifyImage(e);
			}
		}

		private void MagnifyImage(MouseEventArgs e)
		{
			MagnifyTempImage(e, m_bProcessImage ? m_pPicProcessedImageView : m_pPicImageView);
		}

		/// <summary>
		/// Shows in the zoom window the spot around the mouse enlarged m_iMagnification times, with
		/// the window's corner at the mouse.
		/// </summary>
		private void MagnifyTempImage(MouseEventArgs e, PictureBox f_pPicBox)
		{
			if (null == f_pPicBox.Image)
				return;
			Size l_szZoom = m_ZoomedImage.ClientSize;
			Rectangle l_Spot = new Rectangle(e.X - l_szZoom.Width / (2 * m_iMagnification), e.Y - l_szZoom.Height / (2 * m_iMagnification),
				l_szZoom.Width / m_iMagnification, l_szZoom.Height / m_iMagnification);
			m_pZoomedTempBitmap = new Bitmap(l_szZoom.Width, l_szZoom.Height);
			using (Graphics l_Graphics = Graphics.FromImage(m_pZoomedTempBitmap))
			{
				l_Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
				l_Graphics.DrawImage(f_pPicBox.Image, new Rectangle(Point.Empty, l_szZoom), l_Spot, GraphicsUnit.Pixel);
			}
			m_ZoomedImage.BackgroundImage = m_pZoomedTempBitmap;
			m_ZoomedImage.Location = f_pPicBox.PointToScreen(new Point(e.X + 16, e.Y + 16));
			m_ZoomedImage.Invalidate();
			f_pPicBox.FindForm().Focus();
		}
		#endregion

		#region Full screen
		/// <summary>
		/// F6 shows the selected tab's image full screen, with the full-screen menu on top.
		/// </summary>
		private void EventForKeyDown(object sender, KeyEventArgs e, bool f_bIsFullScreen)
		{
			PictureBox l_pPicBox = m_bProcessImage ? m_pPicProcessedImageView : m_pPicImageView;
			if (Keys.F6 != e.KeyCode || f_bIsFullScreen || null == l_pPicBox.Image)
				return;
			frmFullScrnForm = new Form();
			frmFullScrnForm.BackColor = Color.Black;
			frmFullScrnForm.FormBorderStyle = FormBorderStyle.None;
			frmFullScrnForm.WindowState = FormWindowState.Maximized;
			frmFullScrnForm.StartPosition = FormStartPosition.Manual;
			frmFullScrnForm.Bounds = Screen.PrimaryScreen.Bounds;
			frmFullScrnForm.KeyPreview = true;
			frmFullScrnForm.KeyDown += new KeyEventHandler(this.frmFullScrnForm_KeyDown);
			tempPanel = new Panel();
			tempPanel.AutoScroll = true;
			tempPanel.Dock = DockStyle.Fill;
			tempPicBox = new PictureBox();
			tempPicBox.SizeMode = PictureBoxSizeMode.AutoSize;
			tempPicBox.Image = new Bitmap(l_pPicBox.Image);
			tempPicBox.Click += new System.EventHandler(this.tempPanel_Click);
			tempPicBox.MouseDown += new MouseEventHandler(this.pnlProcessedTemp_MouseDown);
			tempPicBox.MouseUp += new MouseEventHandler(this.pnlProcessedImageView_MouseUp);
			tempPicBox.MouseLeave += new System.EventHandler(this.pnlProcessView_MouseLeave);
			tempPanel.Controls.Add(tempPicBox);
			frmFullScrnForm.Controls.Add(tempPanel);
			FullScreenOnSpotStatus(spotMagnifyStatus);
			m_pobjFullScreenFrm.m_objBtExitFullScreen.Click += new System.EventHandler(this.m_objBtExitFullScreen_Click);
			m_pobjFullScreenFrm.KeyDown += new KeyEventHandler(this.FullScreenMenuOption_KeyDown);
			frmFullScrnForm.Closed += new System.EventHandler(this.frmFullScrnForm_Closed);
			frmFullScrnForm.Show();
			m_pobjFullScreenFrm.Show(frmFullScrnForm);
			m_pobjFullScreenFrm.ClientSize = new Size(m_pobjFullScreenFrm.m_objBtExitFullScreen.Width, m_pobjFullScreenFrm.m_objBtExitFullScreen.Bottom);
			m_pobjFullScreenFrm.Location = new Point(Screen.PrimaryScreen.Bounds.Right - m_pobjFullScreenFrm.Width - 8, 8);
			frmFullScrnForm.Focus();
		}

		/// <summary>
		/// Gives the keyboard back to the view when full screen ends.
		/// </summary>
		private void frmFullScrnForm_Closed(object sender, System.EventArgs e)
		{
			MdiParent.Activate();
		}
		#endregion

		#region Open, save and settings files
		private void m_pMnuImgOpenBaseImg_Click(object sender, System.EventArgs e)
		{
			OpenImageFromDialog(true);
		}

		private void m_pMnuImgOpenProcessImg_Click(object sender, System.EventArgs e)
		{
			OpenImageFromDialog(false);
		}

		private void OpenImageFromDialog(bool f_bIsBaseline)
		{
			try
			{
				if (DialogResult.OK == m_pDlgOpenFile.ShowDialog())
					OpenImageFile(m_pDlgOpenFile.FileName, f_bIsBaseline);
			}
			catch (Exception pExp)
			{
				MessageBox.Show(pExp.Message);
			}
		}

		/// <summary>
		/// Shows a BMP or JPEG file, as 8-bit grayscale, in the baseline or processed tab.
		/// </summary>
		internal unsafe void OpenImageFile(string f_pStrFileName, bool f_bIsBaseline)
		{
			ShowDibDoc(CDibDoc.FromFile(f_pStrFileName), f_bIsBaseline);
			m_bIsTakenFromDevice = false;
			m_pLblImgPath.Text = f_pStrFileName;
			UpdateFileSize(f_bIsBaseline ? 0 : 1, (int) new FileInfo(f_pStrFileName).Length);
		}

		/// <summary>
		/// Writes the DIB to a temporary BMP file, which the view deletes when it closes, and shows
		/// it in the baseline or processed tab. Returns the file's name.
		/// </summary>
		private unsafe string ShowDibDoc(CDibDoc* f_pDibDoc, bool f_bIsBaseline)
		{
			string l_strFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".bmp");
			m_pTempFileCollection.AddFile(l_strFileName, false);
			IntPtr l_pFileName = Marshal.StringToHGlobalAnsi(l_strFileName);
			Module.Save_Dib_File(f_pDibDoc, (sbyte*) l_pFileName, (int) ImageFormat.BMP_FORMAT);
			Marshal.FreeHGlobal(l_pFileName);

			m_bIsBaseline = f_bIsBaseline;
			ChangeFoucsOfTabPage(f_bIsBaseline);
			if (f_bIsBaseline)
				ShowBaselineImage(f_pDibDoc, l_strFileName);
			else
				ShowProcessedImg(f_pDibDoc, l_strFileName);
			return l_strFileName;
		}

		private void m_pMnuImgSaveAs_Click(object sender, System.EventArgs e)
		{
			ImageFormat[] l_Formats = { ImageFormat.BMP_FORMAT, ImageFormat.JPG_FORMAT, ImageFormat.KIM_FORMAT };
			if (DialogResult.OK == m_pDlgSaveFile.ShowDialog())
				SaveImageInBMPAndJPEG(m_pDlgSaveFile.FileName, (int) l_Formats[m_pDlgSaveFile.FilterIndex - 1]);
		}

		/// <summary>
		/// Takes the settings of the controls into m_saveSettings; the crop edges stay.
		/// </summary>
		private void FillSaveSettings()
		{
			m_saveSettings.bUseCaptureLEDs = m_pChkLedDuringCapture.Checked ? 1 : 0;
			m_saveSettings.bHistogram = m_pChkHistogram.Checked ? 1 : 0;
			m_saveSettings.bFlipImage = m_pChkFlipImage.Checked ? 1 : 0;
			m_saveSettings.dGamma = m_ImgAttributes.dGamma;
			m_saveSettings.nUltraText = m_pTbrDocumentFilter.Value;
			m_saveSettings.nEdgeSharpen = m_pTbrEdgeSharp.Value;
			m_saveSettings.nExposure = GetExposureValFromSlider(false);
			m_saveSettings.nGain = GetGainValFromSlider();
			m_saveSettings.nQuality = m_pTbrImgQuality.Value;
		}

		/// <summary>
		/// Writes the settings to an INI file, asking for its name when none is given.
		/// </summary>
		internal void SaveLoadSettings(string f_pStrFileName = null)
		{
			SaveFileDialog l_pDlgSave = new SaveFileDialog();
			l_pDlgSave.Filter = INI_FILTER;
			if (null == f_pStrFileName && DialogResult.OK == l_pDlgSave.ShowDialog())
				f_pStrFileName = l_pDlgSave.FileName;
			if (null == f_pStrFileName)
				return;
			FillSaveSettings();
			using (StreamWriter l_Writer = new StreamWriter(f_pStrFileName))
			{
				l_Writer.WriteLine("[" + INI_SECTION + "]");
				foreach (FieldInfo l_Field in typeof(SAVE_LOAD_SETTINGS).GetFields())
					l_Writer.WriteLine(l_Field.Name + "=" + Convert.ToString(l_Field.GetValue(m_saveSettings), CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Reads the settings from an INI file, asking for its name when none is given, and sets
		/// the controls. A missing file, or one without the settings section, changes nothing.
		/// </summary>
		internal void ReadSettingsFromINI(string f_pStrFileName = null)
		{
			OpenFileDialog l_pDlgOpen = new OpenFileDialog();
			l_pDlgOpen.Filter = INI_FILTER;
			if (null == f_pStrFileName && DialogResult.OK == l_pDlgOpen.ShowDialog())
				f_pStrFileName = l_pDlgOpen.FileName;
			if (null == f_pStrFileName)
				return;
			object l_Settings = m_saveSettings;
			bool l_bInSection = false, l_bFound = false;
			foreach (string l_strLine in File.Exists(f_pStrFileName) ? File.ReadAllLines(f_pStrFileName) : new string[0])
			{
				string l_strEntry = l_strLine.Trim();
				int l_nEqual = l_strEntry.IndexOf('=');
				if (l_strEntry.StartsWith("["))
					l_bInSection = (l_strEntry == "[" + INI_SECTION + "]");
				else if (l_bInSection && 0 < l_nEqual && null != typeof(SAVE_LOAD_SETTINGS).GetField(l_strEntry.Substring(0, l_nEqual)))
				{
					FieldInfo l_Field = typeof(SAVE_LOAD_SETTINGS).GetField(l_strEntry.Substring(0, l_nEqual));
					l_Field.SetValue(l_Settings, Convert.ChangeType(l_strEntry.Substring(l_nEqual + 1), l_Field.FieldType, CultureInfo.InvariantCulture));
					l_bFound = true;
				}
			}
			if (false == l_bFound)
			{
				ShowStatusMessage(GetStringLiteral("IDS_NO_SETTINGS"));
				return;
			}
			m_saveSettings = (SAVE_LOAD_SETTINGS) l_Settings;
			m_pChkLedDuringCapture.Checked = (1 == m_saveSettings.bUseCaptureLEDs);
			m_pChkHistogram.Checked = (0 != m_saveSettings.bHistogram);
			m_pChkFlipImage.Checked = (0 != m_saveSettings.bFlipImage);
			m_pTbrGamma.Value = GetSliderPosAsPerGammaCorrection(m_saveSettings.dGamma);
			m_pTbrDocumentFilter.Value = GetSliderPosAsPerDocFilter(m_saveSettings.nUltraText);
			m_pTbrEdgeSharp.Value = GetSliderPosAsPerEdgeSharpen(m_saveSettings.nEdgeSharpen);
			m_pTbrExposure.Value = GetPositionForExposureSlider(m_saveSettings.nExposure);
			m_pTbrGain.Value = GetPosForGainSlider(m_saveSettings.nGain);
			m_pTbrImgQuality.Value = m_saveSettings.nQuality;
			ShowCropRectangle();
			m_bIsIniLoaded = true;
		}
		#endregion

		#region Settings controls
		/// <summary>
		/// Takes the processing amounts from their sliders; the gamma slider's position is ten
		/// times the gamma's logarithm.
		/// </summary>
		private void ReadProcessingSliders()
		{
			m_ImgAttributes.dGamma = Math.Pow(10, m_pTbrGamma.Value / 10.0);
			m_ImgAttributes.nDocFilter = m_pTbrDocumentFilter.Value;
			m_ImgAttributes.nEdgeSharpen = m_pTbrEdgeSharp.Value;
		}

		private void ProcessingSlider_ValueChanged(object sender, System.EventArgs e)
		{
			ReadProcessingSliders();
			UpdateImage(m_ImgAttributes);
		}

		private void CaptureSlider_ValueChanged(object sender, System.EventArgs e)
		{
			m_pLblExposureSec.Text = GetExposureValFromSlider(true).ToString();
			m_pLblGain.Text = GetGainValFromSlider().ToString();
		}

		/// <summary>
		/// Processes the baseline again with the current settings, as BMP or JPEG.
		/// </summary>
		public void InvokeUpdateImage()
		{
			UpdateImage(m_ImgAttributes);
		}

		private void m_pTbrImgQuality_ValueChanged(object sender, System.EventArgs e)
		{
			m_pLblQualityPer.Text = m_pTbrImgQuality.Value + " %";
			m_ImgAttributes.nQuality = m_pTbrImgQuality.Value;
			if (IsJPEGFileFormat())
				UpdateImage(m_ImgAttributes);
			InvokeDisplayCompressSize();
		}

		private void m_pBtnDecrease_Click(object sender, System.EventArgs e)
		{
			m_pTbrImgQuality.Value = Math.Max(m_pTbrImgQuality.Minimum, m_pTbrImgQuality.Value - 1);
		}

		private void m_pBtnIncreament_Click(object sender, System.EventArgs e)
		{
			m_pTbrImgQuality.Value = Math.Min(m_pTbrImgQuality.Maximum, m_pTbrImgQuality.Value + 1);
		}
		#endregion

		#region Test cycle
		/// <summary>
		/// Starts the test cycle over the checked processings, or lets a paused one go on.
		/// </summary>
		private void m_pBtnPlay_Click(object sender, System.EventArgs e)
		{
			CheckBox[] l_pChkTests = { m_pChkHistogramst, m_pChkGammCorrection, m_pChkDocFilter, m_pChkEdgeSharp };
			m_pBtnPlay.Enabled = false;
			m_pBtnPause.Enabled = true;
			m_pBtnStop.Enabled = true;
			if (m_pIsThreadSuspend)
			{
				m_pIsThreadSuspend = false;
				m_pThreadTestCycle.Resume();
				return;
			}
			m_nNumTestCycle = 0;
			for (int i = 0; i < l_pChkTests.Length; i++)
			{
				if (l_pChkTests[i].Checked)
					m_nCycleTest[m_nNumTestCycle++] = 1 << i;
			}
			EnableDisableProcessingControl(false);
			m_bTestCycle = true;
			m_pDelThreadCycleCode = new ThreadStart(this.TestCycleThread);
			m_pThreadTestCycle = new Thread(m_pDelThreadCycleCode);
			m_pThreadTestCycle.IsBackground = true;
			m_pThreadTestCycle.Start();
		}

		/// <summary>
		/// Applies to the baseline image the processings whose bits are in the index (1 histogram
		/// stretch, 2 gamma correction, 4 document filter, 8 edge sharpening) on the cycle's thread,
		/// then shows the result and names them in the test labels without waiting for the view.
		/// </summary>
		private void ApplyTestImageProcess(int f_nIndex)
		{
			Bitmap l_pBaseBitmap = m_pBaseBitmap;
			if (null == l_pBaseBitmap)
				return;
			CImageProcessing.ImageSettingAttribute l_Attributes = m_ImgAttributes;
			l_Attributes.bHistogram = false;
			l_Attributes.bFlipImage = false;
			l_Attributes.bHistogramStretch = (0 != (f_nIndex & 1));
			l_Attributes.bGammaCorrection = (0 != (f_nIndex & 2));
			l_Attributes.bDocumentFilter = (0 != (f_nIndex & 4));
			l_Attributes.bEdgeSharpen = (0 != (f_nIndex & 8));
			Bitmap l_pResult = new CImageProcessing().ApplyImageSettings(l_pBaseBitmap, l_Attributes, false);
			this.BeginInvoke(new MethodInvoker(delegate
			{
				if (false == m_bTestCycle)
					return;
				m_pPicImageView.Image = new Bitmap(l_pResult, m_pPicImageView.Image.Size);
				m_pLblHistogramTest.Text = l_Attributes.bHistogramStretch ? m_pChkHistogramst.Text : " ";
				m_pLblGammaTest.Text = l_Attributes.bGammaCorrection ? m_pChkGammCorrection.Text : " ";
				m_pLblDocTest.Text = l_Attributes.bDocumentFilter ? m_pChkDocFilter.Text : " ";
				m_pLblEdgeTest.Text = l_Attributes.bEdgeSharpen ? m_pChkEdgeSharp.Text : " ";
			}));
		}
		#endregion

		#region Menu commands
		/// <summary>
		/// The main window shows a copy of this menu, so the copy of the View menu takes the check
		/// marks and captions of these items whenever it opens.
		/// </summary>
		private void m_pMnuImgView_Popup(object sender, System.EventArgs e)
		{
			Menu l_pShownMenu = (Menu) sender;
			for (int i = 0; i < l_pShownMenu.MenuItems.Count && i < m_pMnuImgView.MenuItems.Count; i++)
			{
				l_pShownMenu.MenuItems[i].Checked = m_pMnuImgView.MenuItems[i].Checked;
				l_pShownMenu.MenuItems[i].Text = m_pMnuImgView.MenuItems[i].Text;
			}
		}

		private void m_pMnuImgToolbar_Click(object sender, System.EventArgs e)
		{
			m_pMnuImgToolbar.Checked = !m_pMnuImgToolbar.Checked;
			RaiseImagingFormEvent(sender, (int) (m_pMnuImgToolbar.Checked ? m_ImagingEvents.EV_SHOW_TOOLBAR : m_ImagingEvents.EV_HIDE_TOOLBAR));
		}

		private void m_pMnuImgPortSetting_Click(object sender, System.EventArgs e)
		{
			new RS232BarCodeDlg().ShowDialog();
		}

		private void m_mnuExit_Click(object sender, System.EventArgs e)
		{
			if (null != this.MdiParent)
				this.MdiParent.Close();
			else
				this.Close();
		}
		#endregion
	}
}
