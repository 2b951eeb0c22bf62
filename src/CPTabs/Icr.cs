/*
 * Shows the last recognition date from the registry, rereading it on every call to UpdateICRDate,
 * or the localized none text when no date is stored.
 */
using System.Windows.Forms;
using Calbelia.Pen.Utils;

namespace CPTabs
{
	/// <summary>Shows the date of the last handwriting recognition, which the recognition program keeps.</summary>
	public class Icr : UserControl
	{
		public CtrlApplyEvent CAE;
		private Label lblDate = new Label();

		public Icr()
		{
			Label lblCaption = new Label();
			lblCaption.Text = LResManager.GetString(UIPackage.UIPACK_CPUI, "icr_caption");
			lblCaption.SetBounds(16, 16, 200, 20);
			lblDate.SetBounds(220, 16, 160, 20);
			Controls.AddRange(new Control[] { lblCaption, lblDate });
		}

		public void UpdateICRDate()
		{
			// The none text stays as the result when GetValue finds no stored value.
			string strDate = LResManager.GetString(UIPackage.UIPACK_CPUI, "icr_none");
			LRegManager.GetValue(LRegManager.RegEnum.LAST_ICR_DATE, ref strDate, false);
			lblDate.Text = strDate;
		}
	}
}
