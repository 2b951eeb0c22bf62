using System.Collections.Concurrent;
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

		// One manager a pack, since the tabs read their texts on every tick.
		private static readonly ConcurrentDictionary<UIPackage, ResourceManager> s_packs = new ConcurrentDictionary<UIPackage, ResourceManager>();

		public static string GetString(UIPackage ePackage, string strName)
		{
			return s_packs.GetOrAdd(ePackage, e => new ResourceManager("Calbelia.Pen.Utils." + e, typeof(LResManager).Assembly)).GetString(strName);
		}
	}
}
