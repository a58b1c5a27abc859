/*
 * The MDI main window loads a device description from an embedded resource when it is built and
 * opens the imaging view as a child on Load, taking over that view's menu. Check boxes in the
 * image settings panel pass their state on to the imaging view, and the view's show/hide events
 * switch the port settings panel and the toolbar. Selecting a tree node swaps between the imaging
 * view and a configuration page built from the device. Edits on that page are written back into
 * the device's current values.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VisualXpress
{
	/// <summary>
	/// The MDI main window: toolbar, status bar, the left tree, the port settings and image settings
	/// windows, and the imaging view and configuration page as children.
	/// </summary>
	public partial class frmApplicationWindow : System.Windows.Forms.Form
	{
		public const string APPLICATION_TITLE = "Scanner Tool";

		/// <summary>
		/// Stays null until Load runs, so every handler below that touches the view needs Load to
		/// have run first.
		/// </summary>
		internal frmImageOperations m_pFrmImaging;
		/// <summary>
		/// Null while no configuration page is open; the tree handler closes the old page before
		/// opening a new one.
		/// </summary>
		internal FormConfigure m_pFrmConfigure;
		/// <summary>
		/// Loaded once in the constructor and passed to each configuration page, so edits made on
		/// one page are seen by the next.
		/// </summary>
		internal Device m_pDevice;
		public bool m_bIsJPEGFileFormat;

		#region Handles for the views
		public ComboBox ComboHandel
		{
			get { return m_cbCommPort; }
		}

		public Panel PortSettingWinHandel
		{
			get { return m_pnlPortSettings; }
		}

		public ToolBar ToolBarHandel
		{
			get { return m_TBScn; }
		}

		public Panel LeftDockBarWinHandel
		{
			get { return m_pnlLeftDockBar; }
		}

		public Panel ImageSettingsWinHandel
		{
			get { return m_pnlImageSettings; }
		}

		public TreeView TreeViewLftDisplayHandle
		{
			get { return m_trvLeftDisplay; }
		}

		public CheckBox CheckAutoFitBoxHandel
		{
			get { return m_chkAutoFit; }
		}

		/// <summary>
		/// Setting Checked runs the matching CheckedChanged handler below only when the value
		/// actually changes.
		/// </summary>
		public bool DocFilterEnablerChkState
		{
			get { return m_chkDocFilterEnabler.Checked; }
			set { m_chkDocFilterEnabler.Checked = value; }
		}

		public bool GammaCorrEnablerChkState
		{
			get { return m_chkGammaCorrEnabler.Checked; }
			set { m_chkGammaCorrEnabler.Checked = value; }
		}

		public bool EdgeSharpeningEnablerChkState
		{
			get { return m_chkEdgeSharpEnabler.Checked; }
			set { m_chkEdgeSharpEnabler.Checked = value; }
		}
		#endregion

		public frmApplicationWindow()
		{
			InitializeComponent();
			// If no resource has this name, the stream is null and the StreamReader constructor
			// throws, so the window is not built.
			using (StreamReader l_Reader = new StreamReader(typeof(frmApplicationWindow).Assembly.GetManifestResourceStream("VisualXpress.Device.txt")))
			{
				m_pDevice = Device.Load(l_Reader);
			}
		}

		/// <summary>
		/// Opens the imaging view maximised, with its menu as the menu bar.
		/// </summary>
		private void frmApplicationWindow_Load(object sender, System.EventArgs e)
		{
			m_pFrmImaging = new frmImageOperations();
			m_pFrmImaging.MdiParent = this;
			// Subscribed before Show, so visibility events raised while the view opens already
			// reach this window.
			m_pFrmImaging.m_pEventHandler += new frmImageOperations.ImagingFormEventHandler(this.OnImagingFormEvent);
			m_pFrmImaging.SetAutoFit(m_chkAutoFit.Checked);
			m_pFrmImaging.m_pMnuImgView.MenuItems.Add(m_mnuScnViewOnSpotMag);
			this.Menu = m_pFrmImaging.MainMenu;
			m_pFrmImaging.WindowState = FormWindowState.Maximized;
			m_pFrmImaging.Show();
		}

		private void OnImagingFormEvent(object sender, int eventIndex)
		{
			frmImageOperations.m_ImagingEvents l_Event = (frmImageOperations.m_ImagingEvents) eventIndex;
			// Each show/hide pair sets one visibility flag: true for the show event, false for the
			// hide event; other events fall through both checks.
			if (frmImageOperations.m_ImagingEvents.EV_SHOW_PORT_SETTING_WINDOW == l_Event || frmImageOperations.m_ImagingEvents.EV_HIDE_PORT_SETTING_WINDOW == l_Event)
				m_pnlPortSettings.Visible = (frmImageOperations.m_ImagingEvents.EV_SHOW_PORT_SETTING_WINDOW == l_Event);
			if (frmImageOperations.m_ImagingEvents.EV_SHOW_TOOLBAR == l_Event || frmImageOperations.m_ImagingEvents.EV_HIDE_TOOLBAR == l_Event)
				m_TBScn.Visible = (frmImageOperations.m_ImagingEvents.EV_SHOW_TOOLBAR == l_Event);
		}

		#region Spot magnify
		private void m_TBScn_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == m_TBSpotMagnify)
				SetSpotMagnify(m_TBSpotMagnify.Pushed);
		}

		private void m_mnuScnViewOnSpotMag_Click(object sender, System.EventArgs e)
		{
			// The menu item flips the view's current state, so two clicks bring it back to where
			// it started.
			SetSpotMagnify(!m_pFrmImaging.SpotMagnifyStatus);
		}

		/// <summary>
		/// Turns spot magnify on or off in the view and shows the state in the toolbar button and
		/// the menu item.
		/// </summary>
		private void SetSpotMagnify(bool f_bIsOn)
		{
			m_pFrmImaging.SpotMagnifyStatus = f_bIsOn;
			m_pFrmImaging.FullScreenOnSpotStatus(f_bIsOn);
			// The on and off states each pick their own image from the toolbar's image list.
			m_TBSpotMagnify.ImageIndex = f_bIsOn ? 18 : 17;
			m_TBSpotMagnify.Pushed = f_bIsOn;
			m_mnuScnViewOnSpotMag.VxCaption = f_bIsOn ? "Spot Magnify On" : "Spot Magnify Off";
		}
		#endregion

		#region Image settings window
		private void m_chkDocFilterEnabler_CheckedChanged(object sender, System.EventArgs e)
		{
			// The view's handler runs before the new state is copied across.
			m_pFrmImaging.chkDocFilter_CheckedChanged();
			m_pFrmImaging.DocFilterChkState = m_chkDocFilterEnabler.Checked;
		}

		private void m_chkGammaCorrEnabler_CheckedChanged(object sender, System.EventArgs e)
		{
			m_pFrmImaging.chkGammCorrection_CheckedChanged();
			m_pFrmImaging.GammCorrectionChkState = m_chkGammaCorrEnabler.Checked;
		}

		private void m_chkEdgeSharpEnabler_CheckedChanged(object sender, System.EventArgs e)
		{
			m_pFrmImaging.chkEdgeSharp_CheckedChanged();
			m_pFrmImaging.EdgeSharpChkState = m_chkEdgeSharpEnabler.Checked;
		}

		private void m_chkAutoFit_CheckedChanged(object sender, System.EventArgs e)
		{
			m_pFrmImaging.SetAutoFit(m_chkAutoFit.Checked);
			// The image is resized only when one is loaded, so toggling with an empty view changes
			// only the fit setting.
			if (null != m_pFrmImaging.m_pPicImageView.Image)
				m_pFrmImaging.AdjustSizeOfOpenImage();
		}

		private void m_cbFileFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only index 1 counts as JPEG; index 0, or -1 with nothing selected, gives false.
			m_bIsJPEGFileFormat = (1 == m_cbFileFormat.SelectedIndex);
			m_pFrmImaging.InvokeUpdateImage();
		}
		#endregion

		#region Configuration page
		/// <summary>
		/// The Imaging node brings up the imaging view; the Configuration node builds the page
		/// for the device again. An edit still focused on the page left is kept first.
		/// </summary>
		private void m_trvLeftDisplay_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (null != m_pFrmConfigure)
			{
				// Raised before Close, so an edit still focused on the old page is stored in the
				// device first.
				m_pFrmConfigure.RaiseLeaveFocusEvent();
				m_pFrmConfigure.Close();
				m_pFrmConfigure = null;
			}
			// The second root node opens the page; any other node, including child nodes, brings
			// up the imaging view, and the tree needs at least two root nodes.
			if (e.Node == m_trvLeftDisplay.Nodes[1])
			{
				m_pFrmConfigure = new FormConfigure(m_pDevice);
				m_pFrmConfigure.MdiParent = this;
				m_pFrmConfigure.m_pEventHandler += new FormConfigure.ConfigureFormEventHandler(this.OnConfigureFormEvent);
				m_pFrmConfigure.Show();
			}
			else
			{
				m_pFrmImaging.Activate();
			}
		}

		/// <summary>
		/// Stores the new value of an edit, combo, radio button or check box of the page into the
		/// device.
		/// </summary>
		private void OnConfigureFormEvent(object sender, int eventIndex, System.EventArgs e)
		{
			// The sender must be a control whose Tag holds a DeviceSetting; otherwise these casts
			// throw.
			Control l_pControl = (Control) sender;
			DeviceSetting l_pSetting = (DeviceSetting) l_pControl.Tag;
			CheckBox l_pCheckBox = l_pControl as CheckBox;
			string l_strValue;
			switch ((FormConfigure.m_configureEvents) eventIndex)
			{
				case FormConfigure.m_configureEvents.EV_TEXT_BOX_CHANGED:
					l_strValue = l_pControl.Text;
					break;
				case FormConfigure.m_configureEvents.EV_COMBOBOX_CHANGED:
				case FormConfigure.m_configureEvents.EV_BUTTON_CLICK:
					// A check box stores "1" or "0"; a combo or radio button maps its shown text
					// to a value through the setting's descriptions.
					l_strValue = (null != l_pCheckBox) ? (l_pCheckBox.Checked ? "1" : "0") : l_pSetting.GetValueOfDescription(l_pControl.Text);
					break;
				default:
					// Any other event leaves the device's values unchanged.
					return;
			}
			m_pDevice.m_htCurrentValues[l_pSetting.m_strName] = l_strValue;
		}
		#endregion
	}
}
