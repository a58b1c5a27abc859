namespace VisualXpress
{
	public partial class frmApplicationWindow
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ToolBar m_TBScn;
		public System.Windows.Forms.ToolBarButton m_TBSpotMagnify;
		public VxMenuItem m_mnuScnViewOnSpotMag;
		private System.Windows.Forms.StatusBar m_StatusBar;
		public System.Windows.Forms.StatusBarPanel m_panel1;
		public System.Windows.Forms.StatusBarPanel m_panel2;
		public System.Windows.Forms.StatusBarPanel m_panel3;
		public System.Windows.Forms.StatusBarPanel m_panel4;
		private System.Windows.Forms.Panel m_pnlLeftDockBar;
		private System.Windows.Forms.TreeView m_trvLeftDisplay;
		private System.Windows.Forms.Panel m_pnlPortSettings;
		private System.Windows.Forms.Label m_pLblCommPort;
		private System.Windows.Forms.ComboBox m_cbCommPort;
		private System.Windows.Forms.Panel m_pnlImageSettings;
		private System.Windows.Forms.CheckBox m_chkDocFilterEnabler;
		private System.Windows.Forms.CheckBox m_chkGammaCorrEnabler;
		private System.Windows.Forms.CheckBox m_chkEdgeSharpEnabler;
		private System.Windows.Forms.CheckBox m_chkAutoFit;
		private System.Windows.Forms.ComboBox m_cbFileFormat;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_TBScn = new System.Windows.Forms.ToolBar();
			this.m_TBSpotMagnify = new System.Windows.Forms.ToolBarButton();
			this.m_mnuScnViewOnSpotMag = new VxMenuItem("Spot Magnify Off");
			this.m_StatusBar = new System.Windows.Forms.StatusBar();
			this.m_panel1 = new System.Windows.Forms.StatusBarPanel();
			this.m_panel2 = new System.Windows.Forms.StatusBarPanel();
			this.m_panel3 = new System.Windows.Forms.StatusBarPanel();
			this.m_panel4 = new System.Windows.Forms.StatusBarPanel();
			this.m_pnlLeftDockBar = new System.Windows.Forms.Panel();
			this.m_trvLeftDisplay = new System.Windows.Forms.TreeView();
			this.m_pnlPortSettings = new System.Windows.Forms.Panel();
			this.m_pLblCommPort = new System.Windows.Forms.Label();
			this.m_cbCommPort = new System.Windows.Forms.ComboBox();
			this.m_pnlImageSettings = new System.Windows.Forms.Panel();
			this.m_chkDocFilterEnabler = new System.Windows.Forms.CheckBox();
			this.m_chkGammaCorrEnabler = new System.Windows.Forms.CheckBox();
			this.m_chkEdgeSharpEnabler = new System.Windows.Forms.CheckBox();
			this.m_chkAutoFit = new System.Windows.Forms.CheckBox();
			this.m_cbFileFormat = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// m_TBScn
			// 
			this.m_TBScn.Buttons.Add(this.m_TBSpotMagnify);
			this.m_TBScn.ShowToolTips = true;
			this.m_TBScn.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.m_TBScn.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.m_TBScn_ButtonClick);
			// 
			// m_TBSpotMagnify
			// 
			this.m_TBSpotMagnify.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.m_TBSpotMagnify.Text = "Spot Magnify";
			this.m_TBSpotMagnify.ToolTipText = "Spot Magnify";
			// 
			// m_mnuScnViewOnSpotMag
			// 
			this.m_mnuScnViewOnSpotMag.Click += new System.EventHandler(this.m_mnuScnViewOnSpotMag_Click);
			// 
			// m_StatusBar
			// 
			this.m_StatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.m_panel1, this.m_panel2, this.m_panel3, this.m_panel4});
			this.m_StatusBar.ShowPanels = true;
			this.m_panel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.m_panel2.Width = 120;
			this.m_panel3.Width = 100;
			this.m_panel4.Width = 190;
			// 
			// m_pnlLeftDockBar
			// 
			this.m_pnlLeftDockBar.Controls.Add(this.m_trvLeftDisplay);
			this.m_pnlLeftDockBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_pnlLeftDockBar.Width = 140;
			// 
			// m_trvLeftDisplay
			// 
			this.m_trvLeftDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_trvLeftDisplay.HideSelection = false;
			this.m_trvLeftDisplay.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
				new System.Windows.Forms.TreeNode("Imaging"), new System.Windows.Forms.TreeNode("Configuration")});
			this.m_trvLeftDisplay.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvLeftDisplay_AfterSelect);
			// 
			// m_pnlPortSettings
			// 
			this.m_pnlPortSettings.Controls.Add(this.m_pLblCommPort);
			this.m_pnlPortSettings.Controls.Add(this.m_cbCommPort);
			this.m_pnlPortSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_pnlPortSettings.Height = 32;
			// 
			// m_pLblCommPort
			// 
			this.m_pLblCommPort.Location = new System.Drawing.Point(8, 9);
			this.m_pLblCommPort.Size = new System.Drawing.Size(72, 16);
			this.m_pLblCommPort.Text = "Comm Port :";
			// 
			// m_cbCommPort
			// 
			this.m_cbCommPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbCommPort.Items.AddRange(new object[] { "COM1", "COM2", "COM3", "COM4" });
			this.m_cbCommPort.Location = new System.Drawing.Point(84, 6);
			this.m_cbCommPort.Size = new System.Drawing.Size(88, 21);
			// 
			// m_pnlImageSettings
			// 
			this.m_pnlImageSettings.Controls.Add(this.m_chkDocFilterEnabler);
			this.m_pnlImageSettings.Controls.Add(this.m_chkGammaCorrEnabler);
			this.m_pnlImageSettings.Controls.Add(this.m_chkEdgeSharpEnabler);
			this.m_pnlImageSettings.Controls.Add(this.m_chkAutoFit);
			this.m_pnlImageSettings.Controls.Add(this.m_cbFileFormat);
			this.m_pnlImageSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_pnlImageSettings.Height = 32;
			// 
			// m_chkDocFilterEnabler
			// 
			this.m_chkDocFilterEnabler.Location = new System.Drawing.Point(8, 6);
			this.m_chkDocFilterEnabler.Size = new System.Drawing.Size(120, 20);
			this.m_chkDocFilterEnabler.Text = "Document Filter";
			this.m_chkDocFilterEnabler.CheckedChanged += new System.EventHandler(this.m_chkDocFilterEnabler_CheckedChanged);
			// 
			// m_chkGammaCorrEnabler
			// 
			this.m_chkGammaCorrEnabler.Location = new System.Drawing.Point(136, 6);
			this.m_chkGammaCorrEnabler.Size = new System.Drawing.Size(130, 20);
			this.m_chkGammaCorrEnabler.Text = "Gamma Correction";
			this.m_chkGammaCorrEnabler.CheckedChanged += new System.EventHandler(this.m_chkGammaCorrEnabler_CheckedChanged);
			// 
			// m_chkEdgeSharpEnabler
			// 
			this.m_chkEdgeSharpEnabler.Location = new System.Drawing.Point(274, 6);
			this.m_chkEdgeSharpEnabler.Size = new System.Drawing.Size(130, 20);
			this.m_chkEdgeSharpEnabler.Text = "Edge Sharpening";
			this.m_chkEdgeSharpEnabler.CheckedChanged += new System.EventHandler(this.m_chkEdgeSharpEnabler_CheckedChanged);
			// 
			// m_chkAutoFit
			// 
			this.m_chkAutoFit.Checked = true;
			this.m_chkAutoFit.Location = new System.Drawing.Point(412, 6);
			this.m_chkAutoFit.Size = new System.Drawing.Size(80, 20);
			this.m_chkAutoFit.Text = "Auto Fit";
			this.m_chkAutoFit.CheckedChanged += new System.EventHandler(this.m_chkAutoFit_CheckedChanged);
			// 
			// m_cbFileFormat
			// 
			this.m_cbFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbFileFormat.Items.AddRange(new object[] { "BMP", "JPEG" });
			this.m_cbFileFormat.SelectedIndex = 0;
			this.m_cbFileFormat.Location = new System.Drawing.Point(500, 5);
			this.m_cbFileFormat.Size = new System.Drawing.Size(72, 21);
			this.m_cbFileFormat.SelectedIndexChanged += new System.EventHandler(this.m_cbFileFormat_SelectedIndexChanged);
			// 
			// frmApplicationWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1100, 720);
			this.Controls.Add(this.m_pnlLeftDockBar);
			this.Controls.Add(this.m_pnlImageSettings);
			this.Controls.Add(this.m_pnlPortSettings);
			this.Controls.Add(this.m_StatusBar);
			this.Controls.Add(this.m_TBScn);
			this.IsMdiContainer = true;
			this.Name = "frmApplicationWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = APPLICATION_TITLE;
			this.Load += new System.EventHandler(this.frmApplicationWindow_Load);
			this.ResumeLayout(false);
			this.m_cbCommPort.SelectedIndex = 0;
		}
		#endregion
	}
}
