// Stand-in for the pen's device layer (PalNet). The simulated pen is the folder named by the
// environment variable PALNET_PEN: a pen is connected while its pen.txt exists (lines id=,
// version=, hw=, serial=, rules=, apo=); every other file in the folder is one of its pages.
using System;
using System.IO;

namespace Calbelia.Pen
{
	public delegate void PenEventHandler();

	public class PalNet : IDisposable
	{
		public PenEventHandler m_onPenDisconnect;
		public PenEventHandler m_onPenReconnect;
		public PenEventHandler m_onNewPen;

		private readonly string m_strPenDir = Environment.GetEnvironmentVariable("PALNET_PEN");
		private readonly FileSystemWatcher m_watcher;
		private string m_idLast = "";
		private bool m_bConnected;

		public PalNet()
		{
			if (string.IsNullOrEmpty(m_strPenDir) || !Directory.Exists(m_strPenDir))
				return;
			m_bConnected = ReadPenId(ref m_idLast);
			m_watcher = new FileSystemWatcher(m_strPenDir, "pen.txt");
			m_watcher.Created += OnPenFile;
			m_watcher.Changed += OnPenFile;
			m_watcher.Deleted += OnPenFile;
			m_watcher.Renamed += OnPenFile;
			m_watcher.EnableRaisingEvents = true;
		}

		private string PenFile => Path.Combine(m_strPenDir ?? "", "pen.txt");

		// Raises the event that the change of pen.txt stands for: a new id, the same id again, or removed.
		private void OnPenFile(object sender, FileSystemEventArgs e)
		{
			string id = "";
			bool bConnected = false;
			try { bConnected = ReadPenId(ref id); } catch {}
			PenEventHandler handler = null;
			if (!bConnected && m_bConnected)
				handler = m_onPenDisconnect;
			else if (bConnected && id != m_idLast)
				handler = m_onNewPen;
			else if (bConnected && !m_bConnected)
				handler = m_onPenReconnect;
			m_bConnected = bConnected;
			if (bConnected)
				m_idLast = id;
			handler?.Invoke();
		}

		private string ReadParam(string[] lines, string name)
		{
			foreach (string line in lines)
				if (line.StartsWith(name + "="))
					return line.Substring(name.Length + 1).Trim();
			return "";
		}

		public bool GetFirstConnectedPenParams(ref string idPen, ref long nVersionPen, ref long nVersionHw, ref long nSerial, ref long nRulesSet)
		{
			if (!File.Exists(PenFile))
				return false;
			string[] lines = File.ReadAllLines(PenFile);
			idPen = ReadParam(lines, "id");
			nVersionPen = long.Parse(ReadParam(lines, "version"));
			nVersionHw = long.Parse(ReadParam(lines, "hw"));
			nSerial = long.Parse(ReadParam(lines, "serial"));
			nRulesSet = long.Parse(ReadParam(lines, "rules"));
			return true;
		}

		private bool ReadPenId(ref string id)
		{
			long n = 0;
			return GetFirstConnectedPenParams(ref id, ref n, ref n, ref n, ref n);
		}

		private string ConnectedPenId()
		{
			string id = "";
			if (!ReadPenId(ref id))
				throw new InvalidOperationException("No pen is connected.");
			return id;
		}

		public void SetAutoPowerOffForFirstConnectedPen(Int16 nAPO)
		{
			ConnectedPenId();
			string[] lines = File.ReadAllLines(PenFile);
			for (int i = 0; i < lines.Length; i++)
				if (lines[i].StartsWith("apo="))
					lines[i] = "apo=" + nAPO;
			File.WriteAllLines(PenFile, lines);
		}

		/// <summary>Copies the pen's pages into strDocPath/id/ and returns how many came.</summary>
		public int DownloadFirstConnectedPen(string strDocPath)
		{
			string strDest = Directory.CreateDirectory(Path.Combine(strDocPath, ConnectedPenId())).FullName;
			int nPages = 0;
			foreach (string strPage in Directory.GetFiles(m_strPenDir))
			{
				if (Path.GetFileName(strPage) == "pen.txt")
					continue;
				File.Copy(strPage, Path.Combine(strDest, Path.GetFileName(strPage)), true);
				nPages++;
			}
			// The folder's time is the pen's last download date, also when every page was there already.
			Directory.SetLastWriteTime(strDest, DateTime.Now);
			return nPages;
		}

		public void Dispose()
		{
			m_watcher?.Dispose();
		}
	}
}
