/*
 * Defines a small always-on-top, fixed-border panel with a spot-magnify toggle (a checkbox drawn
 * as a button) and an exit button, both public so code outside the class can reach them. Its
 * Closing handler cancels every close request, so the form stays alive and has to be hidden rather
 * than closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace VisualXpress
{
	/// <summary>
	/// Summary description for FullScreenMenu.
	/// </summary>
	public partial class FullScreenMenuOption : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.CheckBox m_objbtSpoyMagnify;
		public System.Windows.Forms.Button	m_objBtExitFullScreen;
		/// <summary>
		/// Starts false in the constructor, and nothing in this class ties it to the toggle's
		/// Checked state, so callers keep the two in step through CurrentSpotMagnifyState.
		/// </summary>
		private bool	m_bCurrentSpotMagnifyState;

		public FullScreenMenuOption()
		{
			InitializeComponent();
			m_bCurrentSpotMagnifyState = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		public bool CurrentSpotMagnifyState
		{
			get{return m_bCurrentSpotMagnifyState;}
			set{m_bCurrentSpotMagnifyState = value;}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_objbtSpoyMagnify = new System.Windows.Forms.CheckBox();
			this.m_objBtExitFullScreen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_objbtSpoyMagnify
			// 
			this.m_objbtSpoyMagnify.Appearance = System.Windows.Forms.Appearance.Button;
			this.m_objbtSpoyMagnify.Location = new System.Drawing.Point(0, 0);
			this.m_objbtSpoyMagnify.Name = "m_objbtSpoyMagnify";
			this.m_objbtSpoyMagnify.Size = new System.Drawing.Size(128, 24);
			this.m_objbtSpoyMagnify.TabIndex = 0;
			this.m_objbtSpoyMagnify.Text = "&Spot Magnify On";
			this.m_objbtSpoyMagnify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_objbtSpoyMagnify.CheckedChanged += new System.EventHandler(this.m_objbtSpoyMagnify_CheckedChanged);
			// 
			// m_objBtExitFullScreen
			// 
			this.m_objBtExitFullScreen.Location = new System.Drawing.Point(0, 24);
			this.m_objBtExitFullScreen.Name = "m_objBtExitFullScreen";
			this.m_objBtExitFullScreen.Size = new System.Drawing.Size(128, 24);
			this.m_objBtExitFullScreen.TabIndex = 1;
			this.m_objBtExitFullScreen.Text = "Exit Full Screen";
			// 
			// FullScreenMenuOption
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(122, 48);
			this.ControlBox = false;
			this.Controls.Add(this.m_objBtExitFullScreen);
			this.Controls.Add(this.m_objbtSpoyMagnify);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FullScreenMenuOption";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Full Screen";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FullScreenMenuOption_Closing);
			this.Load += new System.EventHandler(this.FullScreenMenuOption_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void FullScreenMenuOption_Load(object sender, System.EventArgs e)
		{
		
		}

		private void FullScreenMenuOption_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
		}
	}
}
