/*
 * Lets the user edit one Prio model in a fixed dialog without touching the caller's object until
 * OK is pressed. The constructor copies the given model into a private working Prio and hosts a
 * ucPrioritaet control bound to that copy. Load replaces the copy with values loaded for priority
 * one or two, and Preview exports a fresh snapshot of it. OK writes the copy's nine values back
 * into the original, while Cancel closes and leaves the original unchanged.
 */
namespace QuareTix.Source.Forms
{
    using QuareTix.Common;
    using QuareTix.Common.Forms;
    using QuareTix.PVexpress.Deklarationen;
    using QuareTix.PVSOL;
    using QuareTix.PVSOL.Configuration;
    using QuareTix.Source.Forms.Common;
    using QuareTix.Source.MainPages.UserControls;
    using QuareTix.StatusHandler;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FormChart : Form
    {
        /// <summary>
        /// Chosen once in the constructor; it picks between the priority-one and priority-two
        /// loader and exporter calls.
        /// </summary>
        private readonly bool m_Prio1;
        private IContainer components;
        private Button m_BTN_help;
        private Button m_BTN_OK;
        private Button m_BTN_Cancel;
        /// <summary>
        /// Working copy that the hosted user control edits; it is replaced each time
        /// InitSocUserControl runs.
        /// </summary>
        private Prio m_Prio;
        /// <summary>
        /// The caller's object, written only by the OK handler.
        /// </summary>
        private Prio m_PrioOriginal;
        private TableLayoutPanel m_PanelMain;
        private Panel panel1;
        private Button btn_load;
        private TableLayoutPanel m_PanelGraphAndButtons;
        private Panel m_PanelSocUserControl;
        private Button btn_preview;

        /// <summary>
        /// InitializeComponent must run first, because InitSocUserControl adds its control to
        /// m_PanelSocUserControl, which is created there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormChart(Prio prioModel, bool isPrio1)
        {
            this.components = null;
            this.InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            this.m_PrioOriginal = prioModel;
            this.m_Prio1 = isPrio1;
            this.InitSocUserControl(prioModel);
            this.m_PanelSocUserControl.BackColor = ColorsPV.BackGround;
            this.m_PanelMain.BackColor = ColorsPV.BackGround;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormChartMuster_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            new ConfigController().ShowHelp(HelpIDs.PrioEinstellen);
        }

        /// <summary>
        /// Copies the nine values of the argument into a new Prio, so edits in the control never
        /// reach the argument directly. Clearing the panel first means a repeated call from Load
        /// shows exactly one control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitSocUserControl(Prio prio)
        {
            this.m_PanelSocUserControl.Controls.Clear();
            Prio prio2 = new Prio();
            prio2.Time1.Value = prio.Time1.Value;
            prio2.Time2.Value = prio.Time2.Value;
            prio2.SOC1.Value = prio.SOC1.Value;
            prio2.SOC2.Value = prio.SOC2.Value;
            prio2.SOC3.Value = prio.SOC3.Value;
            prio2.SOC4.Value = prio.SOC4.Value;
            prio2.LastStart.Value = prio.LastStart.Value;
            prio2.StartLastschwelle.Value = prio.StartLastschwelle.Value;
            prio2.StoppLastschwelle.Value = prio.StoppLastschwelle.Value;
            this.m_Prio = prio2;
            ucPrioritaet control = new ucPrioritaet(this.m_Prio, QuareTix.Properties.Resources.RS_LadezustandsabhaengigerLastabwurf, false);
            this.m_PanelSocUserControl.Controls.Add(control);
            GuiConfig.Instance.ConfigureControls(control);
        }

        /// <summary>
        /// Does the reverse of InitSocUserControl, copying the same nine values from the working
        /// copy into the given target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitSocuserControlValues(Prio prio)
        {
            prio.Time1.Value = this.m_Prio.Time1.Value;
            prio.Time2.Value = this.m_Prio.Time2.Value;
            prio.SOC1.Value = this.m_Prio.SOC1.Value;
            prio.SOC2.Value = this.m_Prio.SOC2.Value;
            prio.SOC3.Value = this.m_Prio.SOC3.Value;
            prio.SOC4.Value = this.m_Prio.SOC4.Value;
            prio.LastStart.Value = this.m_Prio.LastStart.Value;
            prio.StartLastschwelle.Value = this.m_Prio.StartLastschwelle.Value;
            prio.StoppLastschwelle.Value = this.m_Prio.StoppLastschwelle.Value;
        }

        /// <summary>
        /// Exports a new Prio filled from the working copy rather than the working copy itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_preview_Click(object sender, EventArgs e)
        {
            Prio prio = new Prio();
            this.InitSocuserControlValues(prio);
            if (this.m_Prio1)
            {
                ModelPersistence.ProjectExporter.ExportPriorityOne(prio);
            }
            else
            {
                ModelPersistence.ProjectExporter.ExportPriorityTwo(prio);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_BTN_help_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            new ConfigController().ShowHelp(HelpIDs.PrioEinstellen);
        }

        /// <summary>
        /// The loaded values only become the new working copy. They reach the caller's model only
        /// if OK is pressed afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_BTN_Load_Click(object sender, EventArgs e)
        {
            Prio prio = new Prio();
            if (this.m_Prio1)
            {
                PvProjectLoading.ModelLoader.LoadPrio1(prio);
            }
            else
            {
                PvProjectLoading.ModelLoader.LoadPrio2(prio);
            }
            this.InitSocUserControl(prio);
        }

        /// <summary>
        /// Closes without copying anything back, so all edits and loaded values are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_BTN_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_BTN_OK_Click(object sender, EventArgs e)
        {
            this.InitSocuserControlValues(this.m_PrioOriginal);
            this.Close();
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

        /// <summary>
        /// Builds the layout: the button panel in row one, the graph panel in row zero, and the
        /// user-control panel in its cell (1, 1). F1 and the help button show the same help topic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormChart));
            this.m_PanelMain = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.m_BTN_help = new Button();
            this.btn_preview = new Button();
            this.btn_load = new Button();
            this.m_BTN_Cancel = new Button();
            this.m_BTN_OK = new Button();
            this.m_PanelGraphAndButtons = new TableLayoutPanel();
            this.m_PanelSocUserControl = new Panel();
            this.m_PanelMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_PanelGraphAndButtons.SuspendLayout();
            base.SuspendLayout();
            this.m_PanelMain.BackColor = Color.Transparent;
            resources.ApplyResources(this.m_PanelMain, StringTable.StringTable.GetString2(155238));
            this.m_PanelMain.Controls.Add(this.panel1, 0, 1);
            this.m_PanelMain.Controls.Add(this.m_PanelGraphAndButtons, 0, 0);
            this.m_PanelMain.Name = StringTable.StringTable.GetString2(155276);
            this.panel1.Controls.Add(this.m_BTN_help);
            this.panel1.Controls.Add(this.btn_preview);
            this.panel1.Controls.Add(this.btn_load);
            this.panel1.Controls.Add(this.m_BTN_Cancel);
            this.panel1.Controls.Add(this.m_BTN_OK);
            resources.ApplyResources(this.panel1, StringTable.StringTable.GetString2(155314));
            this.panel1.Name = StringTable.StringTable.GetString2(155340);
            resources.ApplyResources(this.m_BTN_help, StringTable.StringTable.GetString2(155366));
            this.m_BTN_help.Image = Images.help;
            this.m_BTN_help.Name = StringTable.StringTable.GetString2(155390);
            this.m_BTN_help.UseVisualStyleBackColor = true;
            this.m_BTN_help.Click += new EventHandler(this.m_BTN_help_Click);

            resources.ApplyResources(this.btn_preview, StringTable.StringTable.GetString2(155414));
            this.btn_preview.Name = StringTable.StringTable.GetString2(155452);
            this.btn_preview.UseVisualStyleBackColor = true;
            this.btn_preview.Click += new EventHandler(this.btn_preview_Click);

            resources.ApplyResources(this.btn_load, StringTable.StringTable.GetString2(155490));
            this.btn_load.Name = StringTable.StringTable.GetString2(155522);
            this.btn_load.UseVisualStyleBackColor = true;
            this.btn_load.Click += new EventHandler(this.m_BTN_Load_Click);

            resources.ApplyResources(this.m_BTN_Cancel, StringTable.StringTable.GetString2(155554));
            this.m_BTN_Cancel.DialogResult = DialogResult.Cancel;
            this.m_BTN_Cancel.Name = StringTable.StringTable.GetString2(155582);
            this.m_BTN_Cancel.UseVisualStyleBackColor = true;
            this.m_BTN_Cancel.Click += new EventHandler(this.m_BTN_Cancel_Click);
            resources.ApplyResources(this.m_BTN_OK, StringTable.StringTable.GetString2(155610));
            this.m_BTN_OK.DialogResult = DialogResult.OK;
            this.m_BTN_OK.Name = StringTable.StringTable.GetString2(155628);
            this.m_BTN_OK.UseVisualStyleBackColor = true;
            this.m_BTN_OK.Click += new EventHandler(this.m_BTN_OK_Click);
            resources.ApplyResources(this.m_PanelGraphAndButtons, StringTable.StringTable.GetString2(155646));
            this.m_PanelGraphAndButtons.Controls.Add(this.m_PanelSocUserControl, 1, 1);
            this.m_PanelGraphAndButtons.Name = StringTable.StringTable.GetString2(155684);
            resources.ApplyResources(this.m_PanelSocUserControl, StringTable.StringTable.GetString2(155722));
            this.m_PanelSocUserControl.Name = StringTable.StringTable.GetString2(155746);
            resources.ApplyResources(this, StringTable.StringTable.GetString2(155770));
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.m_PanelMain);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = StringTable.StringTable.GetString2(155784);
            base.HelpRequested += new HelpEventHandler(this.FormChartMuster_HelpRequested);
            this.m_PanelMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.m_PanelGraphAndButtons.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
