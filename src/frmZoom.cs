/*
 * Borderless black 300 by 300 form kept off the taskbar, with no behaviour of its own beyond this
 * setup.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VisualXpress
{
	public class frmZoom : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;

		public frmZoom()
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
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmZoom";
			this.ShowInTaskbar = false;
			this.Text = "frmZoom";
		}
	}
}
