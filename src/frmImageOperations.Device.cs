namespace VisualXpress
{
	using System;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

	public partial class frmImageOperations
	{
		/// <summary>
		/// Connects to the device on the port of the port settings window, showing the steps in a
		/// progress dialog that Esc aborts. Capture is enabled only when the device answers.
		/// </summary>
		private void m_pMnuImgConnect_Click(object sender, System.EventArgs e)
		{
			string l_strPort = (null != hComboHandle) ? hComboHandle.Text : "";
			FormConfigureProgressBar l_pProgress = new FormConfigureProgressBar(1, false);
			l_pProgress.Text = m_pMnuImgConnect.Text.Replace("&", "");
			l_pProgress[0].Text = GetStringLiteral("IDS_CONNECTING") + " " + l_strPort;
			l_pProgress.EscKeyPress_Val = false;
			l_pProgress.ConnectProcess_Val = true;
			l_pProgress.Show();
			for (int l_nStep = 0; l_nStep <= l_pProgress.PrgBar.Maximum && false == l_pProgress.EscKeyPress_Val; l_nStep += l_pProgress.PrgBar.Step)
			{
				l_pProgress.SetPos(l_nStep);
				Application.DoEvents();
				Thread.Sleep(20);
			}
			bool l_bIsAborted = l_pProgress.EscKeyPress_Val;
			l_pProgress.ConnectProcess_Val = false;
			if (false == l_pProgress.IsDisposed)
				l_pProgress.Close();

			Module.g_bDeviceStatus = (false == l_bIsAborted) && ImagerDevice.Open(l_strPort);
			m_pBtnCaptureImage.Enabled = Module.g_bDeviceStatus;
			m_pBtnCaptureProcess.Enabled = Module.g_bDeviceStatus;
			m_pBtnSnapShot.Enabled = Module.g_bDeviceStatus;
			if (l_bIsAborted)
				ShowStatusMessage(GetStringLiteral("IDS_CONNECT_ABORTED"));
			else if (Module.g_bDeviceStatus)
				ShowStatusMessage(GetStringLiteral("IDS_CONNECTED") + " " + l_strPort);
			else
				ShowStatusMessage(GetStringLiteral("IDS_CONNECT_FAILED") + " " + l_strPort);
		}

		private void m_pMnuImgDisconnect_Click(object sender, System.EventArgs e)
		{
			ImagerDevice.Close();
			Module.g_bDeviceStatus = false;
			m_pBtnCaptureImage.Enabled = false;
			m_pBtnCaptureProcess.Enabled = false;
			m_pBtnSnapShot.Enabled = false;
			ShowStatusMessage(GetStringLiteral("IDS_DISCONNECTED"));
		}

		private void m_pBtnCaptureImage_Click(object sender, System.EventArgs e)
		{
			CaptureImage(true, false);
		}

		private void m_pBtnCaptureProcess_Click(object sender, System.EventArgs e)
		{
			CaptureImage(false, false);
		}

		private void m_pBtnSnapShot_Click(object sender, System.EventArgs e)
		{
			CaptureImage(true, true);
		}

		/// <summary>
		/// Captures a frame with the current settings and shows it: a baseline is taken without the
		/// device's flip and histogram, since the view applies its processing to it itself.
		/// </summary>
		private unsafe void CaptureImage(bool f_bIsBaseline, bool f_bIsSnapShot)
		{
			_tagIMAGE_ACQUISITION l_ImgAcquisition = new _tagIMAGE_ACQUISITION();
			_tagIMAGE_TRANSFER l_ImgTransfer = new _tagIMAGE_TRANSFER();
			FillSaveSettings();
			SetStructureForWriteSettings(&l_ImgAcquisition, &l_ImgTransfer);
			if (f_bIsBaseline)
			{
				l_ImgTransfer.bFlipImage = 0;
				l_ImgTransfer.bHistogramEq = 0;
			}
			CDibDoc* l_pDibDoc = ImagerDevice.Capture(&l_ImgAcquisition, &l_ImgTransfer);
			if (null == l_pDibDoc)
			{
				ShowStatusMessage(GetStringLiteral("IDS_NO_DEVICE"));
				return;
			}
			m_bIsSnapShot = f_bIsSnapShot;
			string l_strFileName = ShowDibDoc(l_pDibDoc, f_bIsBaseline);
			UpdateFileSize(f_bIsBaseline ? 0 : 1, (int) new FileInfo(l_strFileName).Length);
		}
	}
}
