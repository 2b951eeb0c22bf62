/*
 * P/Invoke declarations for four user32 functions that read and set the foreground window, show a
 * window and set keyboard focus.
 */
using System;
using System.Runtime.InteropServices;

namespace Calbelia.Pen.Utils
{
	public class Win32
	{
		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		public static extern IntPtr SetFocus(IntPtr hWnd);
	}
}
