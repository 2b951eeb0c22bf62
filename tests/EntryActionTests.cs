using Xunit;

namespace LAPCP.Tests
{
	public class EntryActionTests
	{
		[Fact]
		public void StartsOnTheTabOfTheEntryAction()
		{
			using (Dialog dialog = new Dialog())
			{
				dialog.Start("4");
				Assert.Equal(4, dialog.On(() => dialog.Page.ctrlTab.SelectedIndex));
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
	}
}
