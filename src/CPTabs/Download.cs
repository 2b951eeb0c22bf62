/*
 * A panel with one button that copies the connected pen's pages into the pen documents folder,
 * then shows either the page count or the exception's message in a label. The owner turns the
 * button on and off through UpdateButton as the connection changes. Each click opens a new PalNet
 * just for that download and disposes it afterwards.
 */
using System;
using System.Windows.Forms;
using Calbelia.Pen;
using Calbelia.Pen.Utils;

namespace CPTabs
{
	/// <summary>Downloads the pages of the connected pen into the pen documents folder.</summary>
	public class Download : UserControl
	{
		public CtrlApplyEvent CAE;
		private Button ctrlDownload = new Button();
		private Label lblResult = new Label();

		public Download()
		{
			ctrlDownload.Text = LResManager.GetString(UIPackage.UIPACK_CPUI, "download_now");
			ctrlDownload.SetBounds(16, 16, 140, 26);
			// Stays disabled until UpdateButton(true) reports a connected pen.
			ctrlDownload.Enabled = false;
			ctrlDownload.Click += new EventHandler(ctrlDownload_Click);
			lblResult.SetBounds(16, 56, 340, 40);
			Controls.AddRange(new Control[] { ctrlDownload, lblResult });
		}

		/// <summary>The button is enabled only while a pen is connected.</summary>
		public void UpdateButton(bool bConnect)
		{
			ctrlDownload.Enabled = bConnect;
		}

		private void ctrlDownload_Click(object sender, EventArgs e)
		{
			try
			{
				using (PalNet palNet = new PalNet())
				{
					int nPages = palNet.DownloadFirstConnectedPen(LRegManager.GetMyPenDocPath());
					lblResult.Text = string.Format(LResManager.GetString(UIPackage.UIPACK_CPUI, "download_done"), nPages);
				}
			}
			catch (Exception exp)
			{
				lblResult.Text = exp.Message;
			}
		}
	}
}
