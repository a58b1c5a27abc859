/*
 * Shows a fixed-size dialog that stacks the requested number of labels from the top and, unless it
 * is a message, places a progress bar below them. Callers reach the labels by index and drive the
 * bar through SetRange and SetPos. A static flag, shared by every instance, records a cancel:
 * Escape or Alt+F4 during a connection process, or closing before the bar reaches its maximum.
 */
namespace VisualXpress
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class FormConfigureProgressBar : Form
	{
		/// <summary>
		/// Static, so a cancel seen by one dialog stays visible to all until reset through
		/// EscKeyPress_Val.
		/// </summary>
		private static bool m_bIsEscPress;

		private static bool m_bIsConnectionProcess;

		private ProgressBar m_pPrgBar;

		private Font m_pHighlightFont;

		private Font m_pUnHighlightFont;

		private System.ComponentModel.Container components;

		/// <summary>
		/// A dialog with f_nNumberOfLabels labels and, unless f_bIsMsg, a progress bar below them.
		/// </summary>
		public FormConfigureProgressBar(int f_nNumberOfLabels, bool f_bIsMsg)
		{
			InitializeComponent();
			CreateControls(f_nNumberOfLabels, f_bIsMsg);
		}

		public ProgressBar PrgBar
		{
			get
			{
				return m_pPrgBar;
			}
		}

		public Label this[int f_nItemIndex]
		{
			get
			{
				Label label = null;

				// Labels are added before the bar, so indices 0 to n-1 give labels, the bar's
				// index gives null, and a negative index throws.
				if (f_nItemIndex < base.Controls.Count)
					label = base.Controls[f_nItemIndex] as Label;

				return label;
			}
		}

		public bool EscKeyPress_Val
		{
			get
			{
				return m_bIsEscPress;
			}
			set
			{
				m_bIsEscPress = value;
			}
		}

		public bool ControlBox_Val
		{
			set
			{
				base.ControlBox = value;
			}
		}

		public bool ConnectProcess_Val
		{
			set
			{
				m_bIsConnectionProcess = value;
			}
		}

		public void SetRange(int f_nMin, int f_nMax)
		{
			m_pPrgBar.Minimum = f_nMin;
			m_pPrgBar.Maximum = f_nMax;
		}

		public void SetPos(int f_nStep)
		{
			if (m_pPrgBar.Value >= m_pPrgBar.Maximum)
				m_pPrgBar.Value = 0;

			m_pPrgBar.Value = f_nStep;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (this.components != null)
					this.components.Dispose();
			base.Dispose(disposing);
		}

		protected void CreateControls(int f_nNumberOfLabels, bool f_bIsMsg)
		{
			Label label;
			int nTop = 8;

			if (0 < f_nNumberOfLabels)
			{
				for (int l_nLabel = 0; l_nLabel < f_nNumberOfLabels; l_nLabel++)
				{
					label = new Label();
					label.Left = 8;
					label.Top = nTop;
					label.Width = 272;
					label.Height = 16;
					base.Controls.Add(label);

					// Each row takes 16 px plus the 8 px gap, so the third label's top is 8 + 24 *
					// 2 = 56.
					nTop = LABEL_SEPARATION_HEIGHT + nTop + 16;
				}
			}

			if(!f_bIsMsg)
			{
				m_pPrgBar = new ProgressBar();
				m_pPrgBar.Left = 8;
				m_pPrgBar.Top = nTop;
				m_pPrgBar.Width = 272;
				m_pPrgBar.Height = 24;
				m_pPrgBar.Step = 5;
				m_pPrgBar.Maximum = 200;
				base.Controls.Add(m_pPrgBar);
			}
			// The bar is not counted separately, so three labels give 24 * 3 + 74 = 146 with or
			// without it.
			base.Height = (LABEL_SEPARATION_HEIGHT + 16) * f_nNumberOfLabels + 74;
		}

		private void InitializeComponent()
		{
			base.AutoScaleBaseSize = new Size(5, 13);
			base.ClientSize = new Size(288, 149);
			base.ControlBox = false;
			this.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormConfigureProgressBar";
			this.Text = "Progress Bar";
			base.KeyDown += new KeyEventHandler(FormConfigureProgressBar_KeyDown);
			base.Closing += new System.ComponentModel.CancelEventHandler(FormConfigureProgressBar_Closing);
		}

		private void FormConfigureProgressBar_KeyDown(object sender, KeyEventArgs e)
		{
			if(m_bIsConnectionProcess)
			{
				if (e.KeyCode == Keys.Escape)
				{
					m_bIsEscPress = true;
					this.SetPos(this.PrgBar.Maximum);
					this.Close();
				}

				if (e.Alt && e.KeyCode == Keys.F4)
					m_bIsEscPress = true;
			}
		}
		
		private void FormConfigureProgressBar_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Message dialogs have no bar, so closing them never sets the flag here.
			if ((m_pPrgBar != null) && (m_pPrgBar.Value < m_pPrgBar.Maximum))
				m_bIsEscPress = true;
		}

		private static int LABEL_SEPARATION_HEIGHT = 8;

	}

}
