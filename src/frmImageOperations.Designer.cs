namespace VisualXpress
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class frmImageOperations
	{
		internal System.Drawing.Printing.PrintDocument m_pPrintDocument;
		internal System.Windows.Forms.MenuItem m_pMnuImgSaveAs;
		internal System.Windows.Forms.MenuItem m_pMnuImgSaveSettings;
		internal System.Windows.Forms.MenuItem m_pMnuImgLoadSettings;
		internal System.Windows.Forms.MenuItem m_pMnuImgPrint;
		internal System.Windows.Forms.MenuItem m_pMnuImgPrintPreview;
		internal System.Windows.Forms.MenuItem m_pMnuImgPrintSetup;
		internal System.Windows.Forms.MenuItem m_pMnuImgPreferences;

		public frmImageOperations()
		{
			InitializeComponent();
			m_bBaselineImage = true;
			m_ImgAttributes.nQuality = m_pTbrImgQuality.Value;
			ReadProcessingSliders();
			CaptureSlider_ValueChanged(null, null);
			m_pStrUncompressSize = GetStringLiteral("IDS_UNCOMPRESSED");
			m_pStrCompressedMsg = GetStringLiteral("IDS_COMPRESSED");
			m_pStrBytesMsg = GetStringLiteral("IDS_BYTES");
			m_pStrRatio = GetStringLiteral("IDS_RATIO");
			m_bIsImagingExist = true;
		}

		/// <summary>
		/// Also deletes the temporary image files of the view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
				m_pTempFileCollection.Delete();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_ptbCtrlImageOps = new System.Windows.Forms.TabControl();
			this.m_pBaselineTab = new System.Windows.Forms.TabPage();
			this.m_pProcessedTab = new System.Windows.Forms.TabPage();
			this.m_pPnlImageView = new System.Windows.Forms.Panel();
			this.m_pPicImageView = new System.Windows.Forms.PictureBox();
			this.m_pPnlProcessedImageView = new System.Windows.Forms.Panel();
			this.m_pPicProcessedImageView = new System.Windows.Forms.PictureBox();
			this.m_pLblImgPath = new System.Windows.Forms.Label();
			this.m_pImageSettings = new System.Windows.Forms.Panel();
			this.m_pTbpImageSettings = new System.Windows.Forms.TabControl();
			this.m_pTbpSizeQuality = new System.Windows.Forms.TabPage();
			this.m_pTbpCapture = new System.Windows.Forms.TabPage();
			this.m_pTbpProcessing = new System.Windows.Forms.TabPage();
			this.m_pTbpEnable = new System.Windows.Forms.TabPage();
			this.m_pLblImgQuality = new System.Windows.Forms.Label();
			this.m_pTbrImgQuality = new System.Windows.Forms.TrackBar();
			this.m_pLblQualityPer = new System.Windows.Forms.Label();
			this.m_pBtnDecrease = new System.Windows.Forms.Button();
			this.m_pBtnIncreament = new System.Windows.Forms.Button();
			this.m_pLblUncompressed = new System.Windows.Forms.Label();
			this.m_pLblCompressed = new System.Windows.Forms.Label();
			this.m_pLblRatio = new System.Windows.Forms.Label();
			this.m_pLblExposure = new System.Windows.Forms.Label();
			this.m_pTbrExposure = new System.Windows.Forms.TrackBar();
			this.m_pLblExposureSec = new System.Windows.Forms.Label();
			this.m_pLblGainName = new System.Windows.Forms.Label();
			this.m_pTbrGain = new System.Windows.Forms.TrackBar();
			this.m_pLblGain = new System.Windows.Forms.Label();
			this.m_pChkLedDuringCapture = new System.Windows.Forms.CheckBox();
			this.m_pBtnCaptureImage = new System.Windows.Forms.Button();
			this.m_pBtnCaptureProcess = new System.Windows.Forms.Button();
			this.m_pBtnSnapShot = new System.Windows.Forms.Button();
			this.m_pLblCropRect = new System.Windows.Forms.Label();
			this.m_pLblCropRectDisplay = new System.Windows.Forms.Label();
			this.m_pChkHistogram = new System.Windows.Forms.CheckBox();
			this.m_pChkFlipImage = new System.Windows.Forms.CheckBox();
			this.m_pLblGammaCorrection = new System.Windows.Forms.Label();
			this.m_pTbrGamma = new System.Windows.Forms.TrackBar();
			this.m_pLblDocFilter = new System.Windows.Forms.Label();
			this.m_pTbrDocumentFilter = new System.Windows.Forms.TrackBar();
			this.m_pLblEdgeSharp = new System.Windows.Forms.Label();
			this.m_pTbrEdgeSharp = new System.Windows.Forms.TrackBar();
			this.m_pChkHistogramst = new System.Windows.Forms.CheckBox();
			this.m_pChkGammCorrection = new System.Windows.Forms.CheckBox();
			this.m_pChkDocFilter = new System.Windows.Forms.CheckBox();
			this.m_pChkEdgeSharp = new System.Windows.Forms.CheckBox();
			this.m_pLblCycle = new System.Windows.Forms.Label();
			this.m_pBtnPlay = new System.Windows.Forms.Button();
			this.m_pBtnPause = new System.Windows.Forms.Button();
			this.m_pBtnStop = new System.Windows.Forms.Button();
			this.m_pLblCycleSpeed = new System.Windows.Forms.Label();
			this.m_pTbrCycleSpeed = new System.Windows.Forms.TrackBar();
			this.m_pLblHistogramTest = new System.Windows.Forms.Label();
			this.m_pLblGammaTest = new System.Windows.Forms.Label();
			this.m_pLblDocTest = new System.Windows.Forms.Label();
			this.m_pLblEdgeTest = new System.Windows.Forms.Label();
			this.mnuImagingView = new System.Windows.Forms.MainMenu();
			this.m_pMnuImgFile = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgOpenImg = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgOpenBaseImg = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgOpenProcessImg = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgSaveAs = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgSaveSettings = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgLoadSettings = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgPrint = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgPrintPreview = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgPrintSetup = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgPreferences = new System.Windows.Forms.MenuItem();
			this.m_mnuExit = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgView = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgToolbar = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgPortSettingsWindow = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgSettings = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgZoomIn = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgZoomOut = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgDevice = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgConnect = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgDisconnect = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgCommunications = new System.Windows.Forms.MenuItem();
			this.m_pMnuImgPortSetting = new System.Windows.Forms.MenuItem();
			this.m_pDlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.m_pDlgSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.m_pDlgPageSetup = new System.Windows.Forms.PageSetupDialog();
			this.m_pPrintDocument = new System.Drawing.Printing.PrintDocument();
			this.m_pTempFileCollection = new System.CodeDom.Compiler.TempFileCollection();
			this.m_ZoomedImage = new frmZoom();
			this.SuspendLayout();
			// 
			// m_ptbCtrlImageOps
			// 
			this.m_ptbCtrlImageOps.Controls.Add(this.m_pBaselineTab);
			this.m_ptbCtrlImageOps.Controls.Add(this.m_pProcessedTab);
			this.m_ptbCtrlImageOps.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ptbCtrlImageOps.SelectedIndexChanged += new System.EventHandler(this.m_ptbCtrlImageOps_SelectedIndexChanged);
			this.m_ptbCtrlImageOps.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_ptbCtrlImageOps_KeyUp);
			this.m_ptbCtrlImageOps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ptbCtrlImageOps_KeyDown);
			this.m_ptbCtrlImageOps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ptbCtrlImageOps_KeyPress);
			this.m_ptbCtrlImageOps.Leave += new System.EventHandler(this.m_ptbCtrlImageOps_Leave);
			// 
			// m_pBaselineTab
			// 
			this.m_pBaselineTab.Controls.Add(this.m_pPnlImageView);
			this.m_pBaselineTab.Text = "Baseline Image";
			// 
			// m_pProcessedTab
			// 
			this.m_pProcessedTab.Controls.Add(this.m_pPnlProcessedImageView);
			this.m_pProcessedTab.Text = "Processed Image";
			// 
			// m_pPnlImageView
			// 
			this.m_pPnlImageView.AutoScroll = true;
			this.m_pPnlImageView.BackColor = System.Drawing.Color.DimGray;
			this.m_pPnlImageView.Controls.Add(this.m_pPicImageView);
			this.m_pPnlImageView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pPnlImageView.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pPnlImageView_Paint);
			this.m_pPnlImageView.Resize += new System.EventHandler(this.pnlImageView_Resize);
			this.m_pPnlImageView.MouseLeave += new System.EventHandler(this.pnlImageView_MouseLeave);
			// 
			// m_pPicImageView
			// 
			this.m_pPicImageView.Location = new System.Drawing.Point(10, 10);
			this.m_pPicImageView.Click += new System.EventHandler(this.pnlImagingView_Click);
			this.m_pPicImageView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlImageView_MouseDown);
			this.m_pPicImageView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pPicImageView_MouseMove);
			this.m_pPicImageView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlImageView_MouseUp);
			this.m_pPicImageView.MouseLeave += new System.EventHandler(this.m_pPicImageView_MouseLeave);
			// 
			// m_pPnlProcessedImageView
			// 
			this.m_pPnlProcessedImageView.AutoScroll = true;
			this.m_pPnlProcessedImageView.BackColor = System.Drawing.Color.DimGray;
			this.m_pPnlProcessedImageView.Controls.Add(this.m_pPicProcessedImageView);
			this.m_pPnlProcessedImageView.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// m_pPicProcessedImageView
			// 
			this.m_pPicProcessedImageView.Location = new System.Drawing.Point(10, 10);
			this.m_pPicProcessedImageView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_pPnlProcessedImageView_Click);
			this.m_pPicProcessedImageView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlImageView_MouseDown);
			this.m_pPicProcessedImageView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pPicProcessedImageView_MouseMove);
			this.m_pPicProcessedImageView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlProcessedImageView_MouseUp);
			this.m_pPicProcessedImageView.MouseLeave += new System.EventHandler(this.m_pPicProcessedImageView_MouseLeave);
			// 
			// m_pLblImgPath
			// 
			this.m_pLblImgPath.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_pLblImgPath.Height = 18;
			// 
			// m_pImageSettings
			// 
			this.m_pImageSettings.Controls.Add(this.m_pTbpImageSettings);
			this.m_pImageSettings.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_pImageSettings.Width = 260;
			// 
			// m_pTbpImageSettings
			// 
			this.m_pTbpImageSettings.Controls.Add(this.m_pTbpSizeQuality);
			this.m_pTbpImageSettings.Controls.Add(this.m_pTbpCapture);
			this.m_pTbpImageSettings.Controls.Add(this.m_pTbpProcessing);
			this.m_pTbpImageSettings.Controls.Add(this.m_pTbpEnable);
			this.m_pTbpImageSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pTbpImageSettings.Multiline = true;
			// 
			// m_pTbpSizeQuality
			// 
			this.m_pTbpSizeQuality.Controls.Add(this.m_pLblImgQuality);
			this.m_pTbpSizeQuality.Controls.Add(this.m_pTbrImgQuality);
			this.m_pTbpSizeQuality.Controls.Add(this.m_pLblQualityPer);
			this.m_pTbpSizeQuality.Controls.Add(this.m_pBtnDecrease);
			this.m_pTbpSizeQuality.Controls.Add(this.m_pBtnIncreament);
			this.m_pTbpSizeQuality.Controls.Add(this.m_pLblUncompressed);
			this.m_pTbpSizeQuality.Controls.Add(this.m_pLblCompressed);
			this.m_pTbpSizeQuality.Controls.Add(this.m_pLblRatio);
			this.m_pTbpSizeQuality.Text = "Size && Quality";
			// 
			// m_pLblImgQuality
			// 
			this.m_pLblImgQuality.Location = new System.Drawing.Point(8, 12);
			this.m_pLblImgQuality.Size = new System.Drawing.Size(160, 16);
			this.m_pLblImgQuality.Text = "JPEG Quality";
			// 
			// m_pTbrImgQuality
			// 
			this.m_pTbrImgQuality.Location = new System.Drawing.Point(32, 32);
			this.m_pTbrImgQuality.Maximum = 100;
			this.m_pTbrImgQuality.Minimum = 1;
			this.m_pTbrImgQuality.Size = new System.Drawing.Size(160, 45);
			this.m_pTbrImgQuality.TickFrequency = 10;
			this.m_pTbrImgQuality.Value = 75;
			this.m_pTbrImgQuality.ValueChanged += new System.EventHandler(this.m_pTbrImgQuality_ValueChanged);
			// 
			// m_pLblQualityPer
			// 
			this.m_pLblQualityPer.Location = new System.Drawing.Point(8, 80);
			this.m_pLblQualityPer.Size = new System.Drawing.Size(220, 16);
			this.m_pLblQualityPer.Text = "75 %";
			this.m_pLblQualityPer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_pBtnDecrease
			// 
			this.m_pBtnDecrease.Location = new System.Drawing.Point(4, 36);
			this.m_pBtnDecrease.Size = new System.Drawing.Size(24, 24);
			this.m_pBtnDecrease.Text = "<";
			this.m_pBtnDecrease.Click += new System.EventHandler(this.m_pBtnDecrease_Click);
			// 
			// m_pBtnIncreament
			// 
			this.m_pBtnIncreament.Location = new System.Drawing.Point(196, 36);
			this.m_pBtnIncreament.Size = new System.Drawing.Size(24, 24);
			this.m_pBtnIncreament.Text = ">";
			this.m_pBtnIncreament.Click += new System.EventHandler(this.m_pBtnIncreament_Click);
			// 
			// m_pLblUncompressed
			// 
			this.m_pLblUncompressed.Location = new System.Drawing.Point(8, 112);
			this.m_pLblUncompressed.Size = new System.Drawing.Size(220, 16);
			// 
			// m_pLblCompressed
			// 
			this.m_pLblCompressed.Location = new System.Drawing.Point(8, 132);
			this.m_pLblCompressed.Size = new System.Drawing.Size(220, 16);
			// 
			// m_pLblRatio
			// 
			this.m_pLblRatio.Location = new System.Drawing.Point(8, 152);
			this.m_pLblRatio.Size = new System.Drawing.Size(220, 16);
			// 
			// m_pTbpCapture
			// 
			this.m_pTbpCapture.Controls.Add(this.m_pLblExposure);
			this.m_pTbpCapture.Controls.Add(this.m_pTbrExposure);
			this.m_pTbpCapture.Controls.Add(this.m_pLblExposureSec);
			this.m_pTbpCapture.Controls.Add(this.m_pLblGainName);
			this.m_pTbpCapture.Controls.Add(this.m_pTbrGain);
			this.m_pTbpCapture.Controls.Add(this.m_pLblGain);
			this.m_pTbpCapture.Controls.Add(this.m_pChkLedDuringCapture);
			this.m_pTbpCapture.Controls.Add(this.m_pBtnCaptureImage);
			this.m_pTbpCapture.Controls.Add(this.m_pBtnCaptureProcess);
			this.m_pTbpCapture.Controls.Add(this.m_pBtnSnapShot);
			this.m_pTbpCapture.Controls.Add(this.m_pLblCropRect);
			this.m_pTbpCapture.Controls.Add(this.m_pLblCropRectDisplay);
			this.m_pTbpCapture.Text = "Capture";
			// 
			// m_pLblExposure
			// 
			this.m_pLblExposure.Location = new System.Drawing.Point(8, 12);
			this.m_pLblExposure.Size = new System.Drawing.Size(64, 16);
			this.m_pLblExposure.Text = "Exposure";
			// 
			// m_pTbrExposure
			// 
			this.m_pTbrExposure.Location = new System.Drawing.Point(72, 8);
			this.m_pTbrExposure.Minimum = 1;
			this.m_pTbrExposure.Size = new System.Drawing.Size(120, 45);
			this.m_pTbrExposure.Value = 5;
			this.m_pTbrExposure.ValueChanged += new System.EventHandler(this.CaptureSlider_ValueChanged);
			// 
			// m_pLblExposureSec
			// 
			this.m_pLblExposureSec.Location = new System.Drawing.Point(196, 12);
			this.m_pLblExposureSec.Size = new System.Drawing.Size(40, 16);
			// 
			// m_pLblGainName
			// 
			this.m_pLblGainName.Location = new System.Drawing.Point(8, 60);
			this.m_pLblGainName.Size = new System.Drawing.Size(64, 16);
			this.m_pLblGainName.Text = "Gain";
			// 
			// m_pTbrGain
			// 
			this.m_pTbrGain.Location = new System.Drawing.Point(72, 56);
			this.m_pTbrGain.Maximum = 4;
			this.m_pTbrGain.Minimum = 1;
			this.m_pTbrGain.Size = new System.Drawing.Size(120, 45);
			this.m_pTbrGain.Value = 1;
			this.m_pTbrGain.ValueChanged += new System.EventHandler(this.CaptureSlider_ValueChanged);
			// 
			// m_pLblGain
			// 
			this.m_pLblGain.Location = new System.Drawing.Point(196, 60);
			this.m_pLblGain.Size = new System.Drawing.Size(40, 16);
			// 
			// m_pChkLedDuringCapture
			// 
			this.m_pChkLedDuringCapture.Location = new System.Drawing.Point(8, 104);
			this.m_pChkLedDuringCapture.Size = new System.Drawing.Size(200, 20);
			this.m_pChkLedDuringCapture.Text = "LEDs On During Capture";
			// 
			// m_pBtnCaptureImage
			// 
			this.m_pBtnCaptureImage.Enabled = false;
			this.m_pBtnCaptureImage.Location = new System.Drawing.Point(8, 132);
			this.m_pBtnCaptureImage.Size = new System.Drawing.Size(112, 24);
			this.m_pBtnCaptureImage.Text = "Capture Baseline";
			this.m_pBtnCaptureImage.Click += new System.EventHandler(this.m_pBtnCaptureImage_Click);
			// 
			// m_pBtnCaptureProcess
			// 
			this.m_pBtnCaptureProcess.Enabled = false;
			this.m_pBtnCaptureProcess.Location = new System.Drawing.Point(124, 132);
			this.m_pBtnCaptureProcess.Size = new System.Drawing.Size(112, 24);
			this.m_pBtnCaptureProcess.Text = "Capture Processed";
			this.m_pBtnCaptureProcess.Click += new System.EventHandler(this.m_pBtnCaptureProcess_Click);
			// 
			// m_pBtnSnapShot
			// 
			this.m_pBtnSnapShot.Enabled = false;
			this.m_pBtnSnapShot.Location = new System.Drawing.Point(8, 160);
			this.m_pBtnSnapShot.Size = new System.Drawing.Size(112, 24);
			this.m_pBtnSnapShot.Text = "Snapshot";
			this.m_pBtnSnapShot.Click += new System.EventHandler(this.m_pBtnSnapShot_Click);
			// 
			// m_pLblCropRect
			// 
			this.m_pLblCropRect.Location = new System.Drawing.Point(8, 196);
			this.m_pLblCropRect.Size = new System.Drawing.Size(40, 16);
			this.m_pLblCropRect.Text = "Crop";
			// 
			// m_pLblCropRectDisplay
			// 
			this.m_pLblCropRectDisplay.Location = new System.Drawing.Point(48, 196);
			this.m_pLblCropRectDisplay.Size = new System.Drawing.Size(180, 16);
			// 
			// m_pTbpProcessing
			// 
			this.m_pTbpProcessing.Controls.Add(this.m_pChkHistogram);
			this.m_pTbpProcessing.Controls.Add(this.m_pChkFlipImage);
			this.m_pTbpProcessing.Controls.Add(this.m_pLblGammaCorrection);
			this.m_pTbpProcessing.Controls.Add(this.m_pTbrGamma);
			this.m_pTbpProcessing.Controls.Add(this.m_pLblDocFilter);
			this.m_pTbpProcessing.Controls.Add(this.m_pTbrDocumentFilter);
			this.m_pTbpProcessing.Controls.Add(this.m_pLblEdgeSharp);
			this.m_pTbpProcessing.Controls.Add(this.m_pTbrEdgeSharp);
			this.m_pTbpProcessing.Text = "Processing";
			// 
			// m_pChkHistogram
			// 
			this.m_pChkHistogram.Location = new System.Drawing.Point(8, 8);
			this.m_pChkHistogram.Size = new System.Drawing.Size(100, 20);
			this.m_pChkHistogram.Text = "Histogram";
			this.m_pChkHistogram.CheckedChanged += delegate { this.Histogram_CheckedChanged(); };
			// 
			// m_pChkFlipImage
			// 
			this.m_pChkFlipImage.Location = new System.Drawing.Point(120, 8);
			this.m_pChkFlipImage.Size = new System.Drawing.Size(100, 20);
			this.m_pChkFlipImage.Text = "Flip Image";
			this.m_pChkFlipImage.CheckedChanged += delegate { this.chkFlipImage_CheckedChanged(); };
			// 
			// m_pLblGammaCorrection
			// 
			this.m_pLblGammaCorrection.Location = new System.Drawing.Point(8, 40);
			this.m_pLblGammaCorrection.Size = new System.Drawing.Size(200, 16);
			this.m_pLblGammaCorrection.Text = "Gamma Correction";
			// 
			// m_pTbrGamma
			// 
			this.m_pTbrGamma.Location = new System.Drawing.Point(8, 56);
			this.m_pTbrGamma.Maximum = 5;
			this.m_pTbrGamma.Minimum = -5;
			this.m_pTbrGamma.Size = new System.Drawing.Size(220, 45);
			this.m_pTbrGamma.ValueChanged += new System.EventHandler(this.ProcessingSlider_ValueChanged);
			// 
			// m_pLblDocFilter
			// 
			this.m_pLblDocFilter.Location = new System.Drawing.Point(8, 104);
			this.m_pLblDocFilter.Size = new System.Drawing.Size(200, 16);
			this.m_pLblDocFilter.Text = "Document Filter";
			// 
			// m_pTbrDocumentFilter
			// 
			this.m_pTbrDocumentFilter.Location = new System.Drawing.Point(8, 120);
			this.m_pTbrDocumentFilter.Size = new System.Drawing.Size(220, 45);
			this.m_pTbrDocumentFilter.Value = 5;
			this.m_pTbrDocumentFilter.ValueChanged += new System.EventHandler(this.ProcessingSlider_ValueChanged);
			// 
			// m_pLblEdgeSharp
			// 
			this.m_pLblEdgeSharp.Location = new System.Drawing.Point(8, 168);
			this.m_pLblEdgeSharp.Size = new System.Drawing.Size(200, 16);
			this.m_pLblEdgeSharp.Text = "Edge Sharpening";
			// 
			// m_pTbrEdgeSharp
			// 
			this.m_pTbrEdgeSharp.Location = new System.Drawing.Point(8, 184);
			this.m_pTbrEdgeSharp.Size = new System.Drawing.Size(220, 45);
			this.m_pTbrEdgeSharp.Value = 5;
			this.m_pTbrEdgeSharp.ValueChanged += new System.EventHandler(this.ProcessingSlider_ValueChanged);
			// 
			// m_pTbpEnable
			// 
			this.m_pTbpEnable.Controls.Add(this.m_pChkHistogramst);
			this.m_pTbpEnable.Controls.Add(this.m_pChkGammCorrection);
			this.m_pTbpEnable.Controls.Add(this.m_pChkDocFilter);
			this.m_pTbpEnable.Controls.Add(this.m_pChkEdgeSharp);
			this.m_pTbpEnable.Controls.Add(this.m_pLblCycle);
			this.m_pTbpEnable.Controls.Add(this.m_pBtnPlay);
			this.m_pTbpEnable.Controls.Add(this.m_pBtnPause);
			this.m_pTbpEnable.Controls.Add(this.m_pBtnStop);
			this.m_pTbpEnable.Controls.Add(this.m_pLblCycleSpeed);
			this.m_pTbpEnable.Controls.Add(this.m_pTbrCycleSpeed);
			this.m_pTbpEnable.Controls.Add(this.m_pLblHistogramTest);
			this.m_pTbpEnable.Controls.Add(this.m_pLblGammaTest);
			this.m_pTbpEnable.Controls.Add(this.m_pLblDocTest);
			this.m_pTbpEnable.Controls.Add(this.m_pLblEdgeTest);
			this.m_pTbpEnable.Text = "Enable";
			// 
			// m_pChkHistogramst
			// 
			this.m_pChkHistogramst.Location = new System.Drawing.Point(8, 8);
			this.m_pChkHistogramst.Size = new System.Drawing.Size(200, 20);
			this.m_pChkHistogramst.Text = "Histogram Stretch";
			this.m_pChkHistogramst.CheckedChanged += delegate { this.Histogram_CheckedChanged(); };
			// 
			// m_pChkGammCorrection
			// 
			this.m_pChkGammCorrection.Location = new System.Drawing.Point(8, 30);
			this.m_pChkGammCorrection.Size = new System.Drawing.Size(200, 20);
			this.m_pChkGammCorrection.Text = "Gamma Correction";
			this.m_pChkGammCorrection.CheckedChanged += new System.EventHandler(this.m_pChkGammCorrection_CheckedChanged);
			// 
			// m_pChkDocFilter
			// 
			this.m_pChkDocFilter.Location = new System.Drawing.Point(8, 52);
			this.m_pChkDocFilter.Size = new System.Drawing.Size(200, 20);
			this.m_pChkDocFilter.Text = "Document Filter";
			this.m_pChkDocFilter.CheckedChanged += new System.EventHandler(this.m_pChkDocFilter_CheckedChanged);
			// 
			// m_pChkEdgeSharp
			// 
			this.m_pChkEdgeSharp.Location = new System.Drawing.Point(8, 74);
			this.m_pChkEdgeSharp.Size = new System.Drawing.Size(200, 20);
			this.m_pChkEdgeSharp.Text = "Edge Sharpening";
			this.m_pChkEdgeSharp.CheckedChanged += new System.EventHandler(this.m_pChkEdgeSharp_CheckedChanged);
			// 
			// m_pLblCycle
			// 
			this.m_pLblCycle.Location = new System.Drawing.Point(8, 104);
			this.m_pLblCycle.Size = new System.Drawing.Size(200, 16);
			this.m_pLblCycle.Text = "Processing Test Cycle";
			// 
			// m_pBtnPlay
			// 
			this.m_pBtnPlay.Enabled = false;
			this.m_pBtnPlay.Location = new System.Drawing.Point(8, 124);
			this.m_pBtnPlay.Size = new System.Drawing.Size(64, 24);
			this.m_pBtnPlay.Text = "Play";
			this.m_pBtnPlay.Click += new System.EventHandler(this.m_pBtnPlay_Click);
			// 
			// m_pBtnPause
			// 
			this.m_pBtnPause.Enabled = false;
			this.m_pBtnPause.Location = new System.Drawing.Point(80, 124);
			this.m_pBtnPause.Size = new System.Drawing.Size(64, 24);
			this.m_pBtnPause.Text = "Pause";
			this.m_pBtnPause.Click += delegate { this.m_pBtnPause_Click(); };
			// 
			// m_pBtnStop
			// 
			this.m_pBtnStop.Enabled = false;
			this.m_pBtnStop.Location = new System.Drawing.Point(152, 124);
			this.m_pBtnStop.Size = new System.Drawing.Size(64, 24);
			this.m_pBtnStop.Text = "Stop";
			this.m_pBtnStop.Click += delegate { this.m_pBtnStop_Click(); };
			// 
			// m_pLblCycleSpeed
			// 
			this.m_pLblCycleSpeed.Location = new System.Drawing.Point(8, 160);
			this.m_pLblCycleSpeed.Size = new System.Drawing.Size(200, 16);
			this.m_pLblCycleSpeed.Text = "Cycle Speed (0.25 s a step)";
			// 
			// m_pTbrCycleSpeed
			// 
			this.m_pTbrCycleSpeed.Location = new System.Drawing.Point(8, 176);
			this.m_pTbrCycleSpeed.Maximum = 8;
			this.m_pTbrCycleSpeed.Minimum = 1;
			this.m_pTbrCycleSpeed.Size = new System.Drawing.Size(220, 45);
			this.m_pTbrCycleSpeed.Value = 4;
			// 
			// m_pLblHistogramTest
			// 
			this.m_pLblHistogramTest.Location = new System.Drawing.Point(8, 228);
			this.m_pLblHistogramTest.Size = new System.Drawing.Size(200, 16);
			// 
			// m_pLblGammaTest
			// 
			this.m_pLblGammaTest.Location = new System.Drawing.Point(8, 248);
			this.m_pLblGammaTest.Size = new System.Drawing.Size(200, 16);
			// 
			// m_pLblDocTest
			// 
			this.m_pLblDocTest.Location = new System.Drawing.Point(8, 268);
			this.m_pLblDocTest.Size = new System.Drawing.Size(200, 16);
			// 
			// m_pLblEdgeTest
			// 
			this.m_pLblEdgeTest.Location = new System.Drawing.Point(8, 288);
			this.m_pLblEdgeTest.Size = new System.Drawing.Size(200, 16);
			// 
			// mnuImagingView
			// 
			this.mnuImagingView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.m_pMnuImgFile, this.m_pMnuImgView, this.m_pMnuImgDevice, this.m_pMnuImgCommunications});
			this.m_pMnuImgFile.Text = "&File";
			this.m_pMnuImgFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.m_pMnuImgOpenImg, this.m_pMnuImgSaveAs, this.m_pMnuImgSaveSettings, this.m_pMnuImgLoadSettings,
				this.m_pMnuImgPrint, this.m_pMnuImgPrintPreview, this.m_pMnuImgPrintSetup, this.m_pMnuImgPreferences, this.m_mnuExit});
			this.m_pMnuImgOpenImg.Text = "&Open Image";
			this.m_pMnuImgOpenImg.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.m_pMnuImgOpenBaseImg, this.m_pMnuImgOpenProcessImg});
			this.m_pMnuImgOpenBaseImg.Text = "&Baseline...";
			this.m_pMnuImgOpenBaseImg.Click += new System.EventHandler(this.m_pMnuImgOpenBaseImg_Click);
			this.m_pMnuImgOpenProcessImg.Text = "&Processed...";
			this.m_pMnuImgOpenProcessImg.Click += new System.EventHandler(this.m_pMnuImgOpenProcessImg_Click);
			this.m_pMnuImgSaveAs.Text = "Save Image &As...";
			this.m_pMnuImgSaveAs.Click += new System.EventHandler(this.m_pMnuImgSaveAs_Click);
			this.m_pMnuImgSaveSettings.Text = "Save &Settings...";
			this.m_pMnuImgSaveSettings.Click += new System.EventHandler(this.WriteSettingsToINI);
			this.m_pMnuImgLoadSettings.Text = "&Load Settings...";
			this.m_pMnuImgLoadSettings.Click += new System.EventHandler(this.LoadSettingsFromINIFile);
			this.m_pMnuImgPrint.Text = "&Print...";
			this.m_pMnuImgPrint.Click += new System.EventHandler(this.PrintImage);
			this.m_pMnuImgPrintPreview.Text = "Print Pre&view";
			this.m_pMnuImgPrintPreview.Click += new System.EventHandler(this.mnuImgPrintPreview_Click);
			this.m_pMnuImgPrintSetup.Text = "Print Set&up...";
			this.m_pMnuImgPrintSetup.Click += new System.EventHandler(this.mnuImgPrintSetup_Click);
			this.m_pMnuImgPreferences.Text = "P&references...";
			this.m_pMnuImgPreferences.Click += new System.EventHandler(this.MnuImgPreferences_Click);
			this.m_mnuExit.Text = "E&xit";
			this.m_mnuExit.Click += new System.EventHandler(this.m_mnuExit_Click);
			this.m_pMnuImgView.Text = "&View";
			this.m_pMnuImgView.Popup += new System.EventHandler(this.m_pMnuImgView_Popup);
			this.m_pMnuImgView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.m_pMnuImgToolbar, this.m_pMnuImgPortSettingsWindow, this.m_pMnuImgSettings, this.m_pMnuImgZoomIn, this.m_pMnuImgZoomOut});
			this.m_pMnuImgToolbar.Checked = true;
			this.m_pMnuImgToolbar.Text = "&Toolbar";
			this.m_pMnuImgToolbar.Click += new System.EventHandler(this.m_pMnuImgToolbar_Click);
			this.m_pMnuImgPortSettingsWindow.Checked = true;
			this.m_pMnuImgPortSettingsWindow.Text = "&Port Settings Window";
			this.m_pMnuImgPortSettingsWindow.Click += new System.EventHandler(this.MnuImgPortSettingsWindow_Click);
			this.m_pMnuImgSettings.Checked = true;
			this.m_pMnuImgSettings.Text = "&Image Settings";
			this.m_pMnuImgSettings.Click += new System.EventHandler(this.mnuImgSettings_Click);
			this.m_pMnuImgZoomIn.Text = "Zoom &In";
			this.m_pMnuImgZoomIn.Click += new System.EventHandler(this.ImageZoomIn);
			this.m_pMnuImgZoomOut.Text = "Zoom &Out";
			this.m_pMnuImgZoomOut.Click += new System.EventHandler(this.ImageZoomOut);
			this.m_pMnuImgDevice.Text = "&Device";
			this.m_pMnuImgDevice.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.m_pMnuImgConnect, this.m_pMnuImgDisconnect});
			this.m_pMnuImgConnect.Text = "&Connect";
			this.m_pMnuImgConnect.Click += new System.EventHandler(this.m_pMnuImgConnect_Click);
			this.m_pMnuImgDisconnect.Text = "&Disconnect";
			this.m_pMnuImgDisconnect.Click += new System.EventHandler(this.m_pMnuImgDisconnect_Click);
			this.m_pMnuImgCommunications.Text = "&Communications";
			this.m_pMnuImgCommunications.MenuItems.Add(this.m_pMnuImgPortSetting);
			this.m_pMnuImgPortSetting.Text = "RS232 Configuration &Barcode...";
			this.m_pMnuImgPortSetting.Click += new System.EventHandler(this.m_pMnuImgPortSetting_Click);
			// 
			// m_pDlgOpenFile
			// 
			this.m_pDlgOpenFile.Filter = "Image Files (*.bmp;*.jpg)|*.bmp;*.jpg;*.jpeg";
			// 
			// m_pDlgSaveFile
			// 
			this.m_pDlgSaveFile.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|Native (*.kim)|*.kim";
			// 
			// m_pDlgPageSetup
			// 
			this.m_pDlgPageSetup.Document = this.m_pPrintDocument;
			this.m_pPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
			// 
			// m_ZoomedImage
			// 
			this.m_ZoomedImage.TopMost = true;
			// 
			// frmImageOperations
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(800, 560);
			this.Controls.Add(this.m_ptbCtrlImageOps);
			this.Controls.Add(this.m_pImageSettings);
			this.Controls.Add(this.m_pLblImgPath);
			this.KeyPreview = true;
			this.Name = "frmImageOperations";
			this.Text = "Imaging";
			this.Load += new System.EventHandler(this.frmImageOperations_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImageOperations_KeyDown);
			this.SizeChanged += new System.EventHandler(this.frmImagingView_SizeChanged);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
