using System;

namespace VisualXpress
{
	public partial class FullScreenMenuOption
	{
		/// <summary>
		/// Keeps CurrentSpotMagnifyState in step with the toggle, and gives the keyboard back to the
		/// full-screen window that owns this panel.
		/// </summary>
		private void m_objbtSpoyMagnify_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bCurrentSpotMagnifyState = m_objbtSpoyMagnify.Checked;
			if (null != this.Owner)
				this.Owner.Focus();
		}
	}
}
