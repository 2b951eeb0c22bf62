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

		/// <summary>F1 anywhere in the dialog asks for help, also where the system sends no help message (Mono).</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData != Keys.F1)
				return base.ProcessCmdKey(ref msg, keyData);
			OnHelpRequested(new HelpEventArgs(MousePosition));
			return true;
		}
	}
}
