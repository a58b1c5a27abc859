/*
 * Exercises dialogs reached from the main window: the configuration page built from device
 * settings, the preferences dialog and its registry writes, the RS232 barcode dialog, and page
 * setup, print and preview. Modal dialogs are answered by Ui.WhenShown handlers registered before
 * the click that opens them, because that click returns only when the dialog closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VisualXpress.Tests
{
	public class DialogTests
	{
		static Control[] All(Control f_Parent)
		{
			// Flattens the control tree depth first, each parent before its children, so searches
			// reach controls inside nested containers.
			return f_Parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
		}

		static T Find<T>(FormConfigure f_Page, string f_strSetting, string f_strText = null) where T : Control
		{
			// Every control of type T on the page must carry a DeviceSetting in Tag, or the cast
			// or the name read throws. The optional text picks one radio button of a group, and
			// First throws when nothing matches.
			return All(f_Page).OfType<T>().First(c => ((DeviceSetting) c.Tag).m_strName == f_strSetting && (null == f_strText || c.Text == f_strText));
		}

		[Fact]
		public void Configuration_PageKeepsTheValuesChangedOnIt()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					TreeView l_Tree = l_Main.TreeViewLftDisplayHandle;
					l_Tree.SelectedNode = l_Tree.Nodes[1];
					// Selecting node 1 opens the configuration page; the pump lets it finish
					// building before it is read.
					Ui.Pump(100);
					FormConfigure l_Page = l_Main.m_pFrmConfigure;
					Assert.Same(l_Main, l_Page.MdiParent);
					Assert.Equal(4, All(l_Page).OfType<TextBox>().Count());
					Assert.True(Find<TextBox>(l_Page, "Firmware Version").ReadOnly);
					Label l_Label = All(l_Page).OfType<Label>().First(l => l.Text == "Minimum Length");
					Assert.True(Find<TextBox>(l_Page, "Minimum Length").Left >= l_Label.Right);
					ComboBox l_Combo = Find<ComboBox>(l_Page, "Baud Rate");
					// Items carry the Baud suffix while the stored value checked below is the bare
					// number: index 2 shows 38400Baud and is kept as 38400.
					Assert.Equal(new[] { "9600Baud", "19200Baud", "38400Baud", "115200Baud" }, l_Combo.Items.Cast<string>());
					Assert.Equal("9600Baud", l_Combo.Text);
					Assert.Equal(new[] { "Off", "Low", "Medium", "High", "Maximum" }, All(l_Page).OfType<RadioButton>()
						.Where(r => ((DeviceSetting) r.Tag).m_strName == "Volume").Select(r => r.Text));
					Assert.True(Find<RadioButton>(l_Page, "Volume", "Medium").Checked);
					RadioButton l_High = Find<RadioButton>(l_Page, "Volume", "High");
					Assert.True(l_High.Left > Find<RadioButton>(l_Page, "Volume", "Off").Left);

					l_Combo.SelectedIndex = 2;
					l_High.PerformClick();
					// CheckBox has no PerformClick, so its protected OnClick is invoked, which
					// toggles it as a mouse click would.
					Ui.Raise(Find<CheckBox>(l_Page, "Enable Code 128"), "OnClick", EventArgs.Empty);
					TextBox l_Edit = Find<TextBox>(l_Page, "Minimum Length");
					// The box is focused before its text changes, and the value is read back only
					// after another node is selected, so the change has to survive leaving the
					// page.
					l_Edit.Focus();
					l_Edit.Text = "6";
					l_Tree.SelectedNode = l_Tree.Nodes[0];
					Assert.Equal("6", l_Main.m_pDevice.m_htCurrentValues["Minimum Length"]);
					Assert.Equal("38400", l_Main.m_pDevice.m_htCurrentValues["Baud Rate"]);

					l_Tree.SelectedNode = l_Tree.Nodes[1];
					l_Page = l_Main.m_pFrmConfigure;
					Assert.Equal("6", Find<TextBox>(l_Page, "Minimum Length").Text);
					Assert.Equal("38400Baud", Find<ComboBox>(l_Page, "Baud Rate").Text);
					Assert.True(Find<RadioButton>(l_Page, "Volume", "High").Checked);
					Assert.False(Find<CheckBox>(l_Page, "Enable Code 128").Checked);
				}
			});
		}

		[Fact]
		public void Preferences_OkWritesEveryOptionAndCancelNothing()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					// Removing the key first, without failing when it is absent, lets the Cancel
					// check below tell a new write apart from values left by an earlier run.
					Registry.CurrentUser.DeleteSubKeyTree(CApplicationSettings.REGISTRY_ROOT + "Preferences", false);
					MenuItem l_Menu = l_Main.m_pFrmImaging.m_pMnuImgPreferences;
					Ui.WhenShown(f => f is frmPreferences, f => Ui.Get<Button>(f, "m_btnCancel").PerformClick());
					l_Menu.PerformClick();
					Assert.Null(Registry.CurrentUser.OpenSubKey(CApplicationSettings.REGISTRY_ROOT + "Preferences"));

					Ui.WhenShown(f => f is frmPreferences, f =>
					{
						Ui.Get<ComboBox>(f, "m_cbCommPort").Text = "COM3";
						Ui.Get<CheckBox>(f, "m_chkCreatImgWind").Checked = true;
						Ui.Get<CheckBox>(f, "m_pChkDontAskAgain").Checked = true;
						Ui.Get<Button>(f, "m_btnOk").PerformClick();
					});
					l_Menu.PerformClick();
					using (RegistryKey l_Key = Registry.CurrentUser.OpenSubKey(CApplicationSettings.REGISTRY_ROOT + "Preferences"))
					{
						Assert.NotNull(l_Key);
						Assert.Equal("COM3", l_Key.GetValue("Commport"));
						// AutoDetectDevice and PromptBeforeImageUpdate were never touched yet
						// still come back as 0, so OK writes every option, not only the changed
						// ones.
						Assert.Equal(0, l_Key.GetValue("AutoDetectDevice"));
						Assert.Equal(1, l_Key.GetValue("NewWindow"));
						Assert.Equal(0, l_Key.GetValue("PromptBeforeImageUpdate"));
						Assert.Equal(1, l_Key.GetValue("DontAskAgain"));
					}
					Assert.True(CApplicationSettings.m_bIsDontAskAgain);
				}
			});
		}

		[Fact]
		public void RS232Barcode_ShowsItsPictureAndCancelCloses()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					Form l_Dialog = null;
					Ui.WhenShown(f => f is RS232BarCodeDlg, f =>
					{
						l_Dialog = f;
						Assert.NotNull(Ui.Get<System.Drawing.Bitmap>(f, "m_pImage"));
						Ui.Get<Button>(f, "m_btnCancel").PerformClick();
					});
					l_Main.m_pFrmImaging.m_pMnuImgPortSetting.PerformClick();
					Assert.False(l_Dialog.Visible);
				}
			});
		}

		[Fact]
		public void Print_WritesThePageToThePdfPrinterAndPreviewShowsIt()
		{
			Ui.Run(() =>
			{
				using (frmApplicationWindow l_Main = Ui.Start())
				{
					frmImageOperations l_View = l_Main.m_pFrmImaging;
					l_View.OpenImageFile(ImagingViewTests.MakeImage(200, 100), true);
					// The print check expects the default printer to write PDF files into a PDF
					// folder in the user profile. A file there written after the start time counts
					// as the printed page; the start is set a second early to allow for timestamp
					// rounding.
					string l_strPdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
					Directory.CreateDirectory(l_strPdfDir);
					DateTime l_Start = DateTime.Now.AddSeconds(-1);
					Func<bool> l_Printed = () => Directory.GetFiles(l_strPdfDir).Any(p => File.GetLastWriteTime(p) >= l_Start);
					Ui.WhenShown(f => f.Text == "Page Setup", f =>
					{
						All(f).OfType<RadioButton>().First(r => r.Text == "L&andscape").Checked = true;
						// The top-left text box of the Margins group is taken as the left margin.
						All(f).OfType<TextBox>().Where(t => t.Parent.Text.StartsWith("Margins")).OrderBy(t => t.Top).ThenBy(t => t.Left).First().Text = "80";
						All(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
					});
					l_View.m_pMnuImgPrintSetup.PerformClick();
					Ui.WhenShown(f => f.AcceptButton != null && f.Text.StartsWith("Print"), f => ((Button) f.AcceptButton).PerformClick());
					l_View.m_pMnuImgPrint.PerformClick();
					// Polls up to 300 × 100 ms, about 30 seconds, for the file, then up to 5
					// seconds for the %%EOF marker that ends a finished PDF.
					for (int i = 0; i < 300 && !l_Printed(); i++)
						Ui.Pump(100);
					Assert.True(l_Printed());
					string l_strPdf = Directory.GetFiles(l_strPdfDir).First(p => File.GetLastWriteTime(p) >= l_Start);
					for (int i = 0; i < 50 && !File.ReadAllText(l_strPdf).Contains("%%EOF"); i++)
						Ui.Pump(100);
					System.Text.RegularExpressions.Match l_Box = System.Text.RegularExpressions.Regex.Match(File.ReadAllText(l_strPdf), @"/MediaBox \[0 0 (\d+) (\d+)\]");
					Assert.True(int.Parse(l_Box.Groups[1].Value) > int.Parse(l_Box.Groups[2].Value));

					System.Drawing.Printing.PageSettings l_Page = null;
					Ui.WhenShown(f => f is PrintPreviewDialog, f =>
					{
						Ui.Pump(300);
						l_Page = f.Controls.OfType<PrintPreviewControl>().Single().Document.DefaultPageSettings;
						f.Close();
					});
					l_View.m_pMnuImgPrintPreview.PerformClick();
					Assert.True(l_Page.PaperSize.Width > l_Page.PaperSize.Height);
					// Margins are kept in hundredths of an inch. 80 entered as millimetres gives
					// 80 / 25.4 × 100 = 314.96, so either rounding passes.
					Assert.InRange(l_Page.Margins.Left, 314, 315);
				}
			});
		}
	}
}
