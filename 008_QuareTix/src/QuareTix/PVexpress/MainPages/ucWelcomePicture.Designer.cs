using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Contracts;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL;
using QuareTix.PVSOL.Configuration;
using QuareTix.Properties;
using QuareTix.WorkflowManager;
using QuareTix.TelriLor;
using System.Runtime.CompilerServices;
using System;
using System.IO;
using System.Linq;

namespace QuareTix.PVexpress.MainPages
{
	public partial class ucWelcomePicture : Page{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ucWelcomePicture(string anIdentifier, IUpdateStatus obsStatus, IFeaturesManager featuresManager) : base(anIdentifier, obsStatus, featuresManager)
		{
			this.components = null;
			this.InitializeComponent();
			this.lblHaus.Text = ProgramInfo.ProgramNameLong;
			this.lblWelcome.Text = Resources.RS_WilkommensText;
			if (this.linkWizTour.Visible)
			{
				this.linkWizTour.Visible = !new KsModel(ProgramInfo.DomainPv).IsRegistered;
			}
			this.grbRecentProjects.ForeColor = ColorsPV.HeadersAndDiagram;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void LoadPage(ModelClass data)
		{
			int num = 0;
			this.grbRecentProjects.Controls.Clear();
			foreach (string path in IniObj.Instance.RecentProjects)
			{
				string text = Path.GetFileNameWithoutExtension(path);
				LinkLabel linkLabel = new LinkLabel();
				linkLabel.LinkColor = ColorsPV.HeadersAndDiagram;
				linkLabel.Text = text;
				linkLabel.Tag = path;
				LinkLabel linkLabel2 = linkLabel;
				linkLabel2.Click += this.recentProject_Click;
				linkLabel2.Location = new Point(6, 26 + num);
				new ToolTip().SetToolTip(linkLabel2, path);
				linkLabel2.Size = new Size(this.grbRecentProjects.Size.Width - 30, linkLabel2.Size.Height);
				this.grbRecentProjects.Controls.Add(linkLabel2);
				num += 25;
			}
		}

		public OpenProjectEvent OpenProject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			private get
			{
				OpenProjectEvent openProject = this.openProject;
				OpenProjectEvent result;
				result = openProject;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.openProject = value;
			}
		}

