/*
 * Shows one label with the running assembly's name, the localized product text and the version
 * formatted into the localized version text, all read when the panel is built.
 */
using System.Reflection;
using System.Windows.Forms;
using Calbelia.Pen.Utils;

namespace Calbelia.Pen.LAPCP
{
	/// <summary>The product's name and the version of this program.</summary>
	public class About : UserControl
	{
		public About()
		{
			AssemblyName name = typeof(About).Assembly.GetName();
			Label lblAbout = new Label();
			lblAbout.Text = name.Name + " - " + LResManager.GetString(UIPackage.UIPACK_CPUI, "about_product") + "\n"
				+ string.Format(LResManager.GetString(UIPackage.UIPACK_CPUI, "about_version"), name.Version);
			lblAbout.SetBounds(16, 16, 360, 60);
			Controls.Add(lblAbout);
		}
	}
}
