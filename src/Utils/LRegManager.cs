using System;
using System.IO;
using Microsoft.Win32;

namespace Calbelia.Pen.Utils
{
	/// <summary>The pen's settings, kept under Software\Calbelia\Pen, one value a RegEnum member.</summary>
	public class LRegManager
	{
		public enum RegEnum
		{
			LAST_TAB_DISPLAYED,
			APPLICATION_UI_LANGUAGE,
			LAST_ICR_DATE,
			EXPORT_FOLDER,
			RULE_NAMES,
			RULE_FOLDERS,
		}

		// Mono keeps one handler for every open key of a name and drops it when any of them closes,
		// so reads and writes from more than one thread take turns.
		private static readonly object s_lock = new object();

		private static RegistryKey OpenKey(bool bLocalMachine)
		{
			return (bLocalMachine ? Registry.LocalMachine : Registry.CurrentUser).CreateSubKey(@"Software\Calbelia\Pen");
		}

		/// <summary>Reads the value into oValue; an absent value leaves oValue as it is.</summary>
		public static void GetValue<T>(RegEnum eValue, ref T oValue, bool bLocalMachine)
		{
			lock (s_lock)
				using (RegistryKey key = OpenKey(bLocalMachine))
					oValue = (T)key.GetValue(eValue.ToString(), oValue);
		}

		public static void SetValue(RegEnum eValue, object oValue)
		{
			lock (s_lock)
				using (RegistryKey key = OpenKey(false))
					key.SetValue(eValue.ToString(), oValue);
		}

		public static string GetApplicationPath()
		{
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		}

		/// <summary>The pen documents folder, created when missing.</summary>
		public static string GetMyPenDocPath()
		{
			return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "My Pen Documents")).FullName;
		}
	}
}
