/*
 * Checks two parts of the dialog's shell. The Help button and F1 must each hand the help file to
 * the help viewer. The back argument must return the foreground to the window that had it before
 * the dialog started.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Calbelia.Pen.LAPCP;
using Calbelia.Pen.Utils;
using Xunit;

namespace LAPCP.Tests
{
	public class ShellTests
	{
		[Fact]
		public void HelpButtonAndF1OpenTheHelpFile()
		{
			using (Dialog dialog = new Dialog())
			{
				// The help viewer that Mono starts: here one that writes down the file it is given.
				string strViewer = Path.Combine(dialog.PenDir, "viewer");
				// A shell script that appends its first argument to a log file beside itself, so
				// the test can count help requests and read the file names.
				File.WriteAllText(strViewer, "#!/bin/sh\necho \"$1\" >> \"$0.log\"\n");
				Process.Start("chmod", "+x \"" + strViewer + "\"").WaitForExit();
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", strViewer);
				dialog.Start("0");

				dialog.On(() => dialog.Button("Help").PerformClick());
				Message keyF1 = Message.Create(IntPtr.Zero, 0x100, (IntPtr)Keys.F1, IntPtr.Zero);
				dialog.On(() => dialog.Find<Button>(0).PreProcessMessage(ref keyF1));

				Dialog.WaitUntil(() => File.ReadAllLines(strViewer + ".log").Length == 2);
				foreach (string strFile in File.ReadAllLines(strViewer + ".log"))
					Assert.True(strFile.EndsWith("io.chm") && File.Exists(strFile), strFile);
			}
		}

		[Fact]
		public void BackHandsTheFocusBackToTheWindowThatHadIt()
		{
			using (Process wm = Process.Start("openbox"))
			using (Process clock = Process.Start("xclock"))
			using (Dialog dialog = new Dialog())
			{
				try
				{
					Dialog.WaitUntil(() => Win32.GetForegroundWindow() != IntPtr.Zero);
					IntPtr hClock = Win32.GetForegroundWindow();
					dialog.Start("4", "back");
					FieldInfo moveToFront = typeof(PropPage).GetField("hMoveToFront", BindingFlags.NonPublic | BindingFlags.Instance);
					// Waits for the dialog's hMoveToFront field to drop to zero, then gives the
					// window system half a second to settle before comparing windows.
					Dialog.WaitUntil(() => (nint)moveToFront.GetValue(dialog.Page) == 0);
					System.Threading.Thread.Sleep(500);
					Assert.Equal(hClock, Win32.GetForegroundWindow());
				}
				finally
				{
					clock.Kill();
					wm.Kill();
				}
			}
		}
	}
}
