using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuareTix.Common
{
	partial class FormDownloadProgress
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// BenutzerOberflaeche: Initialisiert die Komponenten auf dem Formular (im Design gepflegt)
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDownloadProgress));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.tblMainPanel = new TableLayoutPanel();
			this.tlpDialogButtonPanel = new Panel();
			this.btnAbbrechen = new Button();
			this.tlpInfoPanel = new TableLayoutPanel();
			this.lblProgressPerHeader = new Label();
			this.majSpeicher = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.lblTimeElapsed = new Label();
			this.lblEstimatedTime = new Label();
			this.lblProgessHeader = new Label();
			this.lblProgressPer = new Label();
			this.lablSpeedHeader = new Label();
			this.lablSpeed = new Label();
			this.lblProgress = new Label();
			this.tblMainPanel.SuspendLayout();
			this.tlpDialogButtonPanel.SuspendLayout();
			this.tlpInfoPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMainPanel
			// 
			this.tblMainPanel.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.tblMainPanel, "tblMainPanel");
			this.tblMainPanel.Controls.Add(this.tlpDialogButtonPanel, 0, 2);
			this.tblMainPanel.Controls.Add(this.tlpInfoPanel, 0, 1);
			this.tblMainPanel.Name = "tblMainPanel";
			// 
			// tlpDialogButtonPanel
			// 
			this.tlpDialogButtonPanel.Controls.Add(this.btnAbbrechen);
			resources.ApplyResources(this.tlpDialogButtonPanel, "tlpDialogButtonPanel");
			this.tlpDialogButtonPanel.Name = "tlpDialogButtonPanel";
			// 
			// btnAbbrechen
			// 
			resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
			this.btnAbbrechen.DialogResult = DialogResult.Ignore;
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(this.Abbrechen_Click);
			// 
			// tlpInfoPanel
			// 
			this.tlpInfoPanel.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.tlpInfoPanel, "tlpInfoPanel");
			this.tlpInfoPanel.Controls.Add(this.lblProgressPerHeader, 1, 3);
			this.tlpInfoPanel.Controls.Add(this.majSpeicher, 1, 4);
			this.tlpInfoPanel.Controls.Add(this.lblTimeElapsed, 2, 1);
			this.tlpInfoPanel.Controls.Add(this.lblEstimatedTime, 2, 2);
			this.tlpInfoPanel.Controls.Add(this.lblProgessHeader, 1, 1);
			this.tlpInfoPanel.Controls.Add(this.lblProgressPer, 1, 2);
			this.tlpInfoPanel.Controls.Add(this.lablSpeedHeader, 1, 0);
			this.tlpInfoPanel.Controls.Add(this.lablSpeed, 2, 0);
			this.tlpInfoPanel.Controls.Add(this.lblProgress, 2, 3);
			this.tlpInfoPanel.Name = "tlpInfoPanel";
			// 
			// lblProgressPerHeader
			// 
			resources.ApplyResources(this.lblProgressPerHeader, "lblProgressPerHeader");
			this.lblProgressPerHeader.Name = "lblProgressPerHeader";
			// 
			// majSpeicher
			// 
			resources.ApplyResources(this.majSpeicher, "majSpeicher");
			resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
			resources.ApplyResources(appearance3, "appearance3");
			appearance3.ForceApplyResources = "";
			this.majSpeicher.Appearance = appearance3;
			this.tlpInfoPanel.SetColumnSpan(this.majSpeicher, 2);
			this.majSpeicher.Name = "majSpeicher";
			// 
			// lblTimeElapsed
			// 
			resources.ApplyResources(this.lblTimeElapsed, "lblTimeElapsed");
			this.lblTimeElapsed.Name = "lblTimeElapsed";
			// 
			// lblEstimatedTime
			// 
			resources.ApplyResources(this.lblEstimatedTime, "lblEstimatedTime");
			this.lblEstimatedTime.Name = "lblEstimatedTime";
			// 
			// lblProgessHeader
			// 
			resources.ApplyResources(this.lblProgessHeader, "lblProgessHeader");
			this.lblProgessHeader.Name = "lblProgessHeader";
			// 
			// lblProgressPer
			// 
			resources.ApplyResources(this.lblProgressPer, "lblProgressPer");
			this.lblProgressPer.Name = "lblProgressPer";
			// 
			// lablSpeedHeader
			// 
			resources.ApplyResources(this.lablSpeedHeader, "lablSpeedHeader");
			this.lablSpeedHeader.Name = "lablSpeedHeader";
			// 
			// lablSpeed
			// 
			resources.ApplyResources(this.lablSpeed, "lablSpeed");
			this.lablSpeed.Name = "lablSpeed";
			// 
			// lblProgress
			// 
			resources.ApplyResources(this.lblProgress, "lblProgress");
			this.lblProgress.Name = "lblProgress";
			// 
			// FormDownloadProgress
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tblMainPanel);
			this.Name = "FormDownloadProgress";
			this.tblMainPanel.ResumeLayout(false);
			this.tlpDialogButtonPanel.ResumeLayout(false);
			this.tlpInfoPanel.ResumeLayout(false);
			this.tlpInfoPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		private TableLayoutPanel tblMainPanel;
		private Panel tlpDialogButtonPanel;
		private Button btnAbbrechen;
		private TableLayoutPanel tlpInfoPanel;
		private Label lblProgressPerHeader;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar majSpeicher;
		private Label lblTimeElapsed;
		private Label lblEstimatedTime;
		private Label lblProgessHeader;
		private Label lblProgressPer;
		private Label lablSpeedHeader;
		private Label lblProgress;
		private Label lablSpeed;
	}
}
