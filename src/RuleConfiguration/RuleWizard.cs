/*
 * A fixed-size modal dialog that takes a rule name and a folder in two public text boxes, which
 * the caller reads after ShowDialog returns OK. Finish sets the OK result only when the trimmed
 * name is not empty. Otherwise it shows a warning and the wizard stays open. The Cancel button,
 * Escape and the close box all give Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calbelia.Pen.Utils;

namespace Calbelia.Pen.RuleConfiguration
{
	/// <summary>Takes a new rule's name and folder; Finish refuses an empty name.</summary>
	public class RuleWizard : LioDialog
	{
		/// <summary>
		/// Public so that the owner can read the entered name and folder once the dialog returns
		/// OK.
		/// </summary>
		public TextBox txtName = new TextBox();
		public TextBox txtFolder = new TextBox();
		private Button ctrlFinish = new Button();
		private Button ctrlCancel = new Button();

		public RuleWizard() : base(LResManager.GetCommonIcon(LResManager.IconEnum.CPIcon))
		{
			Text = LResManager.GetString(UIPackage.UIPACK_CPUI, "wizard_title");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 126);
			Label lblName = new Label();
			lblName.Text = LResManager.GetString(UIPackage.UIPACK_CPUI, "wizard_name");
			lblName.SetBounds(12, 15, 84, 20);
			txtName.SetBounds(100, 12, 248, 20);
			Label lblFolder = new Label();
			lblFolder.Text = LResManager.GetString(UIPackage.UIPACK_CPUI, "wizard_folder");
			lblFolder.SetBounds(12, 47, 84, 20);
			txtFolder.SetBounds(100, 44, 248, 20);
			ctrlFinish.Text = LResManager.GetString(UIPackage.UIPACK_CPUI, "wizard_finish");
			ctrlFinish.SetBounds(192, 88, 75, 26);
			ctrlFinish.Click += new EventHandler(ctrlFinish_Click);
			ctrlCancel.Text = LResManager.GetString(UIPackage.UIPACK_CPUI, "wizard_cancel");
			ctrlCancel.SetBounds(273, 88, 75, 26);
			ctrlCancel.DialogResult = DialogResult.Cancel;
			// Enter presses Finish, so it goes through the same empty-name check.
			AcceptButton = ctrlFinish;
			CancelButton = ctrlCancel;
			Controls.AddRange(new Control[] { lblName, txtName, lblFolder, txtFolder, ctrlFinish, ctrlCancel });
		}

		private void ctrlFinish_Click(object sender, EventArgs e)
		{
			// A name made only of spaces counts as empty. The folder is not checked at all.
			if (txtName.Text.Trim() == "")
				MessageBox.Show(this, LResManager.GetString(UIPackage.UIPACK_CPUI, "wizard_no_name"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else
				DialogResult = DialogResult.OK;
		}
	}
}
