using System.Windows.Forms;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// The dialog's timer and the pen's events call the tabs from other threads: an update runs on
	/// the thread of the dialog once its window exists, and never throws.
	/// </summary>
	public class UIThread
	{
		public static void Run(Control ctrl, MethodInvoker update)
		{
			try
			{
				Form form = ctrl.FindForm();
				if (form != null && form.IsHandleCreated)
					ctrl.BeginInvoke(update);
				else
					update();
			}
			catch {}
		}
	}
}
