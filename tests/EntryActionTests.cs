/*
 * Checks which tab the dialog opens on. A numeric argument selects its tab, no argument reopens
 * the tab saved at the last exit, and a non-numeric argument shows an error message instead of the
 * dialog.
 */
using System.Windows.Forms;
using Xunit;

namespace LAPCP.Tests
{
	public class EntryActionTests
	{
		[Theory]
		[InlineData("4", 4)]
		[InlineData("9", 0)]
		public void StartsOnTheTabOfTheEntryAction(string strAction, int nTab)
		{
			using (Dialog dialog = new Dialog())
			{
				dialog.Start(strAction);
				Assert.Equal(nTab, dialog.On(() => dialog.Page.ctrlTab.SelectedIndex));
			}
		}

		[Fact]
		public void NoArgumentReopensTheTabOpenAtTheLastExit()
		{
			using (Dialog dialog = new Dialog())
			{
				dialog.Start("2");
				dialog.Close();
				dialog.Start();
				Assert.Equal(2, dialog.On(() => dialog.Page.ctrlTab.SelectedIndex));
			}
		}

		[Fact]
		public void NonNumericArgumentShowsTheErrorInsteadOfTheDialog()
		{
			using (Dialog dialog = new Dialog())
			{
				dialog.StartThread("abc");
				Form message = dialog.WaitForForm(f => f.Text == "Pen control panel");
				Assert.False(dialog.Page.Visible);
				Dialog.Answer(message, "OK");
			}
		}
	}
}
