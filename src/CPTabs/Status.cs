/*
 * A status panel with eight captions beside seven value labels and an auto power-off spinner.
 * UpdateStatus fills the connection row and the five pen values. While no pen is connected it
 * blanks those values and disables the spinner. UpdateDate shows the last write time of the pen's
 * folder. Changing the spinner marks the dialog dirty, and Apply passes the spinner's value to the
 * SetAutoPowerOff callback, showing any exception in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Calbelia.Pen.Utils;

namespace CPTabs
{
	public delegate void SetAutoPowerOffCallback(Int16 nAPO);

	/// <summary>The connected pen's values, its last download date and its auto power-off time.</summary>
	public class Status : UserControl
	{
		public CtrlApplyEvent CAE;
		public SetAutoPowerOffCallback SetAutoPowerOff;
		private static readonly string[] s_captions = { "status_connection", "status_id", "status_version", "status_hw", "status_serial", "status_rules", "status_date", "status_apo" };
		/// <summary>
		/// There are seven value labels for eight captions because the last caption, status_apo,
		/// gets the spinner in its row instead of a label, at y = 16 + 26 * 7 = 198.
		/// </summary>
		private Label[] lblValues = new Label[7];
		private NumericUpDown ctrlAPO = new NumericUpDown();

		public Status()
		{
			for (int i = 0; i < s_captions.Length; i++)
			{
				Label lblCaption = new Label();
				lblCaption.Text = LResManager.GetString(UIPackage.UIPACK_CPUI, s_captions[i]);
				lblCaption.SetBounds(16, 16 + 26 * i, 180, 20);
				Controls.Add(lblCaption);
				if (i < lblValues.Length)
				{
					lblValues[i] = new Label();
					lblValues[i].SetBounds(200, 16 + 26 * i, 180, 20);
					Controls.Add(lblValues[i]);
				}
			}
			ctrlAPO.SetBounds(200, 16 + 26 * lblValues.Length, 60, 20);
			ctrlAPO.Minimum = 1;
			ctrlAPO.Maximum = 120;
			ctrlAPO.Value = 20;
			ctrlAPO.Enabled = false;
			ctrlAPO.ValueChanged += new EventHandler(ctrlAPO_ValueChanged);
			Controls.Add(ctrlAPO);
		}

		public void UpdateStatus(bool bConnect, string idPen, long nVersionPen, long nVersionHw, long nSerial, long nRulesSet)
		{
			lblValues[0].Text = LResManager.GetString(UIPackage.UIPACK_CPUI, bConnect ? "status_connected" : "status_not_connected");
			object[] values = { idPen, nVersionPen, nVersionHw, nSerial, nRulesSet };
			for (int i = 0; i < values.Length; i++)
				lblValues[i + 1].Text = bConnect ? values[i].ToString() : "";
			ctrlAPO.Enabled = bConnect;
		}

		/// <summary>The last download date of the pen: the time its folder of pages was last written.</summary>
		public void UpdateDate(string idPen)
		{
			// An empty or null id gives an empty path, which Directory.Exists rejects, so the date
			// row is left blank.
			string strFolder = string.IsNullOrEmpty(idPen) ? "" : Path.Combine(LRegManager.GetMyPenDocPath(), idPen);
			lblValues[6].Text = Directory.Exists(strFolder) ? Directory.GetLastWriteTime(strFolder).ToString() : "";
		}

		private void ctrlAPO_ValueChanged(object sender, EventArgs e)
		{
			CAE.SetDirty(new EventHandler(OnApply));
		}

		private void OnApply(object sender, EventArgs e)
		{
			try
			{
				SetAutoPowerOff((Int16)ctrlAPO.Value);
			}
			catch (Exception exp)
			{
				MessageBox.Show(this, exp.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
