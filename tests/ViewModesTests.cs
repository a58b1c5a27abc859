/*
 * Drives the imaging view of a started main window through its view modes: the processing test
 * cycle with play, pause and stop, full screen entered with F6, spot magnify switched from toolbar
 * and menu, and showing or hiding windows with Tab focus moves. Each test runs inside Ui.Run,
 * opens the main window with Ui.Start and disposes it at the end, loading an image from
 * ImagingViewTests.MakeImage where pictures are needed. Handlers and private controls are reached
 * through Ui.Raise and Ui.Get by name as strings, so renaming those members in the view means
 * changing these strings too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace VisualXpress.Tests
{
	public class ViewModesTests
	{
		[Fact]
		public void TestCycle_PlayPauseAndStopCycleTheCheckedProcessings()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					// Play stays disabled until an image is loaded.
					Assert.False(l_View.m_pBtnPlay.Enabled);
					l_View.OpenImageFile(ImagingViewTests.MakeImage(120, 80), true);
					l_View.m_pChkHistogramst.Checked = true;
					l_View.m_pChkEdgeSharp.Checked = true;
					l_View.m_pTbrCycleSpeed.Value = 1;
					// The Enable tab is selected before Play is clicked.
					l_View.m_pTbpImageSettings.SelectedTab = l_View.m_pTbpEnable;
					l_View.m_pBtnPlay.PerformClick();
					Assert.False(l_View.m_pChkHistogramst.Enabled);
					// Starting the cycle at speed 1 is expected to leave 1 and 8 in the first two
					// cycle entries.
					Assert.Equal(new[] { 1, 8 }, new[] { l_View.m_nCycleTest[0], l_View.m_nCycleTest[1] });
					// Every combination of the four test labels seen while pumping is collected,
					// joined with "|" in the order histogram, gamma, doc, edge.
					var l_Seen = new System.Collections.Generic.HashSet<string>();
					for (int i = 0; i < 80; i++)
					{
						Ui.Pump(50);
						l_Seen.Add(l_View.m_pLblHistogramTest.Text + "|" + l_View.m_pLblGammaTest.Text + "|" + l_View.m_pLblDocTest.Text + "|" + l_View.m_pLblEdgeTest.Text);
					}
					// The combination with all four labels empty is dropped before comparing.
					l_Seen.Remove("|||");
					// Unchecked processings always show a single space, while each checked one
					// alternates between a space and its name, so two checked processings give
					// four combinations; the ordinal sorted set makes the comparison independent
					// of the order they appeared.
					Assert.Equal(new[] { " | | | ", " | | |Edge Sharpening", "Histogram Stretch| | | ", "Histogram Stretch| | |Edge Sharpening" },
						new System.Collections.Generic.SortedSet<string>(l_Seen, StringComparer.Ordinal));

					// After Pause and a short pump, the edge and histogram labels must not change
					// during a longer pump.
					l_View.m_pBtnPause.PerformClick();
					Ui.Pump(100);
					string l_strHeld = l_View.m_pLblEdgeTest.Text + l_View.m_pLblHistogramTest.Text;
					Ui.Pump(800);
					Assert.Equal(l_strHeld, l_View.m_pLblEdgeTest.Text + l_View.m_pLblHistogramTest.Text);
					l_View.m_pBtnPlay.PerformClick();
					Ui.Pump(300);
					// Stop re-enables the processing check boxes, resets the edge label to a
					// single space and disables itself.
					l_View.m_pBtnStop.PerformClick();
					Ui.Pump(100);
					Assert.True(l_View.m_pChkHistogramst.Enabled);
					Assert.Equal(" ", l_View.m_pLblEdgeTest.Text);
					Assert.False(l_View.m_pBtnStop.Enabled);
				}
			});
		}

		[Fact]
		public void FullScreen_F6EntersAndEscKeepsTheSpotMagnifyStateChosenThere()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					l_View.OpenImageFile(ImagingViewTests.MakeImage(200, 100), true);
					// F6 on the view shows the full screen form at the origin, focused, inside the
					// primary screen, with its exit button in its client area.
					Ui.Raise(l_View, "OnKeyDown", new KeyEventArgs(Keys.F6));
					Ui.Pump(200);
					Form l_FullScreen = l_View.frmFullScrnForm;
					PictureBox l_TempPicBox = Ui.Get<PictureBox>(l_View, "tempPicBox");
					Assert.True(l_FullScreen.Visible);
					Assert.True(l_FullScreen.Focused);
					Assert.Equal(Point.Empty, l_FullScreen.Location);
					Assert.True(Screen.PrimaryScreen.Bounds.Contains(l_View.pobjFullScn.Bounds));
					Assert.True(l_View.pobjFullScn.ClientRectangle.Contains(l_View.pobjFullScn.m_objBtExitFullScreen.Bounds));
					Assert.Equal(200, l_TempPicBox.Image.Width);
					// With spot magnify off, a left press and click at 5,5 is expected to widen
					// the 200 pixel image to 300.
					Ui.Raise(l_TempPicBox, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
					Ui.Raise(l_TempPicBox, "OnClick", EventArgs.Empty);
					Assert.Equal(300, l_TempPicBox.Image.Width);

					// With spot magnify checked, a press and release must leave the focus on the
					// full screen form.
					l_View.pobjFullScn.m_objbtSpoyMagnify.Checked = true;
					Assert.True(l_View.pobjFullScn.CurrentSpotMagnifyState);
					Ui.Raise(l_TempPicBox, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
					Ui.Raise(l_TempPicBox, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
					Ui.Pump(100);
					Assert.True(l_FullScreen.Focused);
					// Escape hides the form, returns focus to the view, clears pobjFullScn and
					// copies the spot magnify state to the toolbar button and menu text.
					Ui.Raise(l_FullScreen, "OnKeyDown", new KeyEventArgs(Keys.Escape));
					Ui.Pump(100);
					Assert.True(l_View.ContainsFocus);
					Assert.False(l_FullScreen.Visible);
					Assert.Null(l_View.pobjFullScn);
					Assert.True(l_Main.m_TBSpotMagnify.Pushed);
					Assert.Equal("Spot Magnify On", l_Main.m_mnuScnViewOnSpotMag.Text);

					// Entering full screen again restores the spot magnify check; the exit button
					// and Alt+F4 each hide the form as well.
					Ui.Raise(l_View, "OnKeyDown", new KeyEventArgs(Keys.F6));
					Assert.True(l_View.pobjFullScn.m_objbtSpoyMagnify.Checked);
					l_View.pobjFullScn.m_objBtExitFullScreen.PerformClick();
					Assert.False(l_View.frmFullScrnForm.Visible);
					Ui.Raise(l_View, "OnKeyDown", new KeyEventArgs(Keys.F6));
					Ui.Raise(l_View.frmFullScrnForm, "OnKeyDown", new KeyEventArgs(Keys.Alt | Keys.F4));
					Assert.False(l_View.frmFullScrnForm.Visible);
				}
			});
		}

		[Fact]
		public void SpotMagnify_ToolbarTurnsItOnAndPressShowsTheSpotUntilRelease()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					l_View.OpenImageFile(ImagingViewTests.MakeImage(200, 100), false);
					// Setting Pushed does not run the click handler, so ToolBar.OnButtonClick is
					// invoked by reflection with the button.
					l_Main.m_TBSpotMagnify.Pushed = true;
					typeof(ToolBar).GetMethod("OnButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(l_Main.ToolBarHandel, new object[] { new ToolBarButtonClickEventArgs(l_Main.m_TBSpotMagnify) });
					Assert.True(l_View.SpotMagnifyStatus);
					Assert.Equal("Spot Magnify On", l_Main.m_mnuScnViewOnSpotMag.Text);

					Form l_Zoom = Ui.Get<Form>(l_View, "m_ZoomedImage");
					// A press at 150,50 shows the zoom form, and pixel 150,150 of its background
					// must equal the image pixel under the pointer.
					Ui.Raise(l_View.m_pPicProcessedImageView, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 150, 50, 0));
					Assert.True(l_Zoom.Visible);
					Bitmap l_Spot = (Bitmap) l_Zoom.BackgroundImage;
					Color l_Expected = ((Bitmap) l_View.m_pPicProcessedImageView.Image).GetPixel(150, 50);
					Assert.Equal(l_Expected.ToArgb(), l_Spot.GetPixel(150, 150).ToArgb());
					// Moving to 20,20 while pressed re-centres the spot on the new pixel;
					// releasing hides the zoom form.
					Ui.Raise(l_View.m_pPicProcessedImageView, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 20, 20, 0));
					Assert.Equal(((Bitmap) l_View.m_pPicProcessedImageView.Image).GetPixel(20, 20).ToArgb(), ((Bitmap) l_Zoom.BackgroundImage).GetPixel(150, 150).ToArgb());
					Ui.Raise(l_View.m_pPicProcessedImageView, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
					Assert.False(l_Zoom.Visible);

					// The menu item toggles spot magnify off and releases the toolbar button to
					// match.
					l_Main.m_mnuScnViewOnSpotMag.PerformClick();
					Assert.False(l_View.SpotMagnifyStatus);
					Assert.False(l_Main.m_TBSpotMagnify.Pushed);
				}
			});
		}

		[Fact]
		public void Windows_ViewMenuShowsAndHidesThemAndTabCyclesTheFocus()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					// Windows start visible, so the first click on each menu item hides it and the
					// second shows it again.
					l_View.m_pMnuImgPortSettingsWindow.PerformClick();
					Assert.False(l_Main.PortSettingWinHandel.Visible);
					l_View.m_pMnuImgPortSettingsWindow.PerformClick();
					Assert.True(l_Main.PortSettingWinHandel.Visible);
					l_View.m_pMnuImgToolbar.PerformClick();
					Assert.False(l_Main.ToolBarHandel.Visible);
					l_View.m_pMnuImgToolbar.PerformClick();
					Assert.True(l_Main.ToolBarHandel.Visible);
					l_View.m_pMnuImgSettings.PerformClick();
					Assert.False(l_View.m_pImageSettings.Visible);

					// Tab focuses the tab control, then moves the focus out of the view to the tree.
					Ui.Raise(l_View.m_ptbCtrlImageOps, "OnKeyUp", new KeyEventArgs(Keys.Tab));
					Assert.True(l_View.m_ptbCtrlImageOps.Focused);
					Ui.Raise(l_View.m_ptbCtrlImageOps, "OnKeyUp", new KeyEventArgs(Keys.Tab));
					Assert.False(l_View.m_ptbCtrlImageOps.Focused);
					// Shift+Tab focuses the main window's Auto Fit box.
					Ui.Raise(l_View.m_ptbCtrlImageOps, "OnKeyUp", new KeyEventArgs(Keys.Shift | Keys.Tab));
					Assert.True(l_Main.CheckAutoFitBoxHandel.Focused);

				}
			});
		}
	}
}
