/*
 * A tabbed settings dialog for a pen that runs as a single instance per named mutex. Main creates
 * PalNet first, then builds the dialog and routes PalNet's new-pen, disconnect and reconnect
 * callbacks to OnPenEvent. If another instance holds the mutex, Main brings that process's window
 * forward instead. A two-second timer and pen events both post OnRefreshEvent to the dialog's
 * thread; it queries the pen only after a pen event or every 61st tick, and refreshes dates on
 * every tick. All tabs share one CtrlApplyEvent, which OK and Apply fire and Closing checks for
 * unapplied changes.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Calbelia.Pen.Utils;
using Calbelia.Pen.RuleConfiguration;

using CPTabs;

namespace Calbelia.Pen.LAPCP
{
	public class PropPage : LioDialog
	{
		/// <summary>
		/// The single dialog built in Main; Closing and Cancel reach the form through it.
		/// </summary>
		public static PropPage pDlg;
		private static Mutex MyMutex;
		/// <summary>
		/// Main must assign this before constructing the dialog, because the constructor's first
		/// refresh already calls it.
		/// </summary>
		private static Calbelia.Pen.PalNet palNet;

		private System.Threading.TimerCallback clbTimer;
		private System.Threading.Timer tmr;
		/// <summary>
		/// Ticks left before the next full pen query; setting it to 0 forces a query on the next
		/// refresh.
		/// </summary>
		private int m_nSubCycle;
		/// <summary>
		/// Reset to empty before each query and passed to the status tab's date update on every
		/// tick, including the ticks between queries.
		/// </summary>
		private string idPen;

		public TabControl ctrlTab;
		private System.Windows.Forms.Button ctrlOK;
		private System.Windows.Forms.Button ctrlCancel;
		private System.Windows.Forms.Button ctrlApply;
		private System.Windows.Forms.Button ctrlHelp;
		private System.Windows.Forms.TabPage tabAbout;
		private System.Windows.Forms.TabPage tabSynch;
		private System.Windows.Forms.TabPage tabICR;
		private System.Windows.Forms.TabPage tabExport;
		private System.Windows.Forms.TabPage tabRules;
		private System.Windows.Forms.TabPage tabStatus;
		private LRuleConfigurationUI RuleConfig;
		private Download DownloadTab;
		private Icr IcrTab;
		private Export ExportTab;
		private Status StatusTab;

		public CtrlApplyEvent CAE;
		private About AboutTab;
		private System.ComponentModel.Container components = null;
	
		public PropPage() : base(LResManager.GetCommonIcon(LResManager.IconEnum.CPIcon))
		{
			LRegManager.GetMyPenDocPath();

			InitializeComponent();

			// One shared instance holds the Apply button, so any tab and OK or Apply see the same
			// state.
			CAE = new CtrlApplyEvent();
			CAE.ctrlApply = ctrlApply;

            DownloadTab.CAE = CAE;
            IcrTab.CAE = CAE;
            ExportTab.CAE = CAE;
            RuleConfig.CAE = CAE;
            StatusTab.CAE = CAE;

			StatusTab.SetAutoPowerOff  = new CPTabs.SetAutoPowerOffCallback(SetAutoPowerOff);
			
			// Create the delegate.    
			clbTimer = new TimerCallback(OnRefreshTimerEvent);
			// No window handle exists yet, so this runs the first full query directly rather than
			// posting it.
			OnPenEvent();
			// Refresh immediately, then every two seconds.
			
			tmr = new System.Threading.Timer(clbTimer, null, 0, 2000);
		}

		private void OnRefreshTimerEvent (Object state)
		{
			// The timer calls from a pool thread, so the refresh is posted to the dialog's thread
			// once its window exists.
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(OnRefreshEvent));
		}

		private void OnPenEvent()
		{
			// Pen events come from PalNet's thread: they are posted to the dialog's thread too, and
			// dropped once its window is gone.
			if (InvokeRequired)
			{
				if (IsHandleCreated)
					BeginInvoke(new MethodInvoker(OnPenEvent));
				return;
			}
			m_nSubCycle = 0;
			OnRefreshEvent();
		}

		/// <summary>
		/// Forces a full re-read afterwards, so the status tab reflects the pen after the change.
		/// </summary>
		public void SetAutoPowerOff(Int16 nAPO)
		{
			palNet.SetAutoPowerOffForFirstConnectedPen(nAPO);
			OnPenEvent();
		}

		/// <summary>
		/// Example: after a query the count is 60, so the next 60 ticks only decrement it and the
		/// 61st queries again, about every 122 seconds.
		/// </summary>
		private void OnRefreshEvent()
		{
			if (m_nSubCycle > 0)
				m_nSubCycle--;
			else
			{
				m_nSubCycle = 60;
				long nVersionPen = 0;
				long nVersionHw = 0;
				long	nSerial = 0;
				
				long nRulesSet = 0;
				idPen = "";
				bool bConnect = false;
				// Any exception leaves bConnect false and the zero defaults, so the tabs show no
				// pen connected.
				try
				{
					bConnect = palNet.GetFirstConnectedPenParams(ref idPen, ref nVersionPen, ref nVersionHw, ref nSerial, ref nRulesSet);
				} catch {}

				StatusTab.UpdateStatus(bConnect, 
					idPen, 
					nVersionPen, 
					nVersionHw,
					nSerial,
					nRulesSet);

				DownloadTab.UpdateButton(bConnect);
				
			}

			// These run on every tick, whether or not the pen was queried.
			ExportTab.UpdateConfig();
			StatusTab.UpdateDate(idPen);
			IcrTab.UpdateICRDate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Stops the timer from queuing further refreshes once the form is being disposed.
			if (disposing)
				tmr.Dispose();
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PropPage));
            this.ctrlTab = new System.Windows.Forms.TabControl();
            this.tabSynch = new System.Windows.Forms.TabPage();
            this.DownloadTab = new CPTabs.Download();
            this.tabICR = new System.Windows.Forms.TabPage();
            this.IcrTab = new CPTabs.Icr();
            this.tabExport = new System.Windows.Forms.TabPage();
            this.ExportTab = new CPTabs.Export();
            this.tabRules = new System.Windows.Forms.TabPage();
            this.RuleConfig = new Calbelia.Pen.RuleConfiguration.LRuleConfigurationUI();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.StatusTab = new CPTabs.Status();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.AboutTab = new About();
            this.ctrlOK = new System.Windows.Forms.Button();
            this.ctrlCancel = new System.Windows.Forms.Button();
            this.ctrlApply = new System.Windows.Forms.Button();
            this.ctrlHelp = new System.Windows.Forms.Button();
            this.ctrlTab.SuspendLayout();
            this.tabSynch.SuspendLayout();
            this.tabICR.SuspendLayout();
            this.tabExport.SuspendLayout();
            this.tabRules.SuspendLayout();
            this.tabStatus.SuspendLayout();
            this.tabAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlTab
            // 
            this.ctrlTab.AccessibleDescription = ((string)(resources.GetObject("ctrlTab.AccessibleDescription")));
            this.ctrlTab.AccessibleName = ((string)(resources.GetObject("ctrlTab.AccessibleName")));
            this.ctrlTab.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("ctrlTab.Alignment")));
            this.ctrlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrlTab.Anchor")));
            this.ctrlTab.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("ctrlTab.Appearance")));
            this.ctrlTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlTab.BackgroundImage")));
            this.ctrlTab.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabSynch,
            this.tabICR,
            this.tabExport,
            this.tabRules,
            this.tabStatus,
            this.tabAbout});
            this.ctrlTab.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrlTab.Dock")));
            this.ctrlTab.Enabled = ((bool)(resources.GetObject("ctrlTab.Enabled")));
            this.ctrlTab.Font = ((System.Drawing.Font)(resources.GetObject("ctrlTab.Font")));
            this.ctrlTab.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrlTab.ImeMode")));
            this.ctrlTab.ItemSize = ((System.Drawing.Size)(resources.GetObject("ctrlTab.ItemSize")));
            this.ctrlTab.Location = ((System.Drawing.Point)(resources.GetObject("ctrlTab.Location")));
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.Padding = ((System.Drawing.Point)(resources.GetObject("ctrlTab.Padding")));
            this.ctrlTab.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrlTab.RightToLeft")));
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.ShowToolTips = ((bool)(resources.GetObject("ctrlTab.ShowToolTips")));
            this.ctrlTab.Size = ((System.Drawing.Size)(resources.GetObject("ctrlTab.Size")));
            this.ctrlTab.TabIndex = ((int)(resources.GetObject("ctrlTab.TabIndex")));
            this.ctrlTab.Text = resources.GetString("ctrlTab.Text");
            this.ctrlTab.Visible = ((bool)(resources.GetObject("ctrlTab.Visible")));
            // 
            // tabSynch
            // 
            this.tabSynch.AccessibleDescription = ((string)(resources.GetObject("tabSynch.AccessibleDescription")));
            this.tabSynch.AccessibleName = ((string)(resources.GetObject("tabSynch.AccessibleName")));
            this.tabSynch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabSynch.Anchor")));
            this.tabSynch.AutoScroll = ((bool)(resources.GetObject("tabSynch.AutoScroll")));
            this.tabSynch.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabSynch.AutoScrollMargin")));
            this.tabSynch.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabSynch.AutoScrollMinSize")));
            this.tabSynch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabSynch.BackgroundImage")));
            this.tabSynch.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.DownloadTab});
            this.tabSynch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabSynch.Dock")));
            this.tabSynch.Enabled = ((bool)(resources.GetObject("tabSynch.Enabled")));
            this.tabSynch.Font = ((System.Drawing.Font)(resources.GetObject("tabSynch.Font")));
            this.tabSynch.ImageIndex = ((int)(resources.GetObject("tabSynch.ImageIndex")));
            this.tabSynch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabSynch.ImeMode")));
            this.tabSynch.Location = ((System.Drawing.Point)(resources.GetObject("tabSynch.Location")));
            this.tabSynch.Name = "tabSynch";
            this.tabSynch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabSynch.RightToLeft")));
            this.tabSynch.Size = ((System.Drawing.Size)(resources.GetObject("tabSynch.Size")));
            this.tabSynch.TabIndex = ((int)(resources.GetObject("tabSynch.TabIndex")));
            this.tabSynch.Text = resources.GetString("tabSynch.Text");
            this.tabSynch.ToolTipText = resources.GetString("tabSynch.ToolTipText");
            this.tabSynch.Visible = ((bool)(resources.GetObject("tabSynch.Visible")));
            // 
            // DownloadTab
            // 
            this.DownloadTab.AccessibleDescription = ((string)(resources.GetObject("DownloadTab.AccessibleDescription")));
            this.DownloadTab.AccessibleName = ((string)(resources.GetObject("DownloadTab.AccessibleName")));
            this.DownloadTab.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DownloadTab.Anchor")));
            this.DownloadTab.AutoScroll = ((bool)(resources.GetObject("DownloadTab.AutoScroll")));
            this.DownloadTab.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DownloadTab.AutoScrollMargin")));
            this.DownloadTab.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DownloadTab.AutoScrollMinSize")));
            this.DownloadTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DownloadTab.BackgroundImage")));
            this.DownloadTab.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DownloadTab.Dock")));
            this.DownloadTab.Enabled = ((bool)(resources.GetObject("DownloadTab.Enabled")));
            this.DownloadTab.Font = ((System.Drawing.Font)(resources.GetObject("DownloadTab.Font")));
            this.DownloadTab.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DownloadTab.ImeMode")));
            this.DownloadTab.Location = ((System.Drawing.Point)(resources.GetObject("DownloadTab.Location")));
            this.DownloadTab.Name = "DownloadTab";
            this.DownloadTab.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DownloadTab.RightToLeft")));
            this.DownloadTab.Size = ((System.Drawing.Size)(resources.GetObject("DownloadTab.Size")));
            this.DownloadTab.TabIndex = ((int)(resources.GetObject("DownloadTab.TabIndex")));
            this.DownloadTab.Visible = ((bool)(resources.GetObject("DownloadTab.Visible")));
            // 
            // tabICR
            // 
            this.tabICR.AccessibleDescription = ((string)(resources.GetObject("tabICR.AccessibleDescription")));
            this.tabICR.AccessibleName = ((string)(resources.GetObject("tabICR.AccessibleName")));
            this.tabICR.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabICR.Anchor")));
            this.tabICR.AutoScroll = ((bool)(resources.GetObject("tabICR.AutoScroll")));
            this.tabICR.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabICR.AutoScrollMargin")));
            this.tabICR.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabICR.AutoScrollMinSize")));
            this.tabICR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabICR.BackgroundImage")));
            this.tabICR.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.IcrTab});
            this.tabICR.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabICR.Dock")));
            this.tabICR.Enabled = ((bool)(resources.GetObject("tabICR.Enabled")));
            this.tabICR.Font = ((System.Drawing.Font)(resources.GetObject("tabICR.Font")));
            this.tabICR.ImageIndex = ((int)(resources.GetObject("tabICR.ImageIndex")));
            this.tabICR.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabICR.ImeMode")));
            this.tabICR.Location = ((System.Drawing.Point)(resources.GetObject("tabICR.Location")));
            this.tabICR.Name = "tabICR";
            this.tabICR.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabICR.RightToLeft")));
            this.tabICR.Size = ((System.Drawing.Size)(resources.GetObject("tabICR.Size")));
            this.tabICR.TabIndex = ((int)(resources.GetObject("tabICR.TabIndex")));
            this.tabICR.Text = resources.GetString("tabICR.Text");
            this.tabICR.ToolTipText = resources.GetString("tabICR.ToolTipText");
            this.tabICR.Visible = ((bool)(resources.GetObject("tabICR.Visible")));
            // 
            // IcrTab
            // 
            this.IcrTab.AccessibleDescription = ((string)(resources.GetObject("IcrTab.AccessibleDescription")));
            this.IcrTab.AccessibleName = ((string)(resources.GetObject("IcrTab.AccessibleName")));
            this.IcrTab.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IcrTab.Anchor")));
            this.IcrTab.AutoScroll = ((bool)(resources.GetObject("IcrTab.AutoScroll")));
            this.IcrTab.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IcrTab.AutoScrollMargin")));
            this.IcrTab.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IcrTab.AutoScrollMinSize")));
            this.IcrTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IcrTab.BackgroundImage")));
            this.IcrTab.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IcrTab.Dock")));
            this.IcrTab.Enabled = ((bool)(resources.GetObject("IcrTab.Enabled")));
            this.IcrTab.Font = ((System.Drawing.Font)(resources.GetObject("IcrTab.Font")));
            this.IcrTab.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IcrTab.ImeMode")));
            this.IcrTab.Location = ((System.Drawing.Point)(resources.GetObject("IcrTab.Location")));
            this.IcrTab.Name = "IcrTab";
            this.IcrTab.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IcrTab.RightToLeft")));
            this.IcrTab.Size = ((System.Drawing.Size)(resources.GetObject("IcrTab.Size")));
            this.IcrTab.TabIndex = ((int)(resources.GetObject("IcrTab.TabIndex")));
            this.IcrTab.Visible = ((bool)(resources.GetObject("IcrTab.Visible")));
            // 
            // tabExport
            // 
            this.tabExport.AccessibleDescription = ((string)(resources.GetObject("tabExport.AccessibleDescription")));
            this.tabExport.AccessibleName = ((string)(resources.GetObject("tabExport.AccessibleName")));
            this.tabExport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabExport.Anchor")));
            this.tabExport.AutoScroll = ((bool)(resources.GetObject("tabExport.AutoScroll")));
            this.tabExport.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabExport.AutoScrollMargin")));
            this.tabExport.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabExport.AutoScrollMinSize")));
            this.tabExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabExport.BackgroundImage")));
            this.tabExport.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ExportTab});
            this.tabExport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabExport.Dock")));
            this.tabExport.Enabled = ((bool)(resources.GetObject("tabExport.Enabled")));
            this.tabExport.Font = ((System.Drawing.Font)(resources.GetObject("tabExport.Font")));
            this.tabExport.ImageIndex = ((int)(resources.GetObject("tabExport.ImageIndex")));
            this.tabExport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabExport.ImeMode")));
            this.tabExport.Location = ((System.Drawing.Point)(resources.GetObject("tabExport.Location")));
            this.tabExport.Name = "tabExport";
            this.tabExport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabExport.RightToLeft")));
            this.tabExport.Size = ((System.Drawing.Size)(resources.GetObject("tabExport.Size")));
            this.tabExport.TabIndex = ((int)(resources.GetObject("tabExport.TabIndex")));
            this.tabExport.Text = resources.GetString("tabExport.Text");
            this.tabExport.ToolTipText = resources.GetString("tabExport.ToolTipText");
            this.tabExport.Visible = ((bool)(resources.GetObject("tabExport.Visible")));
            // 
            // ExportTab
            // 
            this.ExportTab.AccessibleDescription = ((string)(resources.GetObject("ExportTab.AccessibleDescription")));
            this.ExportTab.AccessibleName = ((string)(resources.GetObject("ExportTab.AccessibleName")));
            this.ExportTab.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ExportTab.Anchor")));
            this.ExportTab.AutoScroll = ((bool)(resources.GetObject("ExportTab.AutoScroll")));
            this.ExportTab.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ExportTab.AutoScrollMargin")));
            this.ExportTab.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ExportTab.AutoScrollMinSize")));
            this.ExportTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ExportTab.BackgroundImage")));
            this.ExportTab.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ExportTab.Dock")));
            this.ExportTab.Enabled = ((bool)(resources.GetObject("ExportTab.Enabled")));
            this.ExportTab.Font = ((System.Drawing.Font)(resources.GetObject("ExportTab.Font")));
            this.ExportTab.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ExportTab.ImeMode")));
            this.ExportTab.Location = ((System.Drawing.Point)(resources.GetObject("ExportTab.Location")));
            this.ExportTab.Name = "ExportTab";
            this.ExportTab.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ExportTab.RightToLeft")));
            this.ExportTab.Size = ((System.Drawing.Size)(resources.GetObject("ExportTab.Size")));
            this.ExportTab.TabIndex = ((int)(resources.GetObject("ExportTab.TabIndex")));
            this.ExportTab.Visible = ((bool)(resources.GetObject("ExportTab.Visible")));
            // 
            // tabRules
            // 
            this.tabRules.AccessibleDescription = ((string)(resources.GetObject("tabRules.AccessibleDescription")));
            this.tabRules.AccessibleName = ((string)(resources.GetObject("tabRules.AccessibleName")));
            this.tabRules.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabRules.Anchor")));
            this.tabRules.AutoScroll = ((bool)(resources.GetObject("tabRules.AutoScroll")));
            this.tabRules.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabRules.AutoScrollMargin")));
            this.tabRules.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabRules.AutoScrollMinSize")));
            this.tabRules.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabRules.BackgroundImage")));
            this.tabRules.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.RuleConfig});
            this.tabRules.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabRules.Dock")));
            this.tabRules.Enabled = ((bool)(resources.GetObject("tabRules.Enabled")));
            this.tabRules.Font = ((System.Drawing.Font)(resources.GetObject("tabRules.Font")));
            this.tabRules.ImageIndex = ((int)(resources.GetObject("tabRules.ImageIndex")));
            this.tabRules.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabRules.ImeMode")));
            this.tabRules.Location = ((System.Drawing.Point)(resources.GetObject("tabRules.Location")));
            this.tabRules.Name = "tabRules";
            this.tabRules.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabRules.RightToLeft")));
            this.tabRules.Size = ((System.Drawing.Size)(resources.GetObject("tabRules.Size")));
            this.tabRules.TabIndex = ((int)(resources.GetObject("tabRules.TabIndex")));
            this.tabRules.Text = resources.GetString("tabRules.Text");
            this.tabRules.ToolTipText = resources.GetString("tabRules.ToolTipText");
            this.tabRules.Visible = ((bool)(resources.GetObject("tabRules.Visible")));
            // 
            // RuleConfig
            // 
            this.RuleConfig.AccessibleDescription = ((string)(resources.GetObject("RuleConfig.AccessibleDescription")));
            this.RuleConfig.AccessibleName = ((string)(resources.GetObject("RuleConfig.AccessibleName")));
            this.RuleConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RuleConfig.Anchor")));
            this.RuleConfig.AutoScroll = ((bool)(resources.GetObject("RuleConfig.AutoScroll")));
            this.RuleConfig.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("RuleConfig.AutoScrollMargin")));
            this.RuleConfig.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("RuleConfig.AutoScrollMinSize")));
            this.RuleConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RuleConfig.BackgroundImage")));
            this.RuleConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RuleConfig.Dock")));
            this.RuleConfig.Enabled = ((bool)(resources.GetObject("RuleConfig.Enabled")));
            this.RuleConfig.Font = ((System.Drawing.Font)(resources.GetObject("RuleConfig.Font")));
            this.RuleConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RuleConfig.ImeMode")));
            this.RuleConfig.Location = ((System.Drawing.Point)(resources.GetObject("RuleConfig.Location")));
            this.RuleConfig.Name = "RuleConfig";
            this.RuleConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RuleConfig.RightToLeft")));
            this.RuleConfig.Size = ((System.Drawing.Size)(resources.GetObject("RuleConfig.Size")));
            this.RuleConfig.TabIndex = ((int)(resources.GetObject("RuleConfig.TabIndex")));
            this.RuleConfig.Visible = ((bool)(resources.GetObject("RuleConfig.Visible")));
            // 
            // tabStatus
            // 
            this.tabStatus.AccessibleDescription = ((string)(resources.GetObject("tabStatus.AccessibleDescription")));
            this.tabStatus.AccessibleName = ((string)(resources.GetObject("tabStatus.AccessibleName")));
            this.tabStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabStatus.Anchor")));
            this.tabStatus.AutoScroll = ((bool)(resources.GetObject("tabStatus.AutoScroll")));
            this.tabStatus.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabStatus.AutoScrollMargin")));
            this.tabStatus.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabStatus.AutoScrollMinSize")));
            this.tabStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabStatus.BackgroundImage")));
            this.tabStatus.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.StatusTab});
            this.tabStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabStatus.Dock")));
            this.tabStatus.Enabled = ((bool)(resources.GetObject("tabStatus.Enabled")));
            this.tabStatus.Font = ((System.Drawing.Font)(resources.GetObject("tabStatus.Font")));
            this.tabStatus.ImageIndex = ((int)(resources.GetObject("tabStatus.ImageIndex")));
            this.tabStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabStatus.ImeMode")));
            this.tabStatus.Location = ((System.Drawing.Point)(resources.GetObject("tabStatus.Location")));
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabStatus.RightToLeft")));
            this.tabStatus.Size = ((System.Drawing.Size)(resources.GetObject("tabStatus.Size")));
            this.tabStatus.TabIndex = ((int)(resources.GetObject("tabStatus.TabIndex")));
            this.tabStatus.Text = resources.GetString("tabStatus.Text");
            this.tabStatus.ToolTipText = resources.GetString("tabStatus.ToolTipText");
            this.tabStatus.Visible = ((bool)(resources.GetObject("tabStatus.Visible")));
            // 
            // StatusTab
            // 
            this.StatusTab.AccessibleDescription = ((string)(resources.GetObject("StatusTab.AccessibleDescription")));
            this.StatusTab.AccessibleName = ((string)(resources.GetObject("StatusTab.AccessibleName")));
            this.StatusTab.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StatusTab.Anchor")));
            this.StatusTab.AutoScroll = ((bool)(resources.GetObject("StatusTab.AutoScroll")));
            this.StatusTab.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("StatusTab.AutoScrollMargin")));
            this.StatusTab.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("StatusTab.AutoScrollMinSize")));
            this.StatusTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StatusTab.BackgroundImage")));
            this.StatusTab.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StatusTab.Dock")));
            this.StatusTab.Enabled = ((bool)(resources.GetObject("StatusTab.Enabled")));
            this.StatusTab.Font = ((System.Drawing.Font)(resources.GetObject("StatusTab.Font")));
            this.StatusTab.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StatusTab.ImeMode")));
            this.StatusTab.Location = ((System.Drawing.Point)(resources.GetObject("StatusTab.Location")));
            this.StatusTab.Name = "StatusTab";
            this.StatusTab.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StatusTab.RightToLeft")));
            this.StatusTab.Size = ((System.Drawing.Size)(resources.GetObject("StatusTab.Size")));
            this.StatusTab.TabIndex = ((int)(resources.GetObject("StatusTab.TabIndex")));
            this.StatusTab.Visible = ((bool)(resources.GetObject("StatusTab.Visible")));
            // 
            // tabAbout
            // 
            this.tabAbout.AccessibleDescription = ((string)(resources.GetObject("tabAbout.AccessibleDescription")));
            this.tabAbout.AccessibleName = ((string)(resources.GetObject("tabAbout.AccessibleName")));
            this.tabAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabAbout.Anchor")));
            this.tabAbout.AutoScroll = ((bool)(resources.GetObject("tabAbout.AutoScroll")));
            this.tabAbout.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabAbout.AutoScrollMargin")));
            this.tabAbout.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabAbout.AutoScrollMinSize")));
            this.tabAbout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabAbout.BackgroundImage")));
            this.tabAbout.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.AboutTab});
            this.tabAbout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabAbout.Dock")));
            this.tabAbout.Enabled = ((bool)(resources.GetObject("tabAbout.Enabled")));
            this.tabAbout.Font = ((System.Drawing.Font)(resources.GetObject("tabAbout.Font")));
            this.tabAbout.ImageIndex = ((int)(resources.GetObject("tabAbout.ImageIndex")));
            this.tabAbout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabAbout.ImeMode")));
            this.tabAbout.Location = ((System.Drawing.Point)(resources.GetObject("tabAbout.Location")));
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabAbout.RightToLeft")));
            this.tabAbout.Size = ((System.Drawing.Size)(resources.GetObject("tabAbout.Size")));
            this.tabAbout.TabIndex = ((int)(resources.GetObject("tabAbout.TabIndex")));
            this.tabAbout.Text = resources.GetString("tabAbout.Text");
            this.tabAbout.ToolTipText = resources.GetString("tabAbout.ToolTipText");
            this.tabAbout.Visible = ((bool)(resources.GetObject("tabAbout.Visible")));
            // 
            // AboutTab
            // 
            this.AboutTab.AccessibleDescription = ((string)(resources.GetObject("AboutTab.AccessibleDescription")));
            this.AboutTab.AccessibleName = ((string)(resources.GetObject("AboutTab.AccessibleName")));
            this.AboutTab.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AboutTab.Anchor")));
            this.AboutTab.AutoScroll = ((bool)(resources.GetObject("AboutTab.AutoScroll")));
            this.AboutTab.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("AboutTab.AutoScrollMargin")));
            this.AboutTab.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("AboutTab.AutoScrollMinSize")));
            this.AboutTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AboutTab.BackgroundImage")));
            this.AboutTab.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AboutTab.Dock")));
            this.AboutTab.Enabled = ((bool)(resources.GetObject("AboutTab.Enabled")));
            this.AboutTab.Font = ((System.Drawing.Font)(resources.GetObject("AboutTab.Font")));
            this.AboutTab.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AboutTab.ImeMode")));
            this.AboutTab.Location = ((System.Drawing.Point)(resources.GetObject("AboutTab.Location")));
            this.AboutTab.Name = "AboutTab";
            this.AboutTab.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AboutTab.RightToLeft")));
            this.AboutTab.Size = ((System.Drawing.Size)(resources.GetObject("AboutTab.Size")));
            this.AboutTab.TabIndex = ((int)(resources.GetObject("AboutTab.TabIndex")));
            this.AboutTab.Visible = ((bool)(resources.GetObject("AboutTab.Visible")));
            // 
            // ctrlOK
            // 
            this.ctrlOK.AccessibleDescription = ((string)(resources.GetObject("ctrlOK.AccessibleDescription")));
            this.ctrlOK.AccessibleName = ((string)(resources.GetObject("ctrlOK.AccessibleName")));
            this.ctrlOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrlOK.Anchor")));
            this.ctrlOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlOK.BackgroundImage")));
            this.ctrlOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrlOK.Dock")));
            this.ctrlOK.Enabled = ((bool)(resources.GetObject("ctrlOK.Enabled")));
            this.ctrlOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ctrlOK.FlatStyle")));
            this.ctrlOK.Font = ((System.Drawing.Font)(resources.GetObject("ctrlOK.Font")));
            this.ctrlOK.Image = ((System.Drawing.Image)(resources.GetObject("ctrlOK.Image")));
            this.ctrlOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ctrlOK.ImageAlign")));
            this.ctrlOK.ImageIndex = ((int)(resources.GetObject("ctrlOK.ImageIndex")));
            this.ctrlOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrlOK.ImeMode")));
            this.ctrlOK.Location = ((System.Drawing.Point)(resources.GetObject("ctrlOK.Location")));
            this.ctrlOK.Name = "ctrlOK";
            this.ctrlOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrlOK.RightToLeft")));
            this.ctrlOK.Size = ((System.Drawing.Size)(resources.GetObject("ctrlOK.Size")));
            this.ctrlOK.TabIndex = ((int)(resources.GetObject("ctrlOK.TabIndex")));
            this.ctrlOK.Text = resources.GetString("ctrlOK.Text");
            this.ctrlOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ctrlOK.TextAlign")));
            this.ctrlOK.Visible = ((bool)(resources.GetObject("ctrlOK.Visible")));
            this.ctrlOK.Click += new System.EventHandler(this.ctrlOK_Click);
            // 
            // ctrlCancel
            // 
            this.ctrlCancel.AccessibleDescription = ((string)(resources.GetObject("ctrlCancel.AccessibleDescription")));
            this.ctrlCancel.AccessibleName = ((string)(resources.GetObject("ctrlCancel.AccessibleName")));
            this.ctrlCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrlCancel.Anchor")));
            this.ctrlCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlCancel.BackgroundImage")));
            this.ctrlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctrlCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrlCancel.Dock")));
            this.ctrlCancel.Enabled = ((bool)(resources.GetObject("ctrlCancel.Enabled")));
            this.ctrlCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ctrlCancel.FlatStyle")));
            this.ctrlCancel.Font = ((System.Drawing.Font)(resources.GetObject("ctrlCancel.Font")));
            this.ctrlCancel.Image = ((System.Drawing.Image)(resources.GetObject("ctrlCancel.Image")));
            this.ctrlCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ctrlCancel.ImageAlign")));
            this.ctrlCancel.ImageIndex = ((int)(resources.GetObject("ctrlCancel.ImageIndex")));
            this.ctrlCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrlCancel.ImeMode")));
            this.ctrlCancel.Location = ((System.Drawing.Point)(resources.GetObject("ctrlCancel.Location")));
            this.ctrlCancel.Name = "ctrlCancel";
            this.ctrlCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrlCancel.RightToLeft")));
            this.ctrlCancel.Size = ((System.Drawing.Size)(resources.GetObject("ctrlCancel.Size")));
            this.ctrlCancel.TabIndex = ((int)(resources.GetObject("ctrlCancel.TabIndex")));
            this.ctrlCancel.Text = resources.GetString("ctrlCancel.Text");
            this.ctrlCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ctrlCancel.TextAlign")));
            this.ctrlCancel.Visible = ((bool)(resources.GetObject("ctrlCancel.Visible")));
            this.ctrlCancel.Click += new System.EventHandler(this.ctrlCancel_Click);
            // 
            // ctrlApply
            // 
            this.ctrlApply.AccessibleDescription = ((string)(resources.GetObject("ctrlApply.AccessibleDescription")));
            this.ctrlApply.AccessibleName = ((string)(resources.GetObject("ctrlApply.AccessibleName")));
            this.ctrlApply.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrlApply.Anchor")));
            this.ctrlApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlApply.BackgroundImage")));
            this.ctrlApply.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrlApply.Dock")));
            this.ctrlApply.Enabled = ((bool)(resources.GetObject("ctrlApply.Enabled")));
            this.ctrlApply.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ctrlApply.FlatStyle")));
            this.ctrlApply.Font = ((System.Drawing.Font)(resources.GetObject("ctrlApply.Font")));
            this.ctrlApply.Image = ((System.Drawing.Image)(resources.GetObject("ctrlApply.Image")));
            this.ctrlApply.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ctrlApply.ImageAlign")));
            this.ctrlApply.ImageIndex = ((int)(resources.GetObject("ctrlApply.ImageIndex")));
            this.ctrlApply.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrlApply.ImeMode")));
            this.ctrlApply.Location = ((System.Drawing.Point)(resources.GetObject("ctrlApply.Location")));
            this.ctrlApply.Name = "ctrlApply";
            this.ctrlApply.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrlApply.RightToLeft")));
            this.ctrlApply.Size = ((System.Drawing.Size)(resources.GetObject("ctrlApply.Size")));
            this.ctrlApply.TabIndex = ((int)(resources.GetObject("ctrlApply.TabIndex")));
            this.ctrlApply.Text = resources.GetString("ctrlApply.Text");
            this.ctrlApply.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ctrlApply.TextAlign")));
            this.ctrlApply.Visible = ((bool)(resources.GetObject("ctrlApply.Visible")));
            this.ctrlApply.Click += new System.EventHandler(this.ctrlApply_Click);
            // 
            // ctrlHelp
            // 
            this.ctrlHelp.AccessibleDescription = ((string)(resources.GetObject("ctrlHelp.AccessibleDescription")));
            this.ctrlHelp.AccessibleName = ((string)(resources.GetObject("ctrlHelp.AccessibleName")));
            this.ctrlHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrlHelp.Anchor")));
            this.ctrlHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlHelp.BackgroundImage")));
            this.ctrlHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrlHelp.Dock")));
            this.ctrlHelp.Enabled = ((bool)(resources.GetObject("ctrlHelp.Enabled")));
            this.ctrlHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ctrlHelp.FlatStyle")));
            this.ctrlHelp.Font = ((System.Drawing.Font)(resources.GetObject("ctrlHelp.Font")));
            this.ctrlHelp.Image = ((System.Drawing.Image)(resources.GetObject("ctrlHelp.Image")));
            this.ctrlHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ctrlHelp.ImageAlign")));
            this.ctrlHelp.ImageIndex = ((int)(resources.GetObject("ctrlHelp.ImageIndex")));
            this.ctrlHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrlHelp.ImeMode")));
            this.ctrlHelp.Location = ((System.Drawing.Point)(resources.GetObject("ctrlHelp.Location")));
            this.ctrlHelp.Name = "ctrlHelp";
            this.ctrlHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrlHelp.RightToLeft")));
            this.ctrlHelp.Size = ((System.Drawing.Size)(resources.GetObject("ctrlHelp.Size")));
            this.ctrlHelp.TabIndex = ((int)(resources.GetObject("ctrlHelp.TabIndex")));
            this.ctrlHelp.Text = resources.GetString("ctrlHelp.Text");
            this.ctrlHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ctrlHelp.TextAlign")));
            this.ctrlHelp.Visible = ((bool)(resources.GetObject("ctrlHelp.Visible")));
            this.ctrlHelp.Click += new System.EventHandler(this.ctrlHelp_Click);
            // 
            // PropPage
            // 
            this.AcceptButton = this.ctrlOK;
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.ctrlCancel;
            this.CausesValidation = false;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ctrlHelp,
            this.ctrlApply,
            this.ctrlCancel,
            this.ctrlOK,
            this.ctrlTab});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "PropPage";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PropPage_Closing);
            this.Load += new System.EventHandler(this.PropPage_Load);
            this.Closed += new System.EventHandler(this.PropPage_Closed);
            this.Activated += new System.EventHandler(this.PropPage_Activated);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelp);
            this.ctrlTab.ResumeLayout(false);
            this.tabSynch.ResumeLayout(false);
            this.tabICR.ResumeLayout(false);
            this.tabExport.ResumeLayout(false);
            this.tabRules.ResumeLayout(false);
            this.tabStatus.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#region Var
		/// <summary>
		/// Window that was in front at launch with the "back" argument; it gets focus back on the
		/// first activation.
		/// </summary>
		private nint hMoveToFront;
		private EntryActions nEntryAction;
		#endregion
		[STAThread]
		private static void Main(string[] args) 
		{
			try
			{
				bool CreatedNew;
				System.Diagnostics.Process[] processes;
				// The using block disposes PalNet only after the message loop has ended.
				using (palNet = new Calbelia.Pen.PalNet())
				{
					pDlg = new PropPage();
					pDlg.Visible = false;

					palNet.m_onPenDisconnect = new Calbelia.Pen.PenEventHandler(pDlg.OnPenEvent);
					palNet.m_onPenReconnect =  new Calbelia.Pen.PenEventHandler(pDlg.OnPenEvent);
					palNet.m_onNewPen =  new Calbelia.Pen.PenEventHandler(pDlg.OnPenEvent);

					try 
					{
						// The mutex is requested as initially owned; CreatedNew is false when
						// another process already created it.
						PropPage.MyMutex = new Mutex(true, "470A25E1-55AC-4c6e-827B-518B8155564D", out CreatedNew);
						if (CreatedNew && (MyMutex != null))
						{
							pDlg.nEntryAction = EntryActions.CheckLast;
							// The first argument is an EntryActions value as an integer; a
							// non-numeric value throws and is reported by the catch below.
							if (args.Length >= 1)
								pDlg.nEntryAction = (EntryActions)System.Convert.ToInt32(args[0]);
							if (args.Length >= 2 && args[1] == "back")
								pDlg.hMoveToFront = Win32.GetForegroundWindow();
							else
								pDlg.hMoveToFront = System.IntPtr.Zero;
							Application.Run(pDlg);
							// Runs after the dialog closes; CheckLast reads this value back on the
							// next start.
							LRegManager.SetValue(LRegManager.RegEnum.LAST_TAB_DISPLAYED, pDlg.ctrlTab.SelectedIndex);
						}
						else
						{
							// Focuses the first LAPCP process other than this one, then stops.
							processes = System.Diagnostics.Process.GetProcessesByName("LAPCP");
							foreach (System.Diagnostics.Process process in processes)
							{
								if (process.Id != System.Diagnostics.Process.GetCurrentProcess().Id)
								{
									Win32.SetForegroundWindow(process.MainWindowHandle); 
									Win32.ShowWindow(process.MainWindowHandle, 9); 
									break;
								}
							}
						}
					}
					catch (System.Exception exp)
					{
						MessageBox.Show(exp.Message, pDlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch (System.Exception exp)
			{
				MessageBox.Show(exp.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// Fires the shared apply event before closing, so Closing sees the state left by it.
        /// </summary>
        private void ctrlOK_Click(object sender, System.EventArgs e)
        {
            CAE.ThrowEvent();
            Close();
        }
        private void ctrlHelp_Click(object sender, System.EventArgs e)
        {
            string HelpPath = LRegManager.GetApplicationPath();
            string PenLang = "";
            LRegManager.GetValue(LRegManager.RegEnum.APPLICATION_UI_LANGUAGE, ref PenLang, false);
            // The help file is looked up under the application path plus the UI language folder.
            Help.ShowHelp(this, HelpPath + PenLang + @"\io.chm");
        }
        private void ctrlApply_Click(object sender, System.EventArgs e)
        {
            CAE.ThrowEvent();
        }

        private void PropPage_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Asks only when changes are pending; answering No keeps the dialog open.
            if (CAE.IsDirty)
                if (MessageBox.Show(this, LResManager.GetString(UIPackage.UIPACK_CPUI, "cp_ignore_changes"), pDlg.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    e.Cancel = true;
        }

		private void PropPage_Load(object sender, System.EventArgs e)
		{
			// Values up to StartInAbout select the tab with that index, covering the six tabs in order;
			// larger values are special actions.
			if (nEntryAction <= EntryActions.StartInAbout)
			{
				ctrlTab.SelectedIndex = (int)nEntryAction;
			}
			else
			{
			switch (nEntryAction)
			{
				// Opens the rules tab first, then starts the wizard.
				case EntryActions.CallRulesWizard:
					// StartInRules is the rules tab's index, so the wizard opens over its own page.
					ctrlTab.SelectedIndex = (int)EntryActions.StartInRules;
					RuleConfig.RuleConfigurationWizard();
					break;
				case EntryActions.CheckLast:
					// nPage starts at 0, the first tab, before the stored value is read.
					int nPage = 0;
					LRegManager.GetValue(LRegManager.RegEnum.LAST_TAB_DISPLAYED, ref nPage, false);
					ctrlTab.SelectedIndex = nPage;
					break;
				default:
					ctrlTab.SelectedIndex = 0;
					break;
			}
			}
		}

        private void PropPage_Closed(object sender, System.EventArgs e)
        {
            // Closing the dialog ends the message loop, so Main goes on to save the last tab.
            // ExitThread, since Exit raises Closing again, and with it the question on unapplied changes.
            Application.ExitThread();
        }

        private void ctrlCancel_Click(object sender, System.EventArgs e)
        {
            pDlg.Close();
        }

		private void OnHelp(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
            string HelpPath = LRegManager.GetApplicationPath();
            string PenLang = "";
            LRegManager.GetValue(LRegManager.RegEnum.APPLICATION_UI_LANGUAGE, ref PenLang, false);
            Help.ShowHelp(this, HelpPath + PenLang + @"\io.chm");
			hlpevent.Handled = true;
		}


		private void PropPage_Activated(object sender, System.EventArgs e)
		{
			// Runs once: clearing the handle keeps later activations from handing focus away
			// again.
			if (hMoveToFront != System.IntPtr.Zero)
			{
				Win32.SetForegroundWindow(hMoveToFront);
				Win32.ShowWindow(hMoveToFront, 9);
				Win32.SetFocus(hMoveToFront);
				hMoveToFront = System.IntPtr.Zero;
			}
		}
	}
}
