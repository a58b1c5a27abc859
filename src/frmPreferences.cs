/*
 * Preferences dialog that, on OK, saves the comm-port text and four checkbox states under the
 * Preferences settings path, storing each checkbox as 1 or 0. OK and Cancel carry DialogResult
 * values and are the form's accept and cancel buttons, so Enter and Escape act through them.
 * MultipleWindow reads the new-image-window checkbox directly, so it reports the box as it is when
 * read.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Win32;

namespace VisualXpress
{
	public class frmPreferences : System.Windows.Forms.Form
	{
		RegistryKey	reg;
		public bool MultipleWindow
		{
			get{return m_chkCreatImgWind.Checked;}
		}

		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label m_lCommport;
		private System.Windows.Forms.ComboBox m_cbCommPort;
		private System.Windows.Forms.CheckBox m_chkAutoDetect;
		private System.Windows.Forms.Button m_btnOk;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.GroupBox m_gbStartSettings;
        private System.Windows.Forms.CheckBox m_chkCreatImgWind;
        private System.Windows.Forms.GroupBox m_pGrpScanData;
        private System.Windows.Forms.GroupBox m_pGrpImaging;
        private System.Windows.Forms.CheckBox m_pChkPromptOnUpdate;
        private System.Windows.Forms.CheckBox m_pChkDontAskAgain;
        private System.Windows.Forms.GroupBox m_pGrpFileSave;

		public frmPreferences()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.m_lCommport = new System.Windows.Forms.Label();
			this.m_cbCommPort = new System.Windows.Forms.ComboBox();
			this.m_chkAutoDetect = new System.Windows.Forms.CheckBox();
			this.m_btnOk = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_gbStartSettings = new System.Windows.Forms.GroupBox();
			this.m_chkCreatImgWind = new System.Windows.Forms.CheckBox();
			this.m_pGrpScanData = new System.Windows.Forms.GroupBox();
			this.m_pGrpImaging = new System.Windows.Forms.GroupBox();
			this.m_pChkPromptOnUpdate = new System.Windows.Forms.CheckBox();
			this.m_pGrpFileSave = new System.Windows.Forms.GroupBox();
			this.m_pChkDontAskAgain = new System.Windows.Forms.CheckBox();
			this.m_gbStartSettings.SuspendLayout();
			this.m_pGrpScanData.SuspendLayout();
			this.m_pGrpImaging.SuspendLayout();
			this.m_pGrpFileSave.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_lCommport
			// 
			this.m_lCommport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_lCommport.Location = new System.Drawing.Point(16, 19);
			this.m_lCommport.Name = "m_lCommport";
			this.m_lCommport.Size = new System.Drawing.Size(64, 16);
			this.m_lCommport.TabIndex = 0;
			this.m_lCommport.Text = "Comm Port :";
			// 
			// m_cbCommPort
			// 
			this.m_cbCommPort.Location = new System.Drawing.Point(88, 17);
			this.m_cbCommPort.Name = "m_cbCommPort";
			this.m_cbCommPort.Size = new System.Drawing.Size(88, 21);
			this.m_cbCommPort.TabIndex = 1;
			// 
			// m_chkAutoDetect
			// 
			this.m_chkAutoDetect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_chkAutoDetect.Location = new System.Drawing.Point(8, 24);
			this.m_chkAutoDetect.Name = "m_chkAutoDetect";
			this.m_chkAutoDetect.Size = new System.Drawing.Size(176, 24);
			this.m_chkAutoDetect.TabIndex = 6;
			this.m_chkAutoDetect.Text = "Auto Detect Device On Launch";
			// 
			// m_btnOk
			// 
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_btnOk.Location = new System.Drawing.Point(32, 301);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Size = new System.Drawing.Size(72, 24);
			this.m_btnOk.TabIndex = 12;
			this.m_btnOk.Text = "OK";
			this.m_btnOk.Click += new System.EventHandler(this.OnOk_Click);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_btnCancel.Location = new System.Drawing.Point(128, 301);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(72, 24);
			this.m_btnCancel.TabIndex = 13;
			this.m_btnCancel.Text = "Cancel";
			this.m_btnCancel.Click += new System.EventHandler(this.OnCancel_Click);
			// 
			// m_gbStartSettings
			// 
			this.m_gbStartSettings.Controls.Add(this.m_chkAutoDetect);
			this.m_gbStartSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_gbStartSettings.Location = new System.Drawing.Point(16, 46);
			this.m_gbStartSettings.Name = "m_gbStartSettings";
			this.m_gbStartSettings.Size = new System.Drawing.Size(208, 56);
			this.m_gbStartSettings.TabIndex = 15;
			this.m_gbStartSettings.TabStop = false;
			this.m_gbStartSettings.Text = "Startup Settings";
			// 
			// m_chkCreatImgWind
			// 
			this.m_chkCreatImgWind.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_chkCreatImgWind.Location = new System.Drawing.Point(8, 24);
			this.m_chkCreatImgWind.Name = "m_chkCreatImgWind";
			this.m_chkCreatImgWind.Size = new System.Drawing.Size(192, 16);
			this.m_chkCreatImgWind.TabIndex = 15;
			this.m_chkCreatImgWind.Text = "Always Create New Image Window";
			// 
			// m_pGrpScanData
			// 
			this.m_pGrpScanData.Controls.Add(this.m_chkCreatImgWind);
			this.m_pGrpScanData.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_pGrpScanData.Location = new System.Drawing.Point(16, 109);
			this.m_pGrpScanData.Name = "m_pGrpScanData";
			this.m_pGrpScanData.Size = new System.Drawing.Size(208, 56);
			this.m_pGrpScanData.TabIndex = 16;
			this.m_pGrpScanData.TabStop = false;
			this.m_pGrpScanData.Text = "Scan Data";
			// 
			// m_pGrpImaging
			// 
			this.m_pGrpImaging.Controls.Add(this.m_pChkPromptOnUpdate);
			this.m_pGrpImaging.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_pGrpImaging.Location = new System.Drawing.Point(16, 171);
			this.m_pGrpImaging.Name = "m_pGrpImaging";
			this.m_pGrpImaging.Size = new System.Drawing.Size(208, 56);
			this.m_pGrpImaging.TabIndex = 17;
			this.m_pGrpImaging.TabStop = false;
			this.m_pGrpImaging.Text = "Imaging";
			// 
			// m_pChkPromptOnUpdate
			// 
			this.m_pChkPromptOnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_pChkPromptOnUpdate.Location = new System.Drawing.Point(8, 24);
			this.m_pChkPromptOnUpdate.Name = "m_pChkPromptOnUpdate";
			this.m_pChkPromptOnUpdate.Size = new System.Drawing.Size(192, 16);
			this.m_pChkPromptOnUpdate.TabIndex = 0;
			this.m_pChkPromptOnUpdate.Text = "Prompt Before Updating Images";
			// 
			// m_pGrpFileSave
			// 
			this.m_pGrpFileSave.Controls.Add(this.m_pChkDontAskAgain);
			this.m_pGrpFileSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_pGrpFileSave.Location = new System.Drawing.Point(16, 235);
			this.m_pGrpFileSave.Name = "m_pGrpFileSave";
			this.m_pGrpFileSave.Size = new System.Drawing.Size(208, 56);
			this.m_pGrpFileSave.TabIndex = 18;
			this.m_pGrpFileSave.TabStop = false;
			this.m_pGrpFileSave.Text = "File Save";
			// 
			// m_pChkDontAskAgain
			// 
			this.m_pChkDontAskAgain.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_pChkDontAskAgain.Location = new System.Drawing.Point(8, 24);
			this.m_pChkDontAskAgain.Name = "m_pChkDontAskAgain";
			this.m_pChkDontAskAgain.Size = new System.Drawing.Size(192, 16);
			this.m_pChkDontAskAgain.TabIndex = 0;
			this.m_pChkDontAskAgain.Text = "Don\'t Ask Again On Close";
			// 
			// frmPreferences
			// 
			this.AcceptButton = this.m_btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(242, 336);
			this.Controls.Add(this.m_pGrpFileSave);
			this.Controls.Add(this.m_pGrpImaging);
			this.Controls.Add(this.m_pGrpScanData);
			this.Controls.Add(this.m_gbStartSettings);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnOk);
			this.Controls.Add(this.m_cbCommPort);
			this.Controls.Add(this.m_lCommport);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPreferences";
			this.Text = "Preferences";
			this.Load += new System.EventHandler(this.frmPreferences_Load);
			this.m_gbStartSettings.ResumeLayout(false);
			this.m_pGrpScanData.ResumeLayout(false);
			this.m_pGrpImaging.ResumeLayout(false);
			this.m_pGrpFileSave.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void frmPreferences_Load(object sender, System.EventArgs e)
		{	
		}

		private void OnOk_Click(object sender, System.EventArgs e)
		{
			// The combo box text is saved as typed or selected, without checking it against any
			// list of ports.
			string strComm = m_cbCommPort.Text;
            if (strComm != null)
            {
                CApplicationSettings.WriteSetting("Preferences\\Commport", strComm);
            }
			// Each checkbox is written as an integer: checked writes 1 and unchecked writes 0.
			if ( m_chkAutoDetect.Checked )
				CApplicationSettings.WriteSetting("Preferences\\AutoDetectDevice", 1);
			else
				CApplicationSettings.WriteSetting("Preferences\\AutoDetectDevice", 0);
			if ( m_chkCreatImgWind.Checked )
				CApplicationSettings.WriteSetting("Preferences\\NewWindow", 1);
			else
				CApplicationSettings.WriteSetting("Preferences\\NewWindow", 0);

            if (m_pChkPromptOnUpdate.Checked)
                CApplicationSettings.WriteSetting("Preferences\\PromptBeforeImageUpdate", 1);
            else
                CApplicationSettings.WriteSetting("Preferences\\PromptBeforeImageUpdate", 0);

            // Besides saving the choice, the static flag on CApplicationSettings is updated so
            // code reading it sees the new value without reloading the setting.
            if (m_pChkDontAskAgain.Checked)
            {
                CApplicationSettings.WriteSetting("Preferences\\DontAskAgain", 1);
                CApplicationSettings.m_bIsDontAskAgain = true;
            }
            else
            {
                CApplicationSettings.WriteSetting("Preferences\\DontAskAgain", 0);
                CApplicationSettings.m_bIsDontAskAgain = false;
            }

		}

		/// <summary>
		/// Nothing is written here; the explicit Close also ends the form when it is not shown as a
		/// dialog.
		/// </summary>
		private void OnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
