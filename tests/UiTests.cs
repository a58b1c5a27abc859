/*
 * Checks that starting the application shows the imaging view as the only MDI child, maximised,
 * with its main menu used as the main window's menu.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace VisualXpress.Tests
{
	public class UiTests
	{
		[Fact]
		public void Start_OpensTheImagingViewMaximisedWithItsMenu()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					Assert.Single(l_Main.MdiChildren);
					Assert.Same(l_Main.m_pFrmImaging, l_Main.MdiChildren[0]);
					Assert.Equal(FormWindowState.Maximized, l_Main.m_pFrmImaging.WindowState);
					Assert.Same(l_Main.m_pFrmImaging.MainMenu, l_Main.Menu);
				}
			});
		}
	}
}
