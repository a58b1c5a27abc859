/*
 * Shows a fixed, centered dialog with a picture box, a Print button and a Cancel button.
 * InitializeComponent builds these controls and wires the picture box's Paint, the Print click and
 * the form's Load to handlers of this class. Cancel only closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VisualXpress
{
	public partial class RS232BarCodeDlg : System.Windows.Forms.Form
	{
		#region Member Variables.
		private System.Windows.Forms.PictureBox m_PicBoxRS232BarCode;
		private System.Windows.Forms.Button m_btnPrint;
		private System.Windows.Forms.Button m_btnCancel;
		private Bitmap m_pImage;
		#endregion

		private System.ComponentModel.Container components = null;

		#region Constructor
		public RS232BarCodeDlg()
		{
			InitializeComponent();
		}
		#endregion

		#region Destructor
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Initialize Form Data.
		private void InitializeComponent()
		{
			this.m_PicBoxRS232BarCode = new System.Windows.Forms.PictureBox();
			this.m_btnPrint = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_PicBoxRS232BarCode
			// 
			this.m_PicBoxRS232BarCode.Location = new System.Drawing.Point(18, 8);
			this.m_PicBoxRS232BarCode.Name = "m_PicBoxRS232BarCode";
			this.m_PicBoxRS232BarCode.Size = new System.Drawing.Size(256, 208);
			this.m_PicBoxRS232BarCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.m_PicBoxRS232BarCode.TabIndex = 0;
			this.m_PicBoxRS232BarCode.TabStop = false;
			this.m_PicBoxRS232BarCode.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPicBox_Paint);
			// 
			// m_btnPrint
			// 
			this.m_btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_btnPrint.Location = new System.Drawing.Point(42, 232);
			this.m_btnPrint.Name = "m_btnPrint";
			this.m_btnPrint.Size = new System.Drawing.Size(80, 24);
			this.m_btnPrint.TabIndex = 1;
			this.m_btnPrint.Text = "Print";
			this.m_btnPrint.Click += new System.EventHandler(this.OnRS232Print_Click);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_btnCancel.Location = new System.Drawing.Point(162, 232);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(80, 24);
			this.m_btnCancel.TabIndex = 2;
			this.m_btnCancel.Text = "Cancel";
			this.m_btnCancel.Click += new System.EventHandler(this.OnCancel_Click);
			// 
			// RS232BarCodeDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 269);
			this.ControlBox = false;
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnPrint);
			this.Controls.Add(this.m_PicBoxRS232BarCode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RS232BarCodeDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RS232 Configuration Barcode";
			this.Load += new System.EventHandler(RS232BarCodeDlg_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Closing is the only action, so nothing is printed on this path.
		/// </summary>
		private void OnCancel_Click(object sender, System.EventArgs e)
		{		
			this.Close();
		}
		#endregion Event Handlers

		#region Get Specific string from Resourse File
		private string GetStringLiteral(string f_pStrLiteralId)
		{
			return CApplicationSettings.GetStringLiteral(f_pStrLiteralId);
		}
		#endregion Get specific string from resource file
	}
}
