/*
 * Lists the rules and adds new ones through the wizard. The list is loaded at construction from
 * two parallel registry arrays, one of names and one of folders. A rule added through the wizard
 * marks the shared CtrlApplyEvent dirty. Apply writes every row back as the two arrays in list
 * order, so name i still matches folder i.
 */
using System;
using System.Windows.Forms;
using Calbelia.Pen.Utils;

namespace Calbelia.Pen.RuleConfiguration
{
	/// <summary>The rules, each a name and a folder, kept in the registry; new ones come from the wizard.</summary>
	public class LRuleConfigurationUI : UserControl
	{
		public CtrlApplyEvent CAE;
		private ListView lstRules = new ListView();
		private Button ctrlWizard = new Button();

		public LRuleConfigurationUI()
		{
			lstRules.View = View.Details;
			lstRules.Columns.Add(LResManager.GetString(UIPackage.UIPACK_CPUI, "rules_name"), 120, HorizontalAlignment.Left);
			lstRules.Columns.Add(LResManager.GetString(UIPackage.UIPACK_CPUI, "rules_folder"), 230, HorizontalAlignment.Left);
			lstRules.SetBounds(16, 16, 360, 200);
			ctrlWizard.Text = LResManager.GetString(UIPackage.UIPACK_CPUI, "rules_wizard");
			ctrlWizard.SetBounds(16, 226, 100, 26);
			ctrlWizard.Click += (sender, e) => RuleConfigurationWizard();
			Controls.AddRange(new Control[] { lstRules, ctrlWizard });

			string[] names = new string[0];
			string[] folders = new string[0];
			LRegManager.GetValue(LRegManager.RegEnum.RULE_NAMES, ref names, false);
			LRegManager.GetValue(LRegManager.RegEnum.RULE_FOLDERS, ref folders, false);
			// Each row pairs names[i] with folders[i]. When no values are stored, both arrays stay
			// empty and the list has no rows.
			for (int i = 0; i < names.Length; i++)
				lstRules.Items.Add(new ListViewItem(new string[] { names[i], folders[i] }));
		}

		/// <summary>
		/// Posts ShowWizard to this control's message queue rather than showing the wizard at once.
		/// The button's click also goes through this path.
		/// </summary>
		public void RuleConfigurationWizard()
		{
			// Called from the dialog's Load, the wizard opens once the dialog is on screen, over it.
			BeginInvoke(new MethodInvoker(ShowWizard));
		}

		private void ShowWizard()
		{
			using (RuleWizard dlg = new RuleWizard())
			{
				// Cancelling or closing the wizard leaves both the list and the dirty state
				// unchanged.
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				lstRules.Items.Add(new ListViewItem(new string[] { dlg.txtName.Text, dlg.txtFolder.Text }));
				CAE.SetDirty(new EventHandler(OnApply));
			}
		}

		private void OnApply(object sender, EventArgs e)
		{
			string[] names = new string[lstRules.Items.Count];
			string[] folders = new string[lstRules.Items.Count];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = lstRules.Items[i].SubItems[0].Text;
				folders[i] = lstRules.Items[i].SubItems[1].Text;
			}
			LRegManager.SetValue(LRegManager.RegEnum.RULE_NAMES, names);
			LRegManager.SetValue(LRegManager.RegEnum.RULE_FOLDERS, folders);
		}
	}
}
