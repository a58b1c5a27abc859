/*
 * Runs the MDI child window that shows a baseline image and a processed image on two tabs. It
 * loads their files, re-applies the current image-processing settings, zooms, and reports pointer
 * coordinates and pixel colours in the parent window's status panels. It also saves images to BMP,
 * JPEG or the native format, and runs a background cycle that steps through combinations of
 * processing options. ShowBaselineImage loads the source bitmaps, and UpdateImage clones the
 * untouched source, processes the clone through CImageProcessing and scales it into the visible
 * picture box. Most shared state lives in instance fields: the bitmaps, m_ImgAttributes and the
 * zoom percentages. Much of the code reaches the parent through MdiParent and needs it to be a
 * frmApplicationWindow.
 */
namespace VisualXpress 
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.IO;
    using System.Drawing.Printing;
    using System.Threading;
    using System.Runtime.InteropServices;

	/// <summary>
	///   Imaging view for baseline and processed images.
	/// </summary>
	public partial class frmImageOperations : System.Windows.Forms.Form 
	{
        #region Local variable(s) to hold property value(s)

        /// <summary>
        /// Backing field for SpotMagnifyStatus. Mouse-up and mouse-leave handlers use it to decide
        /// whether to hide the zoom window, and the processed-panel click zooms only while it is
        /// false.
        /// </summary>
        private bool spotMagnifyStatus = false;
        private static int m_iMagnification = 5;
        /// <summary>
        /// Static, so every instance of this form shares it. m_ptbCtrlImageOps_KeyUp counts Tab
        /// presses with it: 1 focuses the tab control, and 2 focuses the tree view and resets the
        /// count to 0.
        /// </summary>
        private static int m_iTempCouter = 0;
        private static bool m_bIsGraterThanEndLimit = false;
        private System.Windows.Forms.ComboBox m_pComboForFileFormat;
        #endregion

        #region Local variable(s) declaration
        private System.Windows.Forms.TabControl m_ptbImageOps;
        private System.Windows.Forms.TabPage m_ptbImgProcessed;
        private System.Windows.Forms.TabPage m_ptbImgBaseline;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.ComponentModel.Container components;
        public int intCheck;

        private System.Windows.Forms.ComboBox hComboHandle;
        private System.Windows.Forms.Panel m_pnlPortSettings;
        private System.Windows.Forms.ToolBar m_TBScn;
        private System.Windows.Forms.Panel m_pnlLeftDockBar;
        private System.Windows.Forms.Panel m_pImageSettingsWin;
        private System.Windows.Forms.TreeView m_trvLeftDisplay;
        private System.Windows.Forms.CheckBox m_pchkImgAutoFitImg;

		/// <summary>
		/// Full-screen form. UpdateImage checks whether it is visible to decide whether processed
		/// output goes to tempPicBox instead of the baseline picture box.
		/// </summary>
		internal System.Windows.Forms.Form frmFullScrnForm;
		/// <summary>
		/// Zoom window. It is shown on mouse-down in the temporary panel while spot magnify is on,
		/// and hidden on mouse-up or mouse-leave.
		/// </summary>
		frmZoom m_ZoomedImage;
		/// <summary>
		/// Created on demand by FullScreenOnSpotStatus. ExitFullScreenMode and the Alt+F4 path
		/// dispose it and set it to null, so readers must check it for null first.
		/// </summary>
		FullScreenMenuOption m_pobjFullScreenFrm;
		bool m_bMagnifyState;

		public bool m_bPortWindowVisible;
		public bool m_bImageSettingWindowVisible;

		public int m_nLeftPanWidth;
		public int m_nMenuBarWidth;
		public int m_nPortWindowWidth;
		public int m_nImageSettingTabWith;

        string m_strBaseFile = "";

		/// <summary>
		/// ShowProcessedImg clears this before loading. While it is false, the processed picture
		/// box is sized to the image's own width and height.
		/// </summary>
		bool m_bIsProcessImShrinked = false;

		/// <summary>
		/// Zoom percentages turn pointer positions into image coordinates as position * 100 /
		/// percentage. For example, at 200 percent a pointer at x = 300 reports x = 150.
		/// </summary>
		double m_dBaseZoomPercentage = 100;
		double m_dLastZoomPercentage = 100;
		double m_dProcessedZoomPercentage = 100;
		/// <summary>
		/// Current sizes of the baseline and processed picture boxes. The resize and load methods
		/// update them whenever they set a picture box size.
		/// </summary>
		int m_nBaseImageViewWidth = 0;
		int m_nBaseImageViewheight = 0;
		int m_nProcessImageViewWidth = 0;
		int m_nProcessImageViewHeight = 0;

		bool m_bImageCaptured;
		bool m_bProcessImageCaptured;
		bool m_bAutoFit;
		/// <summary>
		/// Width of the most recently loaded baseline bitmap. It is set both from the bitmap loaded
		/// from file and from the picture box image.
		/// </summary>
		int m_nCapturedBaseLineImageWidth;

		int m_nInitialImageSize;
		int m_nInitialImageHeight;
		bool m_bIsLargeSensorSize;

		int m_nBaseLineImgSize;
		int m_nProcessImgSize;

		ImageFormat m_ImageFormat;
		/// <summary>
		/// SaveImageInBMPAndJPEG matches its integer format argument against these values to choose
		/// the BMP, JPEG or native encoder. Any other value writes no file.
		/// </summary>
		public enum ImageFormat
		{
			JPG_FORMAT = 6,
			BMP_FORMAT = 8,
			KIM_FORMAT = 0
		}

		public bool m_bIsTakenFromDevice;
		/// <summary>
		/// Volatile because the test-cycle worker thread reads it at the end of each loop pass
		/// while the UI thread clears it in m_pBtnStop_Click.
		/// </summary>
		public volatile bool m_bTestCycle;
		public bool m_bIsIniLoaded;
		public System.Threading.ThreadStart m_pDelThreadCycleCode;
		public System.Threading.Thread m_pThreadTestCycle;
		/// <summary>
		/// TestCycleThread ORs only the first m_nNumTestCycle entries into its bit mask, so
		/// m_nNumTestCycle must not exceed 5.
		/// </summary>
		public int[] m_nCycleTest = new int[5];
		public int m_nNumTestCycle;
		public bool m_bIsBlankImageOpen = false;
		public bool m_bIsPreviewModeOn = false;
		public bool m_bIsMainFormClosing = false;

		public bool m_bIsImageProcessingOn = false;
		public string m_pstrFileExt;

		public bool m_bIsGammaSliderMoved;
		public bool m_bIsDocumentSliderMoved;

		//For StatusBar In ImagingView
		string m_pStrCompressedMsg;
		string m_pStrBytesMsg;
		string m_pStrRatio;
		string m_pStrUncompressSize;

		public string m_strBaselineImgPath;
		public string m_strProcessedImgPath;

		/// <summary>
		/// Upper bounds for the coordinates shown in the status panel. They are also passed to
		/// SetCropRectangle after each load or resize.
		/// </summary>
		int m_nMaxImgWidth = 0;
		int m_nMaxImgHeight = 0;

		public static string m_pStrFileName;
		public static bool m_bIsImagingExist = false;

		public REGISTRY_SETTINGS m_regSettings;
		/// <summary>
		/// Six capture-profile slots.
		/// </summary>
		public CAPTURE_SETTINGS[] m_ArrCaptureProfile = new CAPTURE_SETTINGS[6];
		
		MouseState m_MouseState;
		MouseCursor m_MouseCursor;
		MovingLine m_MovingLine;
		/// <summary>
		/// Crop edge the pointer is over, if any. Mouse-down copies it into m_MovingLine, and
		/// pnlImagingView_Click zooms only while it is None.
		/// </summary>
		MovingLine m_canMove;   // indicator for available moving line
		MovingLine m_canMove2;  // indicator for available moving line
		MouseButton m_MouseButton;

		public bool m_bIsImageSaved;

		/// <summary>
		/// When true, UpdateImage writes processed output to the baseline picture box, or to
		/// tempPicBox in full screen. ZoomInZoomOutTempPnl reprocesses only while it is set.
		/// </summary>
		private bool m_bBaselineImage;
		/// <summary>
		/// Chooses whether the processed tab's title includes the saved file path.
		/// </summary>
		bool m_bProcessImage;

		int m_nLeftLineX;
		int m_nTopLineY;
		int m_nBottomLineY;
		int m_nRightLineX;

		int m_nCurrentLeft;
		int m_nCurrentRight;
		int m_nCurrentTop;
		int m_nCurrentBottom;

		/// <summary>
		/// These fields first hold a " : path" title suffix and then the bare path. The bare path
		/// is what gets copied into m_regSettings.
		/// </summary>
		public string l_pstrBaseLineImgPath;
		public string l_pstrProcessedImgPath;
		/// <summary>
		/// Saved settings that SetStructureForWriteSettings copies into the native acquisition and
		/// transfer structures.
		/// </summary>
		SAVE_LOAD_SETTINGS m_saveSettings;
		SAVE_LOAD_SETTINGS m_saveSettingsForDevice;

		/// <summary>
		/// Processing flags passed to UpdateImage. Each checkbox handler below updates one flag and
		/// then reprocesses.
		/// </summary>
		CImageProcessing.ImageSettingAttribute m_ImgAttributes;

		bool m_bIsBaseline;
		bool m_bAutocropEnabled;

		/// <summary>
		/// When true, ShowBaselineImage hands the file to ShowProcessedImage instead of loading it
		/// as a baseline. ShowProcessedImage clears the flag and resets the button text.
		/// </summary>
		bool m_bIsSnapShot = false;

		Control.ControlCollection m_CtrlCollection;
		StatusBar m_StatusBar;
		StatusBar.StatusBarPanelCollection m_Panel;
		StatusBarPanel m_Panel2;
		Control m_pobjControl;

		Rectangle m_objMdiClientArea;

		string m_pStrOpenFileName;
		bool m_bIsWindowShown = false;
		private bool m_bIsFlip;
		private bool m_pIsThreadSuspend = false;

		/// <summary>
		/// Bitmap roles: m_pBaseBitmap is the unprocessed source that UpdateImage clones on every
		/// call, and m_pTempBitmap holds the latest processed result. m_pBitmapBaseLine receives a
		/// 640x480 copy, and m_pBitmapZoom the last scaled output.
		/// </summary>
		System.Drawing.Bitmap m_pBitmap;
		Bitmap m_pTempBitmap;
		Bitmap m_pBaseBitmap;
		/// <summary>
		/// Start as 1x1 bitmaps, so size reads before the first load do not hit null.
		/// </summary>
		Bitmap m_pBitmapProcessed = new Bitmap(1, 1);
		Bitmap m_pBitmapBaseLine = new Bitmap(1, 1);
		Bitmap m_pZoomedTempBitmap;
		Bitmap m_pBitmapOriginal;
		Bitmap m_pProcessedBitmapOriginal;
		Bitmap m_pBitmapZoom;
		Bitmap m_pProcessBitmapZoom;

		// Menus
		internal System.Windows.Forms.MainMenu mnuImagingView;
		internal System.Windows.Forms.MenuItem m_pMnuImgFile;
		internal System.Windows.Forms.MenuItem m_pMnuImgOpenImg;
		internal System.Windows.Forms.MenuItem m_pMnuImgOpenBaseImg;
		internal System.Windows.Forms.MenuItem m_pMnuImgOpenProcessImg;
		internal System.Windows.Forms.OpenFileDialog m_pDlgOpenFile;
		internal System.Windows.Forms.SaveFileDialog m_pDlgSaveFile;
		// Tab pages
		internal System.Windows.Forms.TabPage m_pTbpSizeQuality;
		internal System.Windows.Forms.TabPage m_pTbpCapture;
		internal System.Windows.Forms.TabPage m_pTbpProcessing;
		internal System.Windows.Forms.GroupBox m_pGrpSizeQuality;
		internal System.Windows.Forms.Button m_pBtnDecrease;
		internal System.Windows.Forms.Button m_pBtnIncreament;
		internal System.Windows.Forms.Label m_pLblUncompressed;
		internal System.Windows.Forms.Label m_pLblCompressed;
		internal System.Windows.Forms.Label m_pLblImgQuality;
		internal System.Windows.Forms.Label m_pLblRatio;
		internal System.Windows.Forms.TrackBar m_pTbrImgQuality;
		internal System.Windows.Forms.GroupBox m_pGrpCaptureSettings;
		internal System.Windows.Forms.TrackBar m_pTbrExposure;
		internal System.Windows.Forms.TrackBar m_pTbrGain;
		internal System.Windows.Forms.CheckBox m_pChkLedDuringCapture;
		internal System.Windows.Forms.Label m_pLblImageProfile;
		internal System.Windows.Forms.ComboBox m_pCmbImageProfile;
		internal System.Windows.Forms.Label m_pLblExposureSec;
		internal System.Windows.Forms.Label m_pLblGain;
		internal System.Windows.Forms.Label m_pLblExposure;
		internal System.Windows.Forms.GroupBox m_pGrpImageProcessing;
		internal System.Windows.Forms.CheckBox m_pChkHistogram;
		internal System.Windows.Forms.CheckBox m_pChkFlipImage;
		internal System.Windows.Forms.Label m_pLblGammaCorrection;
		internal System.Windows.Forms.Label m_pLblDocFilter;
		internal System.Windows.Forms.Label m_pLblEdgeSharp;
		internal System.Windows.Forms.Label m_pLblGammPer;
		internal System.Windows.Forms.Label m_pLblDocFilterPer;
		internal System.Windows.Forms.Label m_pLblEdgeSharpPer;
		internal System.Windows.Forms.CheckBox m_pChkEdgeSharpeningEnabler;
		internal System.Windows.Forms.CheckBox m_pChkDocFilterEnabler;
		internal System.Windows.Forms.CheckBox m_pChkGammaCorrEnabler;
		internal System.Windows.Forms.TextBox m_pTxtEdgeSharpPer;
		internal System.Windows.Forms.TextBox m_pTxtDocFilterPer;
		internal System.Windows.Forms.TextBox m_pTxtGammaCorrPer;
		internal System.Windows.Forms.TrackBar m_pTbrGamma;
		internal System.Windows.Forms.TrackBar m_pTbrDocumentFilter;
		internal System.Windows.Forms.TrackBar m_pTbrEdgeSharp;
		internal System.Windows.Forms.Button m_pBtnCaptureImage;
		internal System.Windows.Forms.CheckBox m_pchkImgAutocrop;
		internal System.Windows.Forms.Button m_pBtnCaptureProcess;
		internal System.Windows.Forms.Button m_pBtnSnapShot;
		internal System.Windows.Forms.Button m_pBtnPreviewMode;
		internal System.Windows.Forms.Button m_pBtnRestoreDefault;
		internal System.Windows.Forms.Label m_pLblCropRect;
		internal System.Windows.Forms.Label m_pLblCropRectDisplay;
		internal System.Windows.Forms.Label m_pLblImageFromFile;
		internal System.Windows.Forms.Label m_pLblImgPath;
		internal System.Windows.Forms.MenuItem m_pMnuImgView;
		internal System.Windows.Forms.MenuItem m_pMnuImgToolbar;
		internal System.Windows.Forms.MenuItem m_pMnuImgPortSettingsWindow;
		internal System.Windows.Forms.MenuItem m_pMnuImgSettings;
		internal System.Windows.Forms.MenuItem m_pMnuImgDevice;
		internal System.Windows.Forms.MenuItem m_pMnuImgConnect;

		Bitmap m_tempbitmap;
		Image m_Img;
		Color m_Color;

		internal System.Windows.Forms.Panel m_pPnlImageView;
		internal System.Windows.Forms.PictureBox m_pPicImageView;
		public System.Windows.Forms.TabPage m_pBaselineTab;
		public System.Windows.Forms.TabPage m_pProcessedTab;
		internal System.Windows.Forms.Panel m_pPnlProcessedImageView;
        internal System.Windows.Forms.PictureBox m_pPicProcessedImageView;
		public System.Windows.Forms.TabControl m_ptbCtrlImageOps;
		/// <summary>
		/// Picture box and panel used for the full-screen view. UpdateImage scales output to
		/// tempPicBox's current image size while the full-screen form is visible.
		/// </summary>
		PictureBox tempPicBox;
		Panel tempPanel;


		// Menu items
		internal System.Windows.Forms.MenuItem m_pMnuImgDisconnect;
		internal System.Windows.Forms.MenuItem m_pMnuImgZoomIn;
		internal System.Windows.Forms.MenuItem m_pMnuImgZoomOut;

		internal System.Windows.Forms.MenuItem m_pMnuImgCommunications;
		internal System.Windows.Forms.MenuItem m_pMnuImgHelp;
		internal System.Windows.Forms.MenuItem m_pMnuImgAbout;
		internal System.Windows.Forms.MenuItem m_pMnuImgHelpTopics;
		internal System.Windows.Forms.MenuItem m_pMnuImgPortSetting;

		// Label to display quality in percentage
		internal System.Windows.Forms.Label m_pLblQualityPer;
		internal System.Windows.Forms.TabControl m_pTbpImageSettings;
		internal System.Windows.Forms.PageSetupDialog m_pDlgPageSetup;
		internal System.Windows.Forms.GroupBox m_pGrpImageType;
		internal System.Windows.Forms.RadioButton m_pOptGrayScale;
		internal System.Windows.Forms.RadioButton m_pOptBlackWhite;
		internal System.Windows.Forms.TabPage m_pTbpEnable;
		internal System.Windows.Forms.GroupBox m_pGrpProcessEnableTest;
		internal System.Windows.Forms.Button m_pBtnStop;
		internal System.Windows.Forms.Button m_pBtnPause;
		internal System.Windows.Forms.Button m_pBtnPlay;
		internal System.Windows.Forms.TrackBar m_pTbrCycleSpeed;
		internal System.Windows.Forms.Label m_pLblCycleSpeed;
		internal System.Windows.Forms.CheckBox m_pChkEdgeSharp;
		internal System.Windows.Forms.CheckBox m_pChkDocFilter;
		internal System.Windows.Forms.CheckBox m_pChkGammCorrection;
		internal System.Windows.Forms.CheckBox m_pChkHistogramst;
		internal System.Windows.Forms.Label m_pLblCycle;
		internal System.Windows.Forms.MenuItem menuItem1;
		internal System.Windows.Forms.MenuItem menuItem2;
		internal System.Windows.Forms.MenuItem menuItem3;
		internal System.Windows.Forms.MenuItem m_mnuExit;
		internal System.Windows.Forms.MenuItem menuItem4;
		internal System.Windows.Forms.MenuItem menuItem5;
		internal System.Windows.Forms.MenuItem menuItem6;
		internal System.Windows.Forms.MenuItem menuItem7;
		internal System.Windows.Forms.Label m_pLblHistogramTest;
		internal System.Windows.Forms.Label m_pLblGammaTest;
		internal System.Windows.Forms.Label m_pLblDocTest;
		internal System.Windows.Forms.Label m_pLblEdgeTest;
		internal System.Windows.Forms.MenuItem m_pMnuImgFunctionExp;
		internal System.CodeDom.Compiler.TempFileCollection m_pTempFileCollection;
		internal System.Windows.Forms.Label m_pLblGainName;
		internal System.Windows.Forms.Panel m_pImageSettings;

		public bool m_bIs8bitGrayScale;

		/// <summary>
		/// Native document pointer that SaveImageToFile and SaveImageToDisk pass to
		/// Module.Save_Dib_File. Each ShowBaselineImage or ShowProcessedImg call with a non-null
		/// document replaces it.
		/// </summary>
		unsafe CDibDoc* m_pDibDoc;
		private System.Windows.Forms.HelpProvider m_pHelpProvider;

        #endregion

        public FullScreenMenuOption pobjFullScn
        {
            get { 
                return m_pobjFullScreenFrm;
            }
            set {
                m_pobjFullScreenFrm = value;
            }
        }

        /// <summary>
        /// Raised with an m_ImagingEvents value cast to int, for example when the port-settings
        /// window is shown or hidden.
        /// </summary>
        public event ImagingFormEventHandler m_pEventHandler;

        protected void RaiseImagingFormEvent(object sender, int eventIndex)
        {
            // Copying the delegate to a local makes the null check and the call use the same
            // handler list, even if a handler unsubscribes between them.
            ImagingFormEventHandler l_Handler = m_pEventHandler;
            if (l_Handler != null)
            {
                l_Handler(sender, eventIndex);
            }
        }

        private void UpdateSpotMagniftCurrState() 
		{
			// Requires m_pobjFullScreenFrm to be non-null; pnlProcessedTemp_MouseDown checks this
			// before calling.
			m_bMagnifyState = m_pobjFullScreenFrm.CurrentSpotMagnifyState;
            if (m_bMagnifyState)
			{
				spotMagnifyStatus = true;
			}
            else
			{
				spotMagnifyStatus = false;
			}
		}

		public void FullScreenOnSpotStatus(bool f_bStatus)
		{
            // Creates the full-screen option object if there is none, then sets both its state and
            // its button's Checked. That way a later UpdateSpotMagniftCurrState reads the value
            // given here.
            if (null != m_pobjFullScreenFrm)
			{
				m_pobjFullScreenFrm.CurrentSpotMagnifyState = f_bStatus;
				m_pobjFullScreenFrm.m_objbtSpoyMagnify.Checked = f_bStatus;
			}
			else
			{
				m_pobjFullScreenFrm = new FullScreenMenuOption();
				m_pobjFullScreenFrm.CurrentSpotMagnifyState = f_bStatus;
				m_pobjFullScreenFrm.m_objbtSpoyMagnify.Checked = f_bStatus;
			}


		}

		
		/// <summary>
		/// Fits each picture box 20 pixels inside its panel, so an 800x600 panel gives a 780x580
		/// box. With auto-fit on, the baseline is then shrunk to fit. Otherwise the box takes the
		/// bitmap's own size and the zoom percentage is reported. The crop rectangle is reset after
		/// the baseline step.
		/// </summary>
		public void AdjustSizeOfOpenImage() 
		{
           
			int iHtC, iWidC;

			if (m_pPnlImageView != null && m_pPicImageView != null)
			{
				iWidC = m_pPnlImageView.Width - 20;
				iHtC = m_pPnlImageView.Height - 20;
				m_pPicImageView.Size = new System.Drawing.Size(iWidC, iHtC);
				m_nBaseImageViewWidth = m_pPicImageView.Width;
				m_nBaseImageViewheight = m_pPicImageView.Height;
				if (m_bAutoFit)
				{
					ShrinkImage();
				}
				else
				{
					m_pPicImageView.SizeMode = PictureBoxSizeMode.Normal;
					m_pBitmapBaseLine = m_pPicImageView.Image as Bitmap;
					m_nCapturedBaseLineImageWidth = m_pPicImageView.Image.Width;
					if (m_pBitmapBaseLine != null)
					{
						m_pPicImageView.Width = m_pBitmapBaseLine.Width;
						m_pPicImageView.Height = m_pBitmapBaseLine.Height;

						m_nBaseImageViewWidth = m_pBitmapBaseLine.Width;
						m_nBaseImageViewheight = m_pBitmapBaseLine.Height;
					}
					WriteZoomPercentToSatusBar();
				}

				SetCropRectangle(m_nMaxImgWidth, m_nMaxImgHeight);
			}

			if (m_pPnlProcessedImageView != null && m_pPicProcessedImageView != null)
			{
				// These two values are overwritten a few lines below with the picture box size, so
				// only the final assignments count.
				m_nProcessImageViewWidth = m_pPnlProcessedImageView.Width;
				m_nProcessImageViewHeight = m_pPnlProcessedImageView.Height;

				iWidC = m_pPnlProcessedImageView.Width - 20;
				iHtC = m_pPnlProcessedImageView.Height - 20;

				m_pPicProcessedImageView.Size = new System.Drawing.Size(iWidC, iHtC);

				m_nProcessImageViewWidth = m_pPicProcessedImageView.Width;
				m_nProcessImageViewHeight = m_pPicProcessedImageView.Height;
			}
		}
		
		/// <summary>
		/// Acts only while the full-screen form exists and is not disposed. It reads the
		/// spot-magnify state from the option object before disposing it, so the state carries back
		/// into this form. The parent's toolbar button then uses image 18 and pushed for on, or
		/// image 17 and released for off, and the menu caption is set to match.
		/// </summary>
		void ExitFullScreenMode()
		{
			m_MovingLine = MovingLine.None;
            if (null != frmFullScrnForm && !frmFullScrnForm.IsDisposed)
			{
				bool l_BoolMgifyState = m_pobjFullScreenFrm.CurrentSpotMagnifyState;
				SpotMagnifyStatus = l_BoolMgifyState;

				frmApplicationWindow l_FrmMdiParetnt = MdiParent as frmApplicationWindow;
                if (null != l_FrmMdiParetnt)
				{
					if (l_BoolMgifyState)
					{
						l_FrmMdiParetnt.m_TBSpotMagnify.ImageIndex = 18;
						l_FrmMdiParetnt.m_TBSpotMagnify.Pushed = true;

						l_FrmMdiParetnt.m_mnuScnViewOnSpotMag.VxCaption = "Spot Magnify On";
						spotMagnifyStatus = true;
					}
					else
					{
						l_FrmMdiParetnt.m_TBSpotMagnify.ImageIndex = 17;
						l_FrmMdiParetnt.m_TBSpotMagnify.Pushed = false;
						l_FrmMdiParetnt.m_mnuScnViewOnSpotMag.VxCaption = "Spot Magnify Off";
						spotMagnifyStatus = false;
					}
				}
				m_pobjFullScreenFrm.Hide();
				frmFullScrnForm.Close();
				if (null != m_pobjFullScreenFrm)
				{
					m_pobjFullScreenFrm.Dispose();
					m_pobjFullScreenFrm = null;
				}
			}
		}

		public bool SpotMagnifyStatus 
		{
			set
			{
				spotMagnifyStatus = value;
			}   
			get
			{
				return spotMagnifyStatus;
			}
		}

		/// <summary>
		/// These setters cast MdiParent directly, so they need the parent to be a
		/// frmApplicationWindow. A missing parent gives a NullReferenceException, and a parent of
		/// another type gives an InvalidCastException.
		/// </summary>
		private void SetComboHandle()
		{
			frmApplicationWindow l_frmParent = (frmApplicationWindow) this.MdiParent;
			hComboHandle = l_frmParent.ComboHandel;
		}

		private void SetPortSettingWinHandle()
		{
			frmApplicationWindow l_frmParent = (frmApplicationWindow) this.MdiParent;
			m_pnlPortSettings = l_frmParent.PortSettingWinHandel;
		}

		private void SetToolBarHandle()
		{
			frmApplicationWindow l_frmParent = (frmApplicationWindow) this.MdiParent;
			m_TBScn = l_frmParent.ToolBarHandel;
		}

		private void SetLeftDockBarWinHandle()
		{
			frmApplicationWindow l_frmParent = (frmApplicationWindow) this.MdiParent;
			m_pnlLeftDockBar = l_frmParent.LeftDockBarWinHandel;
		}

		private void SetImageSettingsWinHandle()
		{
			frmApplicationWindow l_frmParent = (frmApplicationWindow) this.MdiParent;
			m_pImageSettingsWin = l_frmParent.ImageSettingsWinHandel;
		}

		private void SetTreeViewLftDisplayHandle()
		{
            // Unlike the setters above, this one uses "as" and leaves the field unchanged when
            // there is no suitable parent.
            frmApplicationWindow l_frmParent = this.MdiParent as frmApplicationWindow;
			if (null != l_frmParent)
			{
				m_trvLeftDisplay = l_frmParent.TreeViewLftDisplayHandle;
			}
		}

		private void SetAutoFitCheckBoxHandle()
		{
			frmApplicationWindow l_frmParent = this.MdiParent as frmApplicationWindow;
			if (null != l_frmParent)
			{
				m_pchkImgAutoFitImg = l_frmParent.CheckAutoFitBoxHandel;
			}
		}

		/// <summary>
		/// Sets the auto fit mode.
		/// </summary>
		/// <param name="f_bIsAutoFit"></param>
		public void SetAutoFit(bool f_bIsAutoFit)
		{
			m_bAutoFit = f_bIsAutoFit;
		}

		public void RefreshMouseCoordinate()
		{
			// Clears the coordinate and colour status panels to a single space. Without a
			// frmApplicationWindow parent it does nothing.
			frmApplicationWindow l_frmParent = this.MdiParent as frmApplicationWindow;
			if (null != l_frmParent)
			{
				l_frmParent.m_panel2.Text = " ";
				l_frmParent.m_panel4.Text = " ";
			}
		}

        /// <summary>
        /// Returns the parent's JPEG flag, or false without a suitable parent. UpdateImage passes
        /// it to ApplyImageSettings.
        /// </summary>
        private bool IsJPEGFileFormat()
        {
            frmApplicationWindow l_frmParent;
            bool l_bIsJPEGFormat = false;
            l_frmParent = this.MdiParent as frmApplicationWindow;
            if (null != l_frmParent)
            {
                l_bIsJPEGFormat = l_frmParent.m_bIsJPEGFileFormat;
            }

            return l_bIsJPEGFormat;
        }

		public void InvokeDisplayCompressSize()
		{
			DisplayCompressSize(m_ImgAttributes);
		}

		public string FileExt 
		{
			set 
			{
				m_pstrFileExt = value;
			}
			get 
			{
				return m_pstrFileExt;
			}
		}

		/// <summary>
		/// Draws the displayed image into a new bitmap of the same width and height and returns it.
		/// The caller owns the copy and must dispose it. It throws if the picture box has no image.
		/// </summary>
		public Image CurrentImage
		{
			get
			{
				Bitmap l_Bmp = new Bitmap(m_pPicImageView.Image.Width, m_pPicImageView.Image.Height);
				Graphics l_newGraph = Graphics.FromImage(l_Bmp);
				l_newGraph.DrawImage(m_pPicImageView.Image, 0, 0);
				l_newGraph.Dispose();
				return l_Bmp;
			}
		}

        public MainMenu MainMenu
        {
            get
            {
                return mnuImagingView;
            }

        }
		private void m_pChkGammCorrection_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			frmApplicationWindow l_frmParent = this.MdiParent as frmApplicationWindow;
			// Writes to the parent only when the values differ. Both sides therefore end up equal
			// without setting the parent's property again to its current value. The two handlers
			// below follow the same rule.
			if (null != l_frmParent && null != m_pChkGammCorrection && l_frmParent.GammaCorrEnablerChkState != m_pChkGammCorrection.Checked)
			{
				l_frmParent.GammaCorrEnablerChkState = m_pChkGammCorrection.Checked;
			}
		}
		
		private void m_pChkDocFilter_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			frmApplicationWindow l_frmParent = this.MdiParent as frmApplicationWindow;
			if (null != l_frmParent && null != m_pChkDocFilter && l_frmParent.DocFilterEnablerChkState != m_pChkDocFilter.Checked)
			{
				l_frmParent.DocFilterEnablerChkState = m_pChkDocFilter.Checked;
			}
		}
		private void m_pChkEdgeSharp_CheckedChanged(System.Object sender, System.EventArgs e)
		{

			frmApplicationWindow l_frmParent = this.MdiParent as frmApplicationWindow;
			if (null != l_frmParent && null != m_pChkEdgeSharp && l_frmParent.EdgeSharpeningEnablerChkState != m_pChkEdgeSharp.Checked)
			{
				l_frmParent.EdgeSharpeningEnablerChkState = m_pChkEdgeSharp.Checked;
			}

		}
		/// <summary>
		/// Gets the exposure slider position for an exposure value.
		/// </summary>
		/// <param name="nExposure"></param>
		public short GetPositionForExposureSlider(short nExposure)
		{
			double l_dResult;

			double l_dtemp = nExposure;
			if (l_dtemp > 78.74)
			{
				l_dResult = l_dtemp * 0.012700025400050802;
			}
			else
			{
				l_dResult = 1;
			}

			return (short) System.Math.Round(l_dResult);
		}

		/// <summary>
		/// The display text uses slider value * 10, so position 3 shows 30. The device value uses
		/// value * 78.74 rounded, so position 3 gives 236 and position 10 gives 787.
		/// </summary>
		public short GetExposureValFromSlider(bool bIsForDisplayText)
		{
			if (bIsForDisplayText == true)
			{
				return (short) System.Math.Round((float) m_pTbrExposure.Value * 10);
			}
			else
			{
				return (short) System.Math.Round(m_pTbrExposure.Value * 78.74);
			}
		}

		/// <summary>
		/// Maps slider positions to gain: 4 gives 8, 3 gives 4, and any other position is returned
		/// unchanged, so 1 gives 1 and 2 gives 2. GetPosForGainSlider is the reverse mapping.
		/// </summary>
		public short GetGainValFromSlider()
		{

			if (m_pTbrGain.Value == 4)
				return 8;
			else if (m_pTbrGain.Value == 3)
				return 4;
			else
				return (short) m_pTbrGain.Value;
		}
		/// <summary>
		/// Gets the gain slider position for a gain value.
		/// </summary>
		/// <param name="nGain"></param>
		public short GetPosForGainSlider(short nGain)
		{

			if (nGain == 8)
				return 4;
			else if (nGain == 4)
				return 3;
			else if (nGain > 0 && nGain <= 8)
				return nGain;
			else
				return 1;

		}

		/// <summary>
		/// Zero maps to position 0. Other values are rounded to one decimal, then converted with
		/// log10 * 10 and rounded. For example, 2.0 gives 3.01 and so 3, while 0.5 gives -3.
		/// </summary>
		public short GetSliderPosAsPerGammaCorrection(double f_dGammCorrection)
		{
			double l_dResult;

			if (f_dGammCorrection == 0)
			{
				return 0;
			}

			f_dGammCorrection = System.Math.Round(f_dGammCorrection, 1);
			double l_dtemp = (System.Math.Log10(f_dGammCorrection)) * 10;

			l_dResult = System.Math.Round(l_dtemp);


			return (short) l_dResult;
		}

		/// <summary>
		/// Gets the slider position for a document filter value.
		/// </summary>
		/// <param name="f_dDocFilter"></param>
		public short GetSliderPosAsPerDocFilter(int f_dDocFilter)
		{
			double l_dResult;

			// Convert.ToInt16 throws OverflowException for values outside -32768 to 32767. The
			// same applies in GetSliderPosAsPerEdgeSharpen.
			l_dResult = System.Convert.ToInt16(f_dDocFilter);


			return (short) l_dResult;
		}
		/// <summary>
		/// Gets the slider position for an edge sharpen value.
		/// </summary>
		/// <param name="f_dEdgeSharpen"></param>
		public short GetSliderPosAsPerEdgeSharpen(int f_dEdgeSharpen)
		{
			double l_dResult;

			l_dResult = System.Convert.ToInt16(f_dEdgeSharpen);

			return (short) l_dResult;

		}

		private void mnuImgPrintSetup_Click(System.Object sender, System.EventArgs e)
		{
			m_pDlgPageSetup.ShowDialog();
		}
		/// <summary>
		/// Has an event-handler signature so it can be wired to a menu or button event; the
		/// arguments are ignored.
		/// </summary>
		public void WriteSettingsToINI(System.Object f_psender, EventArgs f_pEvent)
		{
			SaveLoadSettings();
		}
		public bool DocFilterChkState 
		{
			set 
			{
				m_pChkDocFilter.Checked = value;
			}
			get 
			{
				return m_pChkDocFilter.Checked;
			}
		}
		public bool EdgeSharpChkState 
		{
			set 
			{
				m_pChkEdgeSharp.Checked = value;
			}
			get 
			{
				return m_pChkEdgeSharp.Checked;
			}
		}
		public bool GammCorrectionChkState 
		{
			set 
			{
				m_pChkGammCorrection.Checked = value;
			}
			get 
			{
				return m_pChkGammCorrection.Checked;
			}
		}

		/// <summary>
		/// Opens the file, decodes a bitmap, and puts separate clones into the picture box and
		/// m_pBitmapZoom. The finally block then disposes the decoded bitmap and closes the stream.
		/// On failure it shows the stack trace and message and re-enables both capture buttons, so
		/// the user can try again.
		/// </summary>
		public void ShowProcessedImage(string f_pStrFileName)
		{
			FileStream l_pFileStream = null;
			Bitmap l_Bmp = null;
			try
			{
				l_pFileStream = new FileStream(f_pStrFileName, FileMode.Open);

				l_Bmp = new Bitmap(l_pFileStream);

				m_pPicImageView.Image = l_Bmp.Clone() as Bitmap;

				m_pBitmapZoom = l_Bmp.Clone() as Bitmap;

				if (m_bIsSnapShot)
				{
					m_bIsSnapShot = false;
					m_pBtnSnapShot.Text = "Snapshot";
				}

				this.Focus();
				this.BringToFront();

				// Two spaces, so the title for the processed tab is set without a path.
				l_pstrProcessedImgPath = "  ";
				SetMainApplicationHeader(m_pProcessedTab.Text);

				l_pFileStream.Close();
				l_pFileStream.Dispose();

			}
			catch (System.Exception exc)
			{

				MessageBox.Show(exc.StackTrace);
				MessageBox.Show(exc.Message);
				m_pBtnCaptureProcess.Enabled = true;
				m_pBtnCaptureImage.Enabled = true;

			}
			finally
			{
				if (null != l_Bmp)
					l_Bmp.Dispose();
				if (null != l_pFileStream)
					l_pFileStream.Close();
			}
		}

		public void LoadSettingsFromINIFile(System.Object sender, EventArgs e)
		{
			ReadSettingsFromINI();
		}

		/// <summary>
		/// Reprocesses first, then enables Play only if document filter, edge sharpening, gamma
		/// correction or histogram stretch is on. Plain histogram equalisation alone leaves Play
		/// disabled.
		/// </summary>
		public void Histogram_CheckedChanged()
		{
			m_ImgAttributes.bHistogram = m_pChkHistogram.Checked;
			m_ImgAttributes.bHistogramStretch = m_pChkHistogramst.Checked;
			UpdateImage(m_ImgAttributes);

			if ((m_ImgAttributes.bDocumentFilter == false) && (m_ImgAttributes.bEdgeSharpen == false) && 
				(m_ImgAttributes.bGammaCorrection == false) && (m_ImgAttributes.bHistogramStretch == false))
			{
				m_pBtnPlay.Enabled = false;
			}
			else
			{
				m_pBtnPlay.Enabled = true;
			}

		}

		public void chkFlipImage_CheckedChanged()
		{

			m_ImgAttributes.bFlipImage = m_pChkFlipImage.Checked;
			UpdateImage(m_ImgAttributes);
		}
		bool DocFilterState()
		{
			// These three readers cast MdiParent directly, so they need a frmApplicationWindow
			// parent.
			frmApplicationWindow l_frmParent = (frmApplicationWindow) this.MdiParent;

			return l_frmParent.DocFilterEnablerChkState;

		}
		bool GammaCorrState()
		{
			frmApplicationWindow l_frmParent = (frmApplicationWindow) this.MdiParent;

			return l_frmParent.GammaCorrEnablerChkState;
		}
		bool EdgeSharpState()
		{
			frmApplicationWindow l_frmParent = (frmApplicationWindow) this.MdiParent;

			return l_frmParent.EdgeSharpeningEnablerChkState;
		}		
		/// <summary>
		/// Takes the flag from the parent's enabler state, not from this form's checkbox. It
		/// updates Play with the same four-flag rule, then reprocesses. The gamma and edge handlers
		/// below work the same way.
		/// </summary>
		public void chkDocFilter_CheckedChanged()
		{
			m_ImgAttributes.bDocumentFilter = DocFilterState();

			if ((m_ImgAttributes.bDocumentFilter == false) && (m_ImgAttributes.bEdgeSharpen == false) 
				&& (m_ImgAttributes.bGammaCorrection == false) && (m_ImgAttributes.bHistogramStretch == false))
			{
				m_pBtnPlay.Enabled = false;
			}
			else
			{
				m_pBtnPlay.Enabled = true;
			}

			UpdateImage(m_ImgAttributes);
		}

		public void chkGammCorrection_CheckedChanged()
		{
			m_ImgAttributes.bGammaCorrection = GammaCorrState();
			if ((m_ImgAttributes.bDocumentFilter == false) && (m_ImgAttributes.bEdgeSharpen == false) && 
				(m_ImgAttributes.bGammaCorrection == false) && (m_ImgAttributes.bHistogramStretch == false))
			{
				m_pBtnPlay.Enabled = false;
			}
			else
			{
				m_pBtnPlay.Enabled = true;
			}

			UpdateImage(m_ImgAttributes);
		}

		public void chkEdgeSharp_CheckedChanged()
		{
			m_ImgAttributes.bEdgeSharpen = EdgeSharpState();
			if ((m_ImgAttributes.bDocumentFilter == false) && (m_ImgAttributes.bEdgeSharpen == false) && 
				(m_ImgAttributes.bGammaCorrection == false) && (m_ImgAttributes.bHistogramStretch == false))
			{
				m_pBtnPlay.Enabled = false;
			}
			else
			{
				m_pBtnPlay.Enabled = true;
			}

			UpdateImage(m_ImgAttributes);
		}

		private void mnuImgSettings_Click(System.Object sender, System.EventArgs e)
		{
			// The menu check and the panel visibility are each toggled on their own, so they stay
			// in step only if they start in step.
			m_pMnuImgSettings.Checked = !m_pMnuImgSettings.Checked;
			m_pImageSettings.Visible = !m_pImageSettings.Visible;
		}

		private void MnuImgPortSettingsWindow_Click(System.Object sender, System.EventArgs e)
		{
			// Hiding the port-settings window also maximizes this form. Either branch flips the
			// menu check and raises the matching event for subscribers.
			if (m_pMnuImgPortSettingsWindow.Checked == true)
			{
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				m_pMnuImgPortSettingsWindow.Checked = false;
				RaiseImagingFormEvent(sender, (int) m_ImagingEvents.EV_HIDE_PORT_SETTING_WINDOW);
			}
			else
			{
				m_pMnuImgPortSettingsWindow.Checked = true;
				RaiseImagingFormEvent(sender, (int) m_ImagingEvents.EV_SHOW_PORT_SETTING_WINDOW);
			}
		}

		public void ImageZoomOut(System.Object sender, System.EventArgs e)
		{
			// ZoomInZoomOut reads m_MouseButton: RightButton means zoom out and LeftButton means
			// zoom in.
			m_MouseButton = MouseButton.RightButton;
			ZoomInZoomOut();
		}

		public void ImageZoomIn(System.Object sender, System.EventArgs e)
		{
			m_MouseButton = MouseButton.LeftButton;
			ZoomInZoomOut();
		}

		private void MnuImgPreferences_Click(System.Object sender, System.EventArgs e)
		{
			frmPreferences l_frmPreferences = new frmPreferences();
			l_frmPreferences.ShowDialog();
		}

		public void PrintImage(System.Object sender, System.EventArgs e) 
		{	
			// Prints the displayed image using this form's default page settings, then disposes
			// the helper.
			CPrintOptions l_CprintOptions = new CPrintOptions();
			l_CprintOptions.m_pPrintDocument.DefaultPageSettings = m_pPrintDocument.DefaultPageSettings;
			l_CprintOptions.PrintImage(m_pPicImageView.Image);
			l_CprintOptions.Dispose();
		}
		private void mnuImgPrintPreview_Click(System.Object sender, System.EventArgs e)
 		{
			CPrintOptions l_CprintOptions = new CPrintOptions();
			l_CprintOptions.m_pPrintDocument.DefaultPageSettings = m_pPrintDocument.DefaultPageSettings;
			l_CprintOptions.ImagePreview(m_pPicImageView.Image);
			l_CprintOptions.Dispose();		
		}
		private void printDoc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Draws the displayed image at offset 8, 80 on the printed page.
			e.Graphics.DrawImage(m_pPicImageView.Image, 8, 80);
		}

		/// <summary>
		/// Sizes the baseline picture box to its panel minus 20 and acts only for a non-null
		/// document. A baseline that is not a snapshot is loaded three times into separate bitmaps:
		/// the temp bitmap, the source that UpdateImage clones, and the baseline copy. The
		/// grayscale flag that enables processing is then set. Snapshots and non-baseline loads go
		/// to ShowProcessedImage instead. On any exception the global retry counter grows and the
		/// method calls itself until the count passes 5; this method never resets the counter.
		/// </summary>
		public unsafe void ShowBaselineImage(CDibDoc* f_pDibDoc, string f_pStrFileName)
		{
			m_bImageCaptured = true;
			Bitmap l_Bmp;
			int iWid, iHt;

			AdjustView();

			iWid = m_pPnlImageView.Width - 20;
			iHt = m_pPnlImageView.Height - 20;
			m_pPicImageView.Size = new System.Drawing.Size(iWid, iHt);
			m_nBaseImageViewWidth = m_pPicImageView.Width;
			m_nBaseImageViewheight = m_pPicImageView.Height;
			m_pPicImageView.SizeMode = PictureBoxSizeMode.Normal;

			if (f_pDibDoc != null)
			{
				try
				{
					if (m_pDibDoc != null)
						m_pDibDoc = null;
					m_pDibDoc = f_pDibDoc;
					m_bIsTakenFromDevice = true;
					m_pLblImgPath.Text = "";

					if (m_bIsBaseline && false == m_bIsSnapShot)
					{
						m_strBaseFile = f_pStrFileName;
						m_pTempBitmap = System.Drawing.Image.FromFile(f_pStrFileName) as Bitmap;
						m_pBaseBitmap = System.Drawing.Image.FromFile(f_pStrFileName) as Bitmap;
						m_pBitmapBaseLine = System.Drawing.Image.FromFile(f_pStrFileName) as Bitmap;
						m_nCapturedBaseLineImageWidth = m_pBitmapBaseLine.Width;

						// Shrinks first; the later branch then either keeps the shrunk image
						// (auto-fit) or reloads the file at natural size.
						ShrinkImage();


						// Must be set before UpdateImage below, because UpdateImage processes only
						// while this flag is true.
						m_bIs8bitGrayScale = true;
						m_bIsBlankImageOpen = false;
						m_pBitmapOriginal = m_pPicImageView.Image as Bitmap;
						m_pBitmapZoom = m_pBitmapOriginal;
						m_bIsSnapShot = false;

						if (false == m_bAutoFit)
						{
							if (m_pPicImageView != null)
							{
								m_pPicImageView.SizeMode = PictureBoxSizeMode.Normal;
								m_pPicImageView.Image = System.Drawing.Image.FromFile(f_pStrFileName);
								m_pBitmapBaseLine = m_pPicImageView.Image as Bitmap;

                                System.Threading.Thread.Sleep(50);

								// This scaled copy is used only to read the natural width and
								// height for the picture box and the status bar.
								l_Bmp = new Bitmap(m_pBitmapBaseLine, m_pBitmapBaseLine.Width, m_pBitmapBaseLine.Height);
								if (l_Bmp != null)
								{
									m_nCapturedBaseLineImageWidth = l_Bmp.Width;
									WriteZoomPercentToSatusBar();


									m_pPicImageView.Width = l_Bmp.Width;
									m_pPicImageView.Height = l_Bmp.Height;

									m_nBaseImageViewWidth = l_Bmp.Width;
									m_nBaseImageViewheight = l_Bmp.Height;
								}
							}
						}
						else
						{
							m_pBitmapBaseLine = m_pPicImageView.Image as Bitmap;
						}

						// Runs in this order: reprocess the source, reset the crop rectangle to
						// the maximum image size, refresh the compressed-size display, and
						// repaint.
						UpdateImage(m_ImgAttributes);
						SetCropRectangle(m_nMaxImgWidth, m_nMaxImgHeight);

						DisplayCompressSize(m_ImgAttributes);
						m_pPicImageView.Invalidate();
					}
					else
					{
						ShowProcessedImage(f_pStrFileName);
						m_bIs8bitGrayScale = false;
					}

					m_pBtnCaptureProcess.Enabled = true;
					m_pBtnCaptureImage.Enabled = true;
					m_bIsImageSaved = false;
				}
				catch(Exception)
				{
					Module.g_nLoadRetryCount = Module.g_nLoadRetryCount + 1;
					if (Module.g_nLoadRetryCount <= 5)
					{
						ShowBaselineImage(f_pDibDoc, f_pStrFileName);
					}
					else
					{
						m_pBtnCaptureProcess.Enabled = true;
						m_pBtnCaptureImage.Enabled = true;
					}
				}

			}
		}
		/// <summary>
		/// Processed-tab counterpart of ShowBaselineImage. It first loads the file only to record
		/// its size and then disposes that bitmap. Next it loads the file again into the picture
		/// box and sizes the box to the image. After reprocessing it re-reads the displayed image's
		/// size. Errors show a message and re-enable the capture buttons, with no retry.
		/// </summary>
		public unsafe void ShowProcessedImg(CDibDoc* f_pDibDoc, string f_pStrFileName)
		{

			m_bProcessImageCaptured = true;

			AdjustView();

			m_nProcessImageViewWidth = m_pPnlProcessedImageView.Width;
			m_nProcessImageViewHeight = m_pPnlProcessedImageView.Height;

			int iWidC, iHtC;
			iWidC = m_pPnlProcessedImageView.Width - 20;
			iHtC = m_pPnlProcessedImageView.Height - 20;

			m_pPicProcessedImageView.Size = new System.Drawing.Size(iWidC, iHtC);

			m_nProcessImageViewWidth = m_pPicProcessedImageView.Width;
			m_nProcessImageViewHeight = m_pPicProcessedImageView.Height;
			m_pPicProcessedImageView.SizeMode = PictureBoxSizeMode.Normal;

			if (f_pDibDoc != null)
			{
				try
				{
					if (m_pDibDoc != null)
						m_pDibDoc = null;
					m_pDibDoc = f_pDibDoc;
					m_bIsTakenFromDevice = true;
					m_pLblImgPath.Text = "";
					m_pBitmapProcessed = System.Drawing.Image.FromFile(f_pStrFileName) as Bitmap;

					if(m_pBitmapProcessed != null)
					{
					m_nInitialImageSize = m_pBitmapProcessed.Width;
					m_nInitialImageHeight = m_pBitmapProcessed.Height;
					m_pBitmapProcessed.Dispose();
					}

					m_bIsProcessImShrinked = false;
					if (m_pPicProcessedImageView != null)
					{
						m_pPicProcessedImageView.SizeMode = PictureBoxSizeMode.Normal;
						m_pPicProcessedImageView.Image = System.Drawing.Image.FromFile(f_pStrFileName);
						m_pBitmapProcessed = m_pPicProcessedImageView.Image as Bitmap;

						if (m_pBitmapProcessed != null)
						{
							m_pPicProcessedImageView.Width = m_pBitmapProcessed.Width;
							m_pPicProcessedImageView.Height = m_pBitmapProcessed.Height;

							m_nProcessImageViewWidth = m_pBitmapProcessed.Width;
							m_nProcessImageViewHeight = m_pBitmapProcessed.Height;
						}
					}

					WriteZoomPercentToSatusBar();

					m_bIs8bitGrayScale = true;
					m_bIsBlankImageOpen = false;
					m_pProcessedBitmapOriginal = m_pPicProcessedImageView.Image as Bitmap;
					m_pProcessBitmapZoom = m_pProcessedBitmapOriginal;
					m_bIsSnapShot = false;

					UpdateImage(m_ImgAttributes);

					// Re-read after UpdateImage, because processing may have replaced the
					// displayed image.
					m_pBitmapProcessed = m_pPicProcessedImageView.Image as Bitmap;

					int nWid = 0;
					int nHt = 0;
					if (m_pPicProcessedImageView != null && m_pPicProcessedImageView.Image != null)
					{
						nWid = m_pPicProcessedImageView.Image.Width;
						nHt = m_pPicProcessedImageView.Image.Height;
					}

					// The flag was cleared above, so unless something in between sets it, the box
					// is sized to the image and that size is kept as the initial size.
					if (false == m_bIsProcessImShrinked)
					{
						m_nInitialImageSize = nWid;
						m_nInitialImageHeight = nHt;
						if (m_pPicProcessedImageView != null)
						{
							m_pPicProcessedImageView.Width = nWid;
							m_pPicProcessedImageView.Height = nHt;
						}
						WriteZoomPercentToSatusBar();

					}

					m_pBtnCaptureProcess.Enabled = true;
					m_pBtnCaptureImage.Enabled = true;
					m_bIsImageSaved = false;

					WriteZoomPercentToSatusBar();
					m_pPicProcessedImageView.Invalidate();
				}
				catch(Exception exc)
				{
					MessageBox.Show(exc.Message);
					m_pBtnCaptureProcess.Enabled = true;
					m_pBtnCaptureImage.Enabled = true;
				}
			}
		}
		/// <summary>
		/// With spot magnify on, releasing the button hides the zoom window. Otherwise the
		/// compressed-size display is refreshed.
		/// </summary>
		public void pnlImageView_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_MouseState = MouseState.MouseUp;
			m_MovingLine = MovingLine.None;

			if (spotMagnifyStatus)
			{
				m_ZoomedImage.Hide();
			}

			if (false == spotMagnifyStatus)
			{
				DisplayCompressSize(m_ImgAttributes);
			}
		}
		public void pnlProcessedImageView_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_MouseState = MouseState.MouseUp;
			m_MovingLine = MovingLine.None;

			if (spotMagnifyStatus)
			{
				m_ZoomedImage.Hide();
			}
		}
		/// <summary>
		/// The state is set to MouseUp just before the test, so the test depends only on whether
		/// spot magnify is on.
		/// </summary>
		public void pnlImageView_MouseLeave(System.Object sender, System.EventArgs e)
		{
			RefreshMouseCoordinate();
			m_MouseState = MouseState.MouseUp;
			m_MovingLine = MovingLine.None;

			if (MouseState.MouseUp == m_MouseState && spotMagnifyStatus)
			{
				m_ZoomedImage.Hide();
			}
		}
		private void pnlImageView_Resize(System.Object sender, System.EventArgs e)
		{
			m_pPnlImageView.Invalidate();
		}
		private void frmImagingView_SizeChanged(System.Object sender, System.EventArgs e)
		{
		}

		
		/// <summary>
		/// Always starts from a fresh clone of m_pBaseBitmap, so settings never stack on earlier
		/// output. The previous result is disposed first. When grayscale processing is on, the
		/// clone goes through ApplyImageSettings and the input clone is disposed. For the baseline,
		/// the result is scaled to the full-screen image's size while full screen is visible,
		/// otherwise to the current picture box image's size, with a 640x480 copy kept as the
		/// baseline bitmap. Exceptions are swallowed, so a failure leaves the view as it was.
		/// </summary>
		private void UpdateImage(CImageProcessing.ImageSettingAttribute f_ImgAttributes)
		{
			try
			{
				// Records the displayed baseline as the original the first time, if nothing was
				// stored yet.
				if (null == m_pBitmapOriginal && m_bBaselineImage)
					m_pBitmapOriginal = m_pPicImageView.Image as Bitmap;

				if (null != m_pTempBitmap)
					m_pTempBitmap.Dispose();
				m_pTempBitmap = m_pBaseBitmap;

				m_pTempBitmap = m_pTempBitmap.Clone() as Bitmap;

				if (m_bIs8bitGrayScale)
				{
					Bitmap l_BitmapTemp;
					Bitmap l_BitmapBaseLn = null;
					bool bIsJPEGFormat = false;
                    bIsJPEGFormat = IsJPEGFileFormat();
					CImageProcessing l_pImgProcessObj = new CImageProcessing();
					Bitmap l_BitmapClone = m_pTempBitmap;
					m_pTempBitmap = l_pImgProcessObj.ApplyImageSettings(m_pTempBitmap, f_ImgAttributes , bIsJPEGFormat);
					l_BitmapClone.Dispose();
					
					l_BitmapTemp = null;

					if (m_bBaselineImage)
					{
						if (m_pPicImageView.Image != null)
						{
							if (null != frmFullScrnForm)
							{
								if (true == frmFullScrnForm.Visible)
								{
									if (null != m_pTempBitmap)
									{
										l_BitmapTemp = new Bitmap(m_pTempBitmap, tempPicBox.Image.Width, tempPicBox.Image.Height);
										if (null != l_BitmapTemp)
										{
											tempPicBox.Image = l_BitmapTemp;
										}
									}
								}
								else if (null != m_pTempBitmap)
								{
									l_BitmapTemp = new Bitmap(m_pTempBitmap, m_pPicImageView.Image.Width, m_pPicImageView.Image.Height);
									
									// The stored baseline copy is 640x480 whatever the display
									// size. For example, a 320x240 view still gets a 640x480
									// baseline.
									l_BitmapBaseLn = new Bitmap(m_pTempBitmap, 640, 480);
									
									if (null != l_BitmapTemp)
									{
										m_pPicImageView.Image = l_BitmapTemp;
										m_pBitmapBaseLine = l_BitmapBaseLn;
									}
									
									
								}
							}
							else if (null != m_pTempBitmap)
							{
								l_BitmapTemp = new Bitmap(m_pTempBitmap, m_pPicImageView.Image.Width, m_pPicImageView.Image.Height);
							
									l_BitmapBaseLn = new Bitmap(m_pTempBitmap, 640, 480);
								if (null != l_BitmapTemp)
								{
									m_pPicImageView.Image = l_BitmapTemp;
									m_pBitmapBaseLine = l_BitmapBaseLn;
								}

							}
						}
					}
					// Null when nothing was scaled in this call, for example on the processed tab
					// or in full-screen mode.
					m_pBitmapZoom = l_BitmapTemp;
				}

			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Worker loop. It ORs the selected option codes into a mask, then walks index 0 to 15 and
		/// wraps. After each sleep of slider value * 0.25 seconds (slider 4 gives 1 second), it
		/// applies the index only if every bit of the index is in the mask. With mask 5, indexes 0,
		/// 1, 4 and 5 qualify, and 0 always does. The flag is checked after each step, so a stop
		/// takes effect within one interval.
		/// </summary>
		private void TestCycleThread()
		{
			int l_nIndex, l_nImageProcCodes;

			l_nIndex = 0;
			l_nImageProcCodes = 0;
			for (int i = 0; i < m_nNumTestCycle; i++)
			{
				l_nImageProcCodes = l_nImageProcCodes | m_nCycleTest[i];
			}
			
			do
			{
				TimeSpan l_objTimespan = TimeSpan.FromSeconds((float) m_pTbrCycleSpeed.Value * (float) 0.25);
				System.Threading.Thread.Sleep(l_objTimespan);
				if ((l_nIndex & l_nImageProcCodes) == l_nIndex)
				{
					ApplyTestImageProcess(l_nIndex);
				}

				l_nIndex = l_nIndex + 1;

				if (l_nIndex >= 16)
				{
					l_nIndex = 0;
				}

			}
			while (m_bTestCycle);
			
			
		}

		

		/// <summary>
		/// Suspends a live worker and records that it did, so m_pBtnStop_Click knows to resume it
		/// before waiting for it.
		/// </summary>
		public void m_pBtnPause_Click()
		{
			if (null != m_pThreadTestCycle)
			{
				if (m_pThreadTestCycle.IsAlive == true )
				{
						m_pThreadTestCycle.Suspend();
						m_pIsThreadSuspend = true;
				}
			}
			m_pBtnPlay.Enabled = true;
			m_pBtnPause.Enabled = false;
		}
		/// <summary>
		/// Clears the loop flag and resumes a suspended worker, since a suspended thread cannot see
		/// the flag and Join would never return. It then waits for the worker to finish its current
		/// sleep and step. Finally the processing checkboxes are re-enabled and the test labels
		/// cleared.
		/// </summary>
		public void m_pBtnStop_Click()
		{
			m_pBtnStop.Enabled = false;
			m_pBtnPlay.Enabled = true;
			m_pBtnPause.Enabled = false;
			if (null != m_pThreadTestCycle )
			{
				if (m_pThreadTestCycle.IsAlive == true)
				{
					m_bTestCycle = false;
					if(m_pIsThreadSuspend)
					{
						m_pIsThreadSuspend = false;
						m_pThreadTestCycle.Resume();
					}
					m_pThreadTestCycle.Join();
					m_pThreadTestCycle = null;
				}
			}
			EnableDisableProcessingControl(true);
		}

		/// <summary>
		/// The test labels are cleared only when enabling. Disabling keeps whatever the running
		/// cycle shows.
		/// </summary>
		private void EnableDisableProcessingControl(bool f_bSetValue)
		{
			m_pChkEdgeSharp.Enabled = f_bSetValue;
			m_pChkDocFilter.Enabled = f_bSetValue;
			m_pChkGammCorrection.Enabled = f_bSetValue;
			m_pChkHistogramst.Enabled = f_bSetValue;
			if(f_bSetValue)
			{
			m_pLblHistogramTest.Text = " ";
			m_pLblGammaTest.Text = " ";
			m_pLblDocTest.Text = " ";
			m_pLblEdgeTest.Text = " ";
			}
		}


		/// <summary>
		/// Fills the acquisition and transfer structures from the saved settings.
		/// </summary>
		/// <param name="imgAcqu"></param>
		/// <param name="imgTrans"></param>

		private unsafe void SetStructureForWriteSettings(_tagIMAGE_ACQUISITION* imgAcqu, _tagIMAGE_TRANSFER* imgTrans)
		{

			imgTrans->yBot = m_saveSettings.nImgBottom;
			imgTrans->xRight = m_saveSettings.nImgRight;
			imgTrans->yTop = m_saveSettings.nImgTop;
			imgTrans->xLeft = m_saveSettings.nImgLeft;
			imgAcqu->uExposure = this.GetExposureValFromSlider(false);
			imgAcqu->uGain = this.GetGainValFromSlider();

			int l_nCapLEDState = m_saveSettings.bUseCaptureLEDs == 1 ? 1 : 0;
			imgAcqu->uRightLED = l_nCapLEDState;
			imgAcqu->uLeftLED = l_nCapLEDState;

			imgTrans->uCompress = m_pTbrImgQuality.Value;
			imgTrans->bHistogramEq = m_saveSettings.bHistogram == 0 ? (sbyte) 0 : (sbyte) 1;
			imgTrans->bFlipImage = m_saveSettings.bFlipImage == 0 ? (sbyte) 0 : (sbyte) 1;
			imgTrans->uGammaCorrection = (uint) m_saveSettings.dGamma;
			imgTrans->uDocFilter = m_saveSettings.nUltraText;
			imgTrans->uEdgeSharpen = m_saveSettings.nEdgeSharpen;
		}

		/// <summary>
		/// Marshals the path into an unmanaged ANSI buffer for the native save, which runs only if
		/// the image is not already marked saved. Format codes below 4 pass through unchanged;
		/// others are shifted by 2, so 4 becomes 6. The buffer is freed at the end.
		/// </summary>
		public unsafe void SaveImageToFile(string f_pStrFileName, int f_nFormat)
		{
			sbyte* SaveFileName;

			System.IntPtr l_BaseLineImgPath = Marshal.StringToHGlobalAnsi(f_pStrFileName);


			SaveFileName = (sbyte*) l_BaseLineImgPath.ToPointer();

			if (false == m_bIsImageSaved)
			{
				if (f_nFormat < 4)
					Module.Save_Dib_File(m_pDibDoc, SaveFileName, f_nFormat);
				else
					Module.Save_Dib_File(m_pDibDoc, SaveFileName, f_nFormat + 2);
			}

			m_pStrOpenFileName = f_pStrFileName;

			// Releases the buffer from StringToHGlobalAnsi.
			System.Runtime.InteropServices.Marshal.FreeHGlobal(l_BaseLineImgPath);
		}
		/// <summary>
		/// Updates the window title and the remembered last path for whichever tab is selected,
		/// then saves through the native document. Unlike SaveImageToFile, it saves whether or not
		/// the image is already marked saved, and then marks it saved.
		/// </summary>
		public unsafe void SaveImageToDisk(string f_pStrFileName, int f_nFormat)
		{

			l_pstrBaseLineImgPath = " : ";
			l_pstrBaseLineImgPath = l_pstrBaseLineImgPath + f_pStrFileName;
			SetMainApplicationHeader(m_pBaselineTab.Text + l_pstrBaseLineImgPath);



			if(m_pBaselineTab == m_ptbCtrlImageOps.SelectedTab)
			{
				l_pstrBaseLineImgPath = " : ";
				l_pstrBaseLineImgPath = l_pstrBaseLineImgPath + f_pStrFileName;
				// Trim returns a new string that is discarded. The prefix " : " alone is three
				// characters, so the length test passes for any file name and the title always
				// shows the path.
				l_pstrBaseLineImgPath.Trim();
				if(l_pstrBaseLineImgPath.Length > 2)
				{
					
					SetMainApplicationHeader(m_pBaselineTab.Text + l_pstrBaseLineImgPath);
					l_pstrBaseLineImgPath = f_pStrFileName;
				}
				else
				{
					SetMainApplicationHeader(m_pBaselineTab.Text);
				}
				
				m_regSettings.pStrLastBaselineImage = l_pstrBaseLineImgPath;
			}
			else
			{
				if(m_bProcessImage)
				{
					l_pstrProcessedImgPath = " : ";
					l_pstrProcessedImgPath = l_pstrProcessedImgPath + f_pStrFileName;
					l_pstrProcessedImgPath.Trim();
					if(l_pstrBaseLineImgPath.Length > 2)
					{
						
						SetMainApplicationHeader(m_pProcessedTab.Text + l_pstrProcessedImgPath);
						l_pstrProcessedImgPath = f_pStrFileName;
					}
					else
					{
						SetMainApplicationHeader(m_pProcessedTab.Text);
					}
				}
				else
				{
					SetMainApplicationHeader(m_pProcessedTab.Text);
				} 
				m_regSettings.pStrLastProcessImage = l_pstrProcessedImgPath;
			}
						
			sbyte* SaveFileName;

			System.IntPtr l_BaseLineImgPath = Marshal.StringToHGlobalAnsi(f_pStrFileName);


			SaveFileName = (sbyte*) l_BaseLineImgPath.ToPointer();

			Module.Save_Dib_File(m_pDibDoc, SaveFileName, f_nFormat);

			m_bIsImageSaved = true;
			m_pLblImgPath.Text = f_pStrFileName;
			m_pStrOpenFileName = f_pStrFileName;

			System.Runtime.InteropServices.Marshal.FreeHGlobal(l_BaseLineImgPath);
		}

		/// <summary>
		/// Works on a copy of the displayed picture box image, not the native document. BMP and
		/// JPEG are written with the standard GDI+ encoders. The native format is written by
		/// converting a temporary BMP. Any other format value writes nothing, but the image is
		/// still marked saved and the title updated. Errors show the stack trace and message.
		/// </summary>
		public void SaveImageInBMPAndJPEG(string f_pStrFileName, int f_nFormat)
		{
          
			try
			{
				Bitmap l_Bmp,l_bit;

				Bitmap l_Bitmap = m_pPicImageView.Image as Bitmap;
				l_bit = new Bitmap((Bitmap)l_Bitmap.Clone());
				if (f_nFormat == (int)ImageFormat.BMP_FORMAT)
				{
					l_bit.Save(f_pStrFileName, System.Drawing.Imaging.ImageFormat.Bmp);
				}
				else if (f_nFormat == (int)ImageFormat.JPG_FORMAT)
				{
					l_bit.Save(f_pStrFileName, System.Drawing.Imaging.ImageFormat.Jpeg);	
				}
				else if (f_nFormat == (int)ImageFormat.KIM_FORMAT)
				{
					l_Bmp = (Bitmap) l_Bitmap.Clone();
					// The native format is produced from a temporary BMP. GetTempFileName creates
					// that file, and it is deleted once SaveToKimImage is done, even when it fails.
					string strTemp = Path.GetTempFileName();
					try
					{
						l_Bmp.Save(strTemp, System.Drawing.Imaging.ImageFormat.Bmp);
						CImageProcessing img = new CImageProcessing();
						img.SaveToKimImage(strTemp, f_pStrFileName);
					}
					finally
					{
						File.Delete(strTemp);
						l_Bmp.Dispose();
					}
				}
				l_bit.Dispose();

				m_bIsImageSaved = true;

				// Same title and remembered-path logic as SaveImageToDisk, except that the
				// processed branch tests the processed path's own length.
				if (m_pBaselineTab == m_ptbCtrlImageOps.SelectedTab)
				{
					l_pstrBaseLineImgPath = " : ";
					l_pstrBaseLineImgPath = l_pstrBaseLineImgPath + f_pStrFileName;
					l_pstrBaseLineImgPath.Trim();
					if (l_pstrBaseLineImgPath.Length > 2)
					{
						SetMainApplicationHeader(m_pBaselineTab.Text + l_pstrBaseLineImgPath);
						l_pstrBaseLineImgPath = f_pStrFileName;
					}
					else
					{
						SetMainApplicationHeader(m_pBaselineTab.Text);
					}
					m_regSettings.pStrLastBaselineImage = l_pstrBaseLineImgPath;
				}
				else if (m_bProcessImage)
				{
					l_pstrProcessedImgPath = " : ";
					l_pstrProcessedImgPath = l_pstrProcessedImgPath + f_pStrFileName;
					l_pstrProcessedImgPath.Trim();
					if (l_pstrProcessedImgPath.Length > 2)
					{
						SetMainApplicationHeader(m_pProcessedTab.Text + l_pstrProcessedImgPath);
						l_pstrProcessedImgPath = f_pStrFileName;
					}
					else
					{
						SetMainApplicationHeader(m_pProcessedTab.Text);
					}
					m_regSettings.pStrLastProcessImage = l_pstrProcessedImgPath;
					

				}
				else
				{
					SetMainApplicationHeader(m_pProcessedTab.Text);
				} 
				m_pLblImgPath.Text = f_pStrFileName;
				m_pStrOpenFileName = f_pStrFileName;
				
			}
			catch(Exception pExp)
			{
				MessageBox.Show(pExp.StackTrace);
				MessageBox.Show(pExp.Message);
			}
		}
		public void pnlImagingView_Click(System.Object sender, System.EventArgs e)
		{
            // A click zooms only when no crop edge is under the pointer, so clicks aimed at an
            // edge do not also zoom.
            if (MovingLine.None == m_canMove)
            {
                ZoomInZoomOut();
            }
      
		}

		private string GetStringLiteral(string f_pStrLiteralId)
		{
			return CApplicationSettings.GetStringLiteral(f_pStrLiteralId);
		}

		/// <summary>
		/// Index 0 is the baseline tab and index 1 the processed tab. Any exception while switching
		/// is ignored.
		/// </summary>
		public void ChangeFoucsOfTabPage(bool f_bIsBaseline)
		{
			try
			{
				if (f_bIsBaseline == true)
				{
					m_ptbCtrlImageOps.SelectedIndex = 0;
					m_pBaselineTab.Focus();
				}
				else
				{
					m_ptbCtrlImageOps.SelectedIndex = 1;
					m_pProcessedTab.Focus();
				}
			}
			catch (System.Exception)
			{
			}
		}		

		/// <summary>
		/// Sets the wait or default cursor on the tab control, the selected tab, its panel and its
		/// picture box; indexes other than 0 and 1 change nothing. The mouse-move handlers report
		/// coordinates only under the default cursor, so a wait cursor also stops that reporting.
		/// </summary>
		public void SetPanelCursor(bool f_bIsProcessingOn)
		{
			if(m_ptbCtrlImageOps.SelectedIndex == 0)
			{
				if(f_bIsProcessingOn == true)
				{
					m_ptbCtrlImageOps.Cursor = Cursors.WaitCursor;
					m_pBaselineTab.Cursor = Cursors.WaitCursor;
					m_pPnlImageView.Cursor = Cursors.WaitCursor;
					m_pPicImageView.Cursor = Cursors.WaitCursor;
				}
				else
				{
					m_ptbCtrlImageOps.Cursor = Cursors.Default;
					m_pBaselineTab.Cursor = Cursors.Default;
					m_pPicImageView.Cursor = Cursors.Default;
					m_pPnlImageView.Cursor = Cursors.Default;
				}
			}
			else if(m_ptbCtrlImageOps.SelectedIndex == 1)
			{

				if(f_bIsProcessingOn == true)
				{
					m_ptbCtrlImageOps.Cursor = Cursors.WaitCursor;
					m_pProcessedTab.Cursor = Cursors.WaitCursor;
					m_pPnlProcessedImageView.Cursor = Cursors.WaitCursor;
					m_pPicProcessedImageView.Cursor = Cursors.WaitCursor;
				}
				else
				{
					m_ptbCtrlImageOps.Cursor = Cursors.Default;
					m_pProcessedTab.Cursor = Cursors.Default;
					m_pPnlProcessedImageView.Cursor = Cursors.Default;
					m_pPicProcessedImageView.Cursor = Cursors.Default;
				}
			}
		}

		private void m_pPnlImageView_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void m_pPnlProcessedImageView_Click(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			switch(e.Button)
			{
				case System.Windows.Forms.MouseButtons.Left :    
					m_MouseButton = MouseButton.LeftButton; 
					break;
				case System.Windows.Forms.MouseButtons.Right :    
					m_MouseButton = MouseButton.RightButton; 
					break;
				default :   
					m_MouseButton = MouseButton.MiddleButton; 
					break;
			}

			// The button is recorded first so that ZoomInZoomOut knows the direction. With spot
			// magnify on, the click does not zoom.
			if (false == spotMagnifyStatus)
			{
				ZoomInZoomOut();
			}
		}

		private void frmImageOperations_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			EventForKeyDown(sender, e, false);
		}

		private void m_pPicProcessedImageView_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			frmApplicationWindow l_frmParent;

			int l_nValX, l_nValY;
			int l_nHt = 0, l_nWid = 0;
			m_Img = m_pPicProcessedImageView.Image;
			m_tempbitmap = m_Img as Bitmap;
			// Reports only while a capture button is enabled or Module.g_bDeviceStatus is false.
			if (m_pBtnCaptureImage.Enabled == true || m_pBtnCaptureProcess.Enabled == true || !Module.g_bDeviceStatus)
			{
				if (m_pPicProcessedImageView != null && m_pPicProcessedImageView.Image != null)
				{
					l_nWid = m_pPicProcessedImageView.Image.Width;
					l_nHt = m_pPicProcessedImageView.Image.Height;
				}

				if (System.Windows.Forms.Cursors.Default == m_pPicProcessedImageView.Cursor && null != e)
				{
					l_frmParent = this.MdiParent as frmApplicationWindow;
					if (null != l_frmParent)
					{
						if (null != l_frmParent.m_panel2)
						{
							// Converts the pointer to image coordinates with the processed zoom.
							// For example, at 50 percent a pointer at x = 100 reports 200. Values
							// outside 0 to the maximum image size clear the panel.
							l_nValX = (int) System.Math.Round((float) e.X * 100 / m_dProcessedZoomPercentage) ;
							l_nValY = (int) System.Math.Round((float) e.Y * 100 / m_dProcessedZoomPercentage) ;

							if ((l_nValX <= m_nMaxImgWidth && l_nValY <= m_nMaxImgHeight) && (l_nValX >= 0 && l_nValY >= 0))
							{
								l_frmParent.m_panel2.Text = string.Format("( {0},{1} )", System.Convert.ToString(l_nValX), System.Convert.ToString(l_nValY));
							}
							else
							{
								l_frmParent.m_panel2.Text = "";
							}
						}
						
						if((null != m_Img) && (null != m_tempbitmap) && (null != m_tempbitmap))
						{
							// The colour is read with GetPixel at the raw pointer position and
							// only strictly inside the image, so row and column 0 fall to the
							// outside case. Outside, the panel shows White and the coordinates are
							// cleared.
							if (e.X > 0 && e.Y > 0 && e.X < l_nWid && e.Y < l_nHt)
							{
								m_Color = m_tempbitmap.GetPixel(e.X, e.Y);
								if (null != l_frmParent.m_panel4)
								{
									l_frmParent.m_panel4.Width = 190;
									l_frmParent.m_panel4.Text = m_Color.ToString();
								}
							}
							else
							{
								m_Color = System.Drawing.Color.White;
								if (null != l_frmParent.m_panel4)
								{
									l_frmParent.m_panel4.Width = 190;
									l_frmParent.m_panel4.Text = m_Color.ToString();
								}
															
								if (null != l_frmParent.m_panel2)
								{
									l_frmParent.m_panel2.Text = " ";
								}
							}

						}
						// Dragging with the button held updates the magnified view.
						if (MouseState.MouseDown == m_MouseState)
						{
							MagnifyImage(e);
						}
					}
				}
			}
		}
		
		private void m_pPicImageView_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			frmApplicationWindow l_frmParent;
			int l_nValX, l_nValY;
			Point l_MousePoint;
			int l_nHt = 0, l_nWid = 0;
			m_Img = m_pPicImageView.Image;
			m_tempbitmap = m_Img as Bitmap;
			if (m_pBtnCaptureImage.Enabled == true || m_pBtnCaptureProcess.Enabled == true || !Module.g_bDeviceStatus)
			{



				if (m_pPicImageView != null && m_pPicImageView.Image != null)
				{
					l_nWid = m_pPicImageView.Image.Width;
					l_nHt = m_pPicImageView.Image.Height;
				}

				if (System.Windows.Forms.Cursors.Default == m_pPicImageView.Cursor)
				{
					l_frmParent = this.MdiParent as frmApplicationWindow;
					if (null != l_frmParent)
					{
						if (null != l_frmParent.m_panel2)
						{
							// Takes the pointer from Control.MousePosition mapped into the picture
							// box, not from e, and uses the baseline zoom. Here m_panel4 is used
							// without a null check.
							l_MousePoint = Control.MousePosition;
							l_MousePoint = m_pPicImageView.PointToClient(l_MousePoint);
							l_nValX = (int) System.Math.Round((float) l_MousePoint.X * 100 / m_dBaseZoomPercentage) ;
							l_nValY = (int) System.Math.Round((float) l_MousePoint.Y * 100 / m_dBaseZoomPercentage);

							if ((l_nValX <= m_nMaxImgWidth && l_nValY <= m_nMaxImgHeight) && (l_nValX >= 0 && l_nValY >= 0))
							{
								l_frmParent.m_panel2.Text = string.Format("( {0},{1} )", System.Convert.ToString(l_nValX), System.Convert.ToString(l_nValY));
							}
							else
							{
								l_frmParent.m_panel2.Text = "";
							}

						}

						if (m_Img != null && m_tempbitmap != null)
						{
							if (e.X > 0 && e.Y > 0 && e.X < l_nWid && e.Y < l_nHt)
							{
								m_Color = m_tempbitmap.GetPixel(e.X, e.Y);
								l_frmParent.m_panel4.Width = 190;
								l_frmParent.m_panel4.Text = m_Color.ToString();
							}
							else
							{
								m_Color = System.Drawing.Color.White;
								l_frmParent.m_panel4.Width = 190;
								l_frmParent.m_panel4.Text = m_Color.ToString();
								l_frmParent.m_panel2.Text = " ";
							}
						}

					}
				}
			}
		}
	
		private void m_pPicImageView_MouseLeave(System.Object sender, System.EventArgs e)
		{

			// Clears the panels unless the wait cursor is showing. The processed handler below
			// clears only under the default cursor.
			if (System.Windows.Forms.Cursors.WaitCursor != m_pPicImageView.Cursor)
			{
				frmApplicationWindow l_frmParent = (frmApplicationWindow) this.MdiParent;
				l_frmParent.m_panel2.Text = " ";
				l_frmParent.m_panel4.Text = " ";
			}
		}
		private void m_pPicProcessedImageView_MouseLeave(System.Object sender, System.EventArgs e)
		{

			if (System.Windows.Forms.Cursors.Default == m_pPicProcessedImageView.Cursor)
			{
				frmApplicationWindow l_frmParent = (frmApplicationWindow) this.MdiParent;
				l_frmParent.m_panel2.Text = " ";
				l_frmParent.m_panel4.Text = " ";
			}
		}

		
		private void frmFullScrnForm_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // F6 or Escape leave full screen and carry the spot-magnify state back to the parent.
            // Alt+F4 only hides, closes and disposes, without updating the parent's toolbar.
            if (e.KeyCode == System.Windows.Forms.Keys.F6 || e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                ExitFullScreenMode();
            }
            else
            {
                if (e.Alt == true && e.KeyCode == System.Windows.Forms.Keys.F4)
                {
                    m_pobjFullScreenFrm.Hide();
                    frmFullScrnForm.Close();
                    if (null != m_pobjFullScreenFrm)
                    {
                        m_pobjFullScreenFrm.Dispose();
                        m_pobjFullScreenFrm = null;
                    }
                }
            }
		}
		private void m_objBtExitFullScreen_Click(System.Object sender, System.EventArgs e)
		{
			ExitFullScreenMode();
		}
		
		private void FullScreenMenuOption_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

			//-----------------------------------------------------------------------------
			//Temp PictureBox&& Panel For Images

		public void tempPanel_Click(System.Object sender, System.EventArgs e)
		{
            if (tempPicBox != null)
            {
                ZoomInZoomOutTempPnl(tempPicBox);
            }
		}

		/// <summary>
		/// Does nothing in preview mode. Otherwise it shows a wait cursor while the full-screen box
		/// is resized and the baseline is reprocessed, so the scaled output matches the new size.
		/// </summary>
		void ZoomInZoomOutTempPnl(System.Windows.Forms.PictureBox picBox)
		{
			if (false == m_bIsPreviewModeOn)
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				ChangeTempPictureBoxSize(picBox);

				if (m_bBaselineImage)
				{
					UpdateImage(m_ImgAttributes);
				}

				this.Cursor = System.Windows.Forms.Cursors.Default;

			}
			


		}

		/// <summary>
		/// Scales by the longer side: zoom in uses (side + 100) / side and zoom out uses (side -
		/// 100) / side. A 400-pixel side gives 1.25 or 0.75, and a square image uses its width.
		/// RightButton is 2, so the AND test is non-zero only for RightButton (2 &amp; 1 and 2
		/// &amp; 0 are 0). MiddleButton changes nothing, and zooming out a 100-pixel side gives
		/// factor 0.
		/// </summary>
		private void ChangeTempPictureBoxSize(System.Windows.Forms.PictureBox pImageView)
		{
			double l_dVal;
			if (MouseButton.LeftButton == m_MouseButton && null != pImageView)
			{
				if (null != pImageView.Image)
				{
					if (pImageView.Image.Width > pImageView.Image.Height)
						l_dVal = (float) (pImageView.Image.Width + 100) / (float) pImageView.Image.Width;
					else if (pImageView.Image.Height > pImageView.Image.Width)
						l_dVal = (float) (pImageView.Image.Height + 100) / (float) pImageView.Image.Height;
					else
						l_dVal = (float) (pImageView.Image.Width + 100) / (float) pImageView.Image.Width;
					Decimal l_decFactor;
					l_decFactor = new System.Decimal(l_dVal);
					ChangeImageTempSize(l_decFactor, pImageView);
				}
			}
			if ((MouseButton.RightButton & m_MouseButton) != 0 && null != pImageView)
			{
				if (null != pImageView.Image)
				{
					if (pImageView.Image.Width > pImageView.Image.Height)
						l_dVal = (float) (pImageView.Image.Width - 100) / (float) pImageView.Image.Width;
					else if (pImageView.Image.Height > pImageView.Image.Width)
						l_dVal = (float) (pImageView.Image.Height - 100) / (float) pImageView.Image.Height;
					else
						l_dVal = (float) (pImageView.Image.Width - 100) / (float) pImageView.Image.Width;

					Decimal l_decFactor;
					l_decFactor = new System.Decimal(l_dVal);
					ChangeImageTempSize(l_decFactor, pImageView);
				}
			}
		}
		/// <summary>
		/// Refreshes the spot-magnify state from the full-screen option when it exists, then
		/// records the press, the grabbed crop edge and the button. With an image present and spot
		/// magnify on, it shows the zoom window at the pointer. tempPicBox must be non-null.
		/// </summary>
		public void pnlProcessedTemp_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (null != m_pobjFullScreenFrm)
			{
				UpdateSpotMagniftCurrState();
			}

			m_MouseState = MouseState.MouseDown;
			m_MovingLine = m_canMove;

			switch(e.Button)
			{
				case System.Windows.Forms.MouseButtons.Left :    
					m_MouseButton = MouseButton.LeftButton; 
					break;
				case System.Windows.Forms.MouseButtons.Right :    
					m_MouseButton = MouseButton.RightButton; 
					break;
				default :   
					m_MouseButton = MouseButton.MiddleButton; 
					break;
			}

			if (null != tempPicBox.Image && spotMagnifyStatus)
			{
				m_ZoomedImage.Show();

				MagnifyTempImage(e, tempPicBox);
			}
		}
		public void pnlProcessView_MouseLeave(System.Object sender, System.EventArgs e)
		{
			m_MouseState = MouseState.MouseUp;
			m_MovingLine = MovingLine.None;

			if ((MouseState.MouseUp == m_MouseState) && (spotMagnifyStatus == true))
			{
				m_ZoomedImage.Hide();
			}
		}
		public void SetCaptureBaselineButtonEnable()
		{
			m_pBtnCaptureImage.Enabled = true;
		}
		public void SetCaptureProcessedButtonEnable()
		{
			m_pBtnCaptureProcess.Enabled = true;
		}
		/// <summary>
		/// Updates the stored file size of the baseline or processed image.
		/// </summary>
		/// <param name="f_nTabIndex"></param>
		/// <param name="f_nFileSize"></param>
		public void UpdateFileSize(int f_nTabIndex, int f_nFileSize)
		{
			if (f_nTabIndex == 0)
			{
				m_nBaseLineImgSize = f_nFileSize;
				UpdateImageSizeInBytes(m_nBaseLineImgSize);
			}
			else if (f_nTabIndex == 1)
			{
				m_nProcessImgSize = f_nFileSize;
				UpdateImageSizeInBytes(m_nProcessImgSize);
			}

		}


		private void m_ptbCtrlImageOps_Leave(System.Object sender, System.EventArgs e)
		{

		}

		private void m_ptbCtrlImageOps_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void m_ptbCtrlImageOps_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void m_ptbCtrlImageOps_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Tab without Shift moves through two stops using the static counter, and only while
			// the left dock bar handle is set. Shift+Tab focuses the auto-fit checkbox and resets
			// the counter to 0.
			if(e.KeyCode == System.Windows.Forms.Keys.Tab && e.Shift != true)
			{
				if(null != m_pnlLeftDockBar)
				{
					m_iTempCouter = m_iTempCouter + 1;
					if(m_iTempCouter == 1)
					{
						m_ptbCtrlImageOps.Focus();
					}
					else if(m_iTempCouter == 2)
					{
						m_trvLeftDisplay.Focus();
						m_iTempCouter = 0;
					}
					else
					{
						m_iTempCouter = 0;
					}
				}
			}
			else
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Tab && e.Shift)
				{
					if(null != m_pchkImgAutoFitImg)
					{
						m_iTempCouter = m_iTempCouter + 1;
						m_pchkImgAutoFitImg.Focus();
						m_iTempCouter = 0;
					}
				}
			}
		}

		public enum ImageMode
		{
			PREVIEW_MODE = 1,
			SNAPSHOT_MODE = 0
		}

		public delegate void ImagingFormEventHandler(object sender, int eventIndex);

		/// <summary>
		/// Values are used both with equality tests and as bit flags in ChangeTempPictureBoxSize,
		/// where only RightButton's value 2 survives the AND with 2.
		/// </summary>
		private enum MouseButton
		{
			RightButton = 2,
			MiddleButton = 1,
			LeftButton = 0
		}

		private enum MouseCursor
		{
			NESW = 4,
			NWSE = 3,
			NS = 2,
			WE = 1,
			Normal = 0
		}

		private enum MouseState
		{
			MouseUp = 1,
			MouseDown = 0
		}

		/// <summary>
		/// Which crop edge is being dragged; None means no drag, and clicks may zoom.
		/// </summary>
		private enum MovingLine
		{
			BottomLine = 4,
			TopLine = 3,
			RightLine = 2,
			LeftLine = 1,
			None = 0
		}

		/// <summary>
		/// Passed to subscribers of m_pEventHandler as int values through RaiseImagingFormEvent.
		/// </summary>
		public enum m_ImagingEvents
		{
			EV_HIDE_TOOLBAR = 6,
			EV_SHOW_TOOLBAR = 5,
			EV_OPEN_NEW_WINDOW_PROCESSED = 4,
			EV_OPEN_NEW_WINDOW_BASELINE = 3,
			EV_HIDE_PORT_SETTING_WINDOW = 2,
			EV_SHOW_PORT_SETTING_WINDOW = 1
		}
	}		
		
}
