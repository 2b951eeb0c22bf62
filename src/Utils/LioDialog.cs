using System.Drawing;
using System.Windows.Forms;

namespace Calbelia.Pen.Utils
{
	/// <summary>A dialog of the pen's programs, shown with the icon it is given.</summary>
	public class LioDialog : Form
	{
		public LioDialog(Icon icon)
		{
			Icon = icon;
		}
	}
}
