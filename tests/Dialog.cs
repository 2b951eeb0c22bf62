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

		// Mono's own mark of a form whose Load has run: showing the form can run an Invoke before Load.
		private static readonly PropertyInfo s_loaded = typeof(Form).GetProperty("IsLoaded", BindingFlags.NonPublic | BindingFlags.Instance);

		/// <summary>Runs Main with these arguments, as the program starts, and waits for the dialog.</summary>
		public void Start(params string[] args)
		{
			StartThread(args);
			WaitUntil(() => Page != null && Page.IsHandleCreated && On(() => Page.Visible && (bool)s_loaded.GetValue(Page)));
		}

		public void StartThread(params string[] args)
		{
			PropPage.pDlg = null;
			m_ui = new Thread(() => typeof(PropPage).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args }));
			m_ui.Start();
		}

		public T On<T>(Func<T> f) => (T)Page.Invoke(f);
		public void On(Action a) => Page.Invoke(a);
		public void Post(Action a) => Page.BeginInvoke(a);

		/// <summary>The user control on tab nTab, and the texts that it shows.</summary>
		public Control Tab(int nTab) => On(() => Page.ctrlTab.TabPages[nTab].Controls[0]);
		public string[] Texts(int nTab) => On(() => Tab(nTab).Controls.Cast<Control>().Select(c => c.Text).ToArray());
		public T Find<T>(int nTab) where T : Control => On(() => Tab(nTab).Controls.OfType<T>().First());
		public Button Button(string strText) => On(() => Page.Controls.OfType<Button>().First(b => b.Text == strText));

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

		/// <summary>Waits for a form that the program shows over the dialog, such as a message box.</summary>
		public Form WaitForForm(Func<Form, bool> match)
		{
			Form form = null;
			WaitUntil(() => (form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Page && f.Visible && match(f))) != null);
			return form;
		}

		/// <summary>Presses the button of a form, such as a message box, that has this text, and waits for the form to go.</summary>
		public static void Answer(Form form, string strButton)
		{
			form.Invoke(new Action(() => form.Controls.OfType<Button>().First(b => b.Text == strButton).PerformClick()));
			WaitUntil(() => !Application.OpenForms.Cast<Form>().Contains(form));
			Thread.Sleep(500); // for the form's message loop to end, after the form itself
		}

		/// <summary>Closes the dialog, waits for Main to end and lets the next Start create the mutex anew.</summary>
		public void Close()
		{
			if (m_ui == null)
				return;
			if (Page.IsHandleCreated)
				Page.BeginInvoke(new Action(Page.Close));
			bool bEnded = m_ui.Join(10000);
			m_ui = null;
			FieldInfo mutex = typeof(PropPage).GetField("MyMutex", BindingFlags.NonPublic | BindingFlags.Static);
			((Mutex)mutex.GetValue(null))?.Dispose();
			mutex.SetValue(null, null);
			Assert.True(bEnded, "Main did not end");
		}

		public void Dispose()
		{
			Close();
			Directory.Delete(PenDir, true);
		}
	}
}
