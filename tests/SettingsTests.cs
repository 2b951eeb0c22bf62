/*
 * Drives the running dialog from the test thread to check how tabs load and save settings. It
 * covers registry values picked up by the open dialog, Apply and OK saving edits, the question
 * asked when closing with unapplied changes, and the rule wizard. Every test starts from empty
 * settings through Dialog.
 */
using System.Linq;
using System.Windows.Forms;
using Calbelia.Pen.RuleConfiguration;
using Calbelia.Pen.Utils;
using Xunit;

namespace LAPCP.Tests
{
	public class SettingsTests
	{
		/// <summary>
		/// Indexes into the dialog's tab control, as Tab and Find take them.
		/// </summary>
		private const int IcrTab = 1, ExportTab = 2, RulesTab = 3, StatusTab = 4;

		/// <summary>
		/// Returns null when the value was never written, because GetValue leaves the initial value
		/// in place when the value is absent.
		/// </summary>
		private static string Saved(LRegManager.RegEnum eValue)
		{
			string strValue = null;
			LRegManager.GetValue(eValue, ref strValue, false);
			return strValue;
		}

		[Fact]
		public void IcrDateIsNoneUntilTheRecognitionSetsIt()
		{
			using (Dialog dialog = new Dialog())
			{
				dialog.Start("1");
				Assert.Contains("none", dialog.Texts(IcrTab));
				bool bOtherThread = false;
				// Records whether any refresh of the date label ran while the dialog needed
				// Invoke, that is, off its own thread.
				dialog.On(() => dialog.Tab(IcrTab).Controls[1].TextChanged += (s, e) => bOtherThread |= dialog.Page.InvokeRequired);
				LRegManager.SetValue(LRegManager.RegEnum.LAST_ICR_DATE, "2026-12-01 10:00");
				Dialog.WaitUntil(() => dialog.Texts(IcrTab).Contains("2026-12-01 10:00"));
				Assert.False(bOtherThread, "The timer's refresh ran off the dialog's thread");
			}
		}

		[Fact]
		public void ExportFolderReloadsExceptOverAnUnappliedEdit()
		{
			using (Dialog dialog = new Dialog())
			{
				dialog.Start("2");
				TextBox folder = dialog.Find<TextBox>(ExportTab);
				LRegManager.SetValue(LRegManager.RegEnum.EXPORT_FOLDER, "/tmp/outside");
				// The value is changed from outside the dialog, so only the dialog's own timed
				// reload can bring it into the box.
				Dialog.WaitUntil(() => dialog.On(() => folder.Text) == "/tmp/outside");
				Assert.False(dialog.On(() => dialog.Page.CAE.IsDirty));

				dialog.On(() => folder.Text = "/tmp/mine");
				LRegManager.SetValue(LRegManager.RegEnum.EXPORT_FOLDER, "/tmp/outside2");
				// Waits long enough for reloads to run. Because the edit made the dialog dirty,
				// UpdateConfig must leave the box alone.
				System.Threading.Thread.Sleep(2500);
				Assert.Equal("/tmp/mine", dialog.On(() => folder.Text));
				dialog.On(() => dialog.Button("OK").PerformClick());
				Assert.Equal("/tmp/mine", Saved(LRegManager.RegEnum.EXPORT_FOLDER));
			}
		}

		[Fact]
		public void ApplySavesTheChangesOfEveryTab()
		{
			using (Dialog dialog = new Dialog())
			{
				dialog.Connect("PEN-A");
				dialog.Start("2");
				dialog.On(() => dialog.Find<TextBox>(ExportTab).Text = "/tmp/applied");
				// Two tabs are changed before one Apply, so both of their handlers are subscribed
				// to the shared event and both must run.
				dialog.On(() => dialog.Find<NumericUpDown>(StatusTab).Value = 7);
				Button apply = dialog.Button("&Apply");
				Assert.True(dialog.On(() => dialog.Page.CAE.IsDirty && apply.Enabled));
				dialog.On(() => apply.PerformClick());
				Assert.False(dialog.On(() => dialog.Page.CAE.IsDirty || apply.Enabled));
				Assert.Equal("/tmp/applied", Saved(LRegManager.RegEnum.EXPORT_FOLDER));
				Assert.Contains("apo=7", System.IO.File.ReadAllLines(dialog.PenFile));
			}
		}

		[Fact]
		public void ClosingWithUnappliedChangesAsksAndNoKeepsTheDialog()
		{
			using (Dialog dialog = new Dialog())
			{
				dialog.Start("2");
				TextBox folder = dialog.Find<TextBox>(ExportTab);
				dialog.On(() => folder.Text = "/tmp/unapplied");
				// Posted rather than invoked, because the confirmation box is modal and would
				// block the Invoke until it is answered.
				dialog.Post(() => dialog.Button("Cancel").PerformClick());
				Dialog.Answer(dialog.WaitForForm(f => f.Text == dialog.Page.Text), "No");
				Assert.True(dialog.On(() => dialog.Page.Visible && folder.Text == "/tmp/unapplied"));

				dialog.Post(() => dialog.Page.Close());
				Dialog.Answer(dialog.WaitForForm(f => f.Text == dialog.Page.Text), "Yes");
				dialog.Close();
				Assert.Null(Saved(LRegManager.RegEnum.EXPORT_FOLDER));
			}
		}

		[Fact]
		public void WizardRefusesAnEmptyNameAndAddsTheRule()
		{
			using (Dialog dialog = new Dialog())
			{
				// Entry action 6 opens the rules tab, index 3, and starts the wizard over the
				// dialog.
				dialog.Start("6");
				Assert.Equal(RulesTab, dialog.On(() => dialog.Page.ctrlTab.SelectedIndex));
				RuleWizard wizard = (RuleWizard)dialog.WaitForForm(f => f is RuleWizard);
				Button finish = dialog.On(() => wizard.Controls.OfType<Button>().First(b => b.Text == "Finish"));
				// Posted, since the empty-name warning is modal and PerformClick would not return
				// until it closes.
				wizard.BeginInvoke(new MethodInvoker(finish.PerformClick));
				Dialog.Answer(dialog.WaitForForm(f => f.Text == wizard.Text && !(f is RuleWizard)), "OK");
				Assert.True(dialog.On(() => wizard.Visible));

				dialog.On(() => { wizard.txtName.Text = "Notes"; wizard.txtFolder.Text = "/tmp/notes"; finish.PerformClick(); });
				Dialog.WaitUntil(() => dialog.On(() => dialog.Page.CAE.IsDirty));
				dialog.On(() => dialog.Button("&Apply").PerformClick());
				dialog.Close();
				// Restarting the dialog shows that the rule came back from the registry, not just
				// from the list in memory.
				dialog.Start("3");
				ListViewItem rule = dialog.On(() => dialog.Find<ListView>(RulesTab).Items.Cast<ListViewItem>().Single());
				Assert.Equal(new[] { "Notes", "/tmp/notes" }, dialog.On(() => rule.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()));
			}
		}
	}
}
