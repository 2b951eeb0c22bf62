/*
 * Edits the export folder setting. UpdateConfig fills the text box from the registry, falling back
 * to the pen documents folder when no value is stored. A user edit marks the shared CtrlApplyEvent
 * dirty, and Apply then writes the box's text back to the registry.
 */
using System;
using System.Windows.Forms;
using Calbelia.Pen.Utils;

namespace CPTabs
{
	/// <summary>The folder that pages are exported to.</summary>
	public class Export : UserControl
	{
		public CtrlApplyEvent CAE;
		private TextBox txtFolder = new TextBox();
		/// <summary>
		/// Set while UpdateConfig writes the box, so that its own reload is not taken for a user
		/// edit that would mark the dialog dirty.
		/// </summary>
		private bool m_bReloading;

		public Export()
		{
			Label lblCaption = new Label();
			lblCaption.Text = LResManager.GetString(UIPackage.UIPACK_CPUI, "export_caption");
			lblCaption.SetBounds(16, 16, 360, 20);
			txtFolder.SetBounds(16, 40, 360, 20);
			txtFolder.TextChanged += new EventHandler(txtFolder_TextChanged);
			Controls.AddRange(new Control[] { lblCaption, txtFolder });
		}

		/// <summary>Reloads the folder from the registry, unless the dialog has unapplied changes.</summary>
		public void UpdateConfig()
		{
			if (CAE.IsDirty)
				return;
			string strFolder = LRegManager.GetMyPenDocPath();
			LRegManager.GetValue(LRegManager.RegEnum.EXPORT_FOLDER, ref strFolder, false);
			m_bReloading = true;
			txtFolder.Text = strFolder;
			m_bReloading = false;
		}

		private void txtFolder_TextChanged(object sender, EventArgs e)
		{
			if (!m_bReloading)
				CAE.SetDirty(new EventHandler(OnApply));
		}

		private void OnApply(object sender, EventArgs e)
		{
			LRegManager.SetValue(LRegManager.RegEnum.EXPORT_FOLDER, txtFolder.Text);
		}
	}
}
