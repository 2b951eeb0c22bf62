using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Calbelia.Pen.LAPCP;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LAPCP.Tests
{
	/// <summary>
	/// Starts LAPCP through its own Main on a thread of its own, with empty settings and a pen folder
	/// of the test's own, and acts on the dialog from the test's thread.
	/// </summary>
	public class Dialog : IDisposable
	{
		public readonly string PenDir = Path.Combine(Path.GetTempPath(), "lapcp-pen-" + Guid.NewGuid().ToString("N"));
		private Thread m_ui;

		public Dialog()
		{
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\Calbelia\Pen", false);
			Directory.CreateDirectory(PenDir);
			Environment.SetEnvironmentVariable("PALNET_PEN", PenDir);
		}

		public PropPage Page => PropPage.pDlg;
		public string PenFile => Path.Combine(PenDir, "pen.txt");

		public void Connect(string id)
		{
			File.WriteAllText(PenFile, "id=" + id + "\nversion=7\nhw=2\nserial=99\nrules=1\napo=20\n");
		}

		public void Start(params string[] args)
		{
			PropPage.pDlg = null;
			m_ui = new Thread(() => typeof(PropPage).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args }));
			m_ui.Start();
			WaitUntil(() => Page != null && Page.IsHandleCreated && On(() => Page.Visible));
		}

		public T On<T>(Func<T> f) => (T)Page.Invoke(f);
		public void On(Action a) => Page.Invoke(a);

		public T Control<T>(Control parent, Func<T, bool> match) where T : Control
			=> On(() => parent.Controls.OfType<T>().First(match));

		public static void WaitUntil(Func<bool> condition, int ms = 10000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (!Try(condition))
			{
				if (DateTime.Now > end)
					throw new TimeoutException();
				Thread.Sleep(50);
			}
		}

		private static bool Try(Func<bool> condition)
		{
			try { return condition(); } catch { return false; }
		}

		/// <summary>Waits for a form that the program shows, such as a message box, with this title.</summary>
		public Form WaitForForm(string title)
		{
			Form form = null;
			WaitUntil(() => (form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == title && f != Page && f.Visible)) != null);
			return form;
		}

		/// <summary>Presses the button of the form that closes it with this result.</summary>
		public void Answer(Form form, DialogResult result)
		{
			form.Invoke(new Action(() => form.Controls.OfType<Button>().First(b => b.DialogResult == result).PerformClick()));
		}

		/// <summary>Closes the dialog, waits for Main to end and lets the next Start create the mutex anew.</summary>
		public void Close()
		{
			if (m_ui == null)
				return;
			if (Page.IsHandleCreated)
				Page.BeginInvoke(new Action(Page.Close));
			m_ui.Join(10000);
			m_ui = null;
			FieldInfo mutex = typeof(PropPage).GetField("MyMutex", BindingFlags.NonPublic | BindingFlags.Static);
			((Mutex)mutex.GetValue(null))?.Dispose();
			mutex.SetValue(null, null);
		}

		public void Dispose()
		{
			Close();
			Directory.Delete(PenDir, true);
		}
	}
}