		public Action ShowAboutBox
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			private get
			{
				Action showAboutBox = this.showAboutBox;
				Action result;
				result = showAboutBox;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.showAboutBox = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int MeasureTextHeight(string text, Font font, int width)
		{
			return TextRenderer.MeasureText(text, font, new Size(width, int.MaxValue), TextFormatFlags.NoClipping | TextFormatFlags.WordBreak).Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void linkVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (ShowAboutBox != null)
			{
				this.ShowAboutBox();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void linkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			new ConfigController().ShowHelp(HelpIDs.Einleitung);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void recentProject_Click(object sender, EventArgs e)
		{
			if (this.OpenProject != null)
			{
				this.OpenProject(((LinkLabel)sender).Tag.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ucWelcomePicture_Load(object sender, EventArgs e)
		{
			string imageWelcomeHausPath = ConfigInfo.ImageWelcomeHausPath;
			this.pnlViewPort.BackgroundImage = null;
			if (File.Exists(imageWelcomeHausPath))
			{
				this.pnlViewPort.BackgroundImage = new Bitmap(imageWelcomeHausPath);
			}
			else
			{
				this.pnlViewPort.BackColor = ColorsPV.BackGround;
			}
			this.UpdateStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ucWelcomePicture_Paint(object sender, EventArgs e)
		{
			ucWelcomePicture.paintCount++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ucWelcomePicture_Resize(object sender, EventArgs e)
		{
			Label label = this.lblWelcome;
			int width = this.Width;
			Point location = this.lblWelcome.Location;
			label.Width = width - location.X - 25;
			this.lblHaus.Width = this.lblWelcome.Width;
			this.lblWelcome.Height = ucWelcomePicture.MeasureTextHeight(this.lblWelcome.Text, this.lblWelcome.Font, this.lblWelcome.Width);
			this.lblHaus.Height = ucWelcomePicture.MeasureTextHeight(this.lblHaus.Text, this.lblHaus.Font, this.lblHaus.Width);
			Label label2 = this.lblWelcome;
			Point location2 = this.lblHaus.Location;
			label2.Top = location2.Y + this.lblHaus.Height + 7;
			LinkLabel linkLabel = this.linkRegister;
			location2 = this.lblWelcome.Location;
			linkLabel.Top = Math.Max(149, location2.Y + this.lblWelcome.Height + 7);
			LinkLabel linkLabel2 = this.linkVersion;
			location2 = this.grbRecentProjects.Location;
			linkLabel2.Top = location2.Y + this.grbRecentProjects.Height - 18;
			this.linkWizTour.Top = this.linkVersion.Top - 18;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ucWelcomePicture));
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.pnlViewPort = new Panel();
			this.grbRecentProjects = new GroupBox();
			this.lblHaus = new Label();
			this.lblWelcome = new Label();
			this.linkRegister = new LinkLabel();
			this.linkVersion = new LinkLabel();
			this.linkWizTour = new LinkLabel();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlViewPort.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackColor = Color.Transparent;
			this.tableLayoutPanel1.Controls.Add(this.pnlViewPort, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.pnlViewPort.BackColor = SystemColors.Control;
			componentResourceManager.ApplyResources(this.pnlViewPort, "pnlViewPort");
			this.pnlViewPort.Controls.Add(this.grbRecentProjects);
			this.pnlViewPort.Controls.Add(this.lblHaus);
			this.pnlViewPort.Controls.Add(this.lblWelcome);
			this.pnlViewPort.Controls.Add(this.linkRegister);
			this.pnlViewPort.Controls.Add(this.linkVersion);
			this.pnlViewPort.Controls.Add(this.linkWizTour);
			this.pnlViewPort.Name = "pnlViewPort";
			componentResourceManager.ApplyResources(this.grbRecentProjects, "grbRecentProjects");
			this.grbRecentProjects.BackColor = Color.Transparent;
			this.grbRecentProjects.ForeColor = SystemColors.Highlight;
			this.grbRecentProjects.Name = "grbRecentProjects";
			this.grbRecentProjects.TabStop = false;
			this.lblHaus.BackColor = Color.Transparent;
			componentResourceManager.ApplyResources(this.lblHaus, "lblHaus");
			this.lblHaus.Name = "lblHaus";
			this.lblWelcome.BackColor = Color.Transparent;
			componentResourceManager.ApplyResources(this.lblWelcome, "lblWelcome");
			this.lblWelcome.MaximumSize = new Size(480, 300);
			this.lblWelcome.MinimumSize = new Size(100, 100);
			this.lblWelcome.Name = "lblWelcome";
			componentResourceManager.ApplyResources(this.linkRegister, "linkRegister");
			this.linkRegister.BackColor = Color.Transparent;
			this.linkRegister.Name = "linkRegister";
			this.linkRegister.TabStop = true;
			this.linkRegister.LinkClicked += this.linkRegister_LinkClicked;
			componentResourceManager.ApplyResources(this.linkVersion, "linkVersion");
			this.linkVersion.BackColor = Color.Transparent;
			this.linkVersion.Name = "linkVersion";
			this.linkVersion.TabStop = true;
			this.linkVersion.LinkClicked += this.linkVersion_LinkClicked;
			componentResourceManager.ApplyResources(this.linkWizTour, "linkWizTour");
			this.linkWizTour.BackColor = Color.Transparent;
			this.linkWizTour.Name = "linkWizTour";
			this.linkWizTour.TabStop = true;
			this.linkWizTour.LinkClicked += this.linkWizTour_LinkClicked;
			componentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Dpi;
			base.Controls.Add(this.tableLayoutPanel1);
			this.DoubleBuffered = true;
			base.Name = "ucWelcomePicture";
			base.Tag = "Einleitung";
			base.Load += this.ucWelcomePicture_Load;
			base.Resize += this.ucWelcomePicture_Resize;
			base.Paint += this.ucWelcomePicture_Paint;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.pnlViewPort.ResumeLayout(false);
			this.pnlViewPort.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ShowRegistrationHelp(object sender)
		{
			new ConfigController().ShowHelp(HelpIDs.Registrierung);
		}

		private static int paintCount;

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private Panel pnlViewPort;

		private GroupBox grbRecentProjects;

		private Label lblHaus;

		private Label lblWelcome;

		private LinkLabel linkRegister;

		private LinkLabel linkWizTour;

		private LinkLabel linkVersion;

		private OpenProjectEvent openProject;

		private Action showAboutBox;

		private static Alsavex_ShowHelp showHelp;
	}
}
