using System.Windows.Forms;

namespace VisualXpress
{
	/// <summary>
	/// A menu item whose caption can be set under the name the views use.
	/// </summary>
	public class VxMenuItem : MenuItem
	{
		public VxMenuItem(string f_pStrCaption) : base(f_pStrCaption)
		{
		}

		public string VxCaption
		{
			get { return this.Text; }
			set { this.Text = value; }
		}
	}
}
