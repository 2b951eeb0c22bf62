using System;
using System.Windows.Forms;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// Shared by every tab of the dialog: a tab that the user changes marks it dirty and subscribes
	/// the handler that saves its values; Apply (ThrowEvent) runs the handlers of the changed tabs.
	/// </summary>
	public class CtrlApplyEvent
	{
		public Button ctrlApply;
		public event EventHandler ApplyEvent;
		public bool IsDirty { get; private set; }

		public void SetDirty(EventHandler onApply)
		{
			ApplyEvent -= onApply;
			ApplyEvent += onApply;
			IsDirty = true;
			ctrlApply.Enabled = true;
		}

		public void ThrowEvent()
		{
			EventHandler handlers = ApplyEvent;
			ApplyEvent = null;
			handlers?.Invoke(this, EventArgs.Empty);
			IsDirty = false;
			ctrlApply.Enabled = false;
		}
	}
}
