using System.Drawing;
using System.Resources;

namespace Calbelia.Pen.Utils
{
	/// <summary>The string packs of the user interface, each an embedded string table.</summary>
	public enum UIPackage
	{
		UIPACK_CPUI,
	}

	public class LResManager
	{
		public enum IconEnum
		{
			CPIcon,
		}

		public static Icon GetCommonIcon(IconEnum eIcon)
		{
			return new Icon(typeof(LResManager).Assembly.GetManifestResourceStream("Calbelia.Pen.Utils." + eIcon + ".ico"));
		}

		public static string GetString(UIPackage ePackage, string strName)
		{
			return new ResourceManager("Calbelia.Pen.Utils." + ePackage, typeof(LResManager).Assembly).GetString(strName);
		}
	}
}
