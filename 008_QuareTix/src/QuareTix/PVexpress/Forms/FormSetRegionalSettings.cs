/*
 * Shows the regional-settings user control on the single tab page of a fixed dialog. The
 * constructor builds the layout, adds the control to the tab page and then fills it from stored
 * data. Any close, whether by the OK button or the title bar, goes through the closing handler,
 * which writes the control's data back and saves the settings object. The help button and F1 open
 * the same help topic.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using QuareTix.Source.UserControls.Project;
using Infragistics.Win.UltraWinTabControl;

namespace QuareTix.PVexpress.Forms
{
    public class FormSetRegionalSettings : Form
    {
        private ucRegionalSettings _ucRegionalSettings;
        private IContainer components = null;
        private Panel panelButtons;
        private Button buttonOk;
        private Button buttonHelp;
        private TableLayoutPanel tableLayoutPanel;
        private UltraTabControl tabControl;
        private UltraTabSharedControlsPage tabSharedControlsPage;
        private UltraTabPageControl tabPageRegionalSettings;

        public FormSetRegionalSettings(IMenuFeatureManager menuFeatureManager, IPagesManager pagesManager)
        {
            InitializeComponent();
            _ucRegionalSettings = new ucRegionalSettings(menuFeatureManager);
            // The control has to be on the tab page before LoadData fills it.
            tabPageRegionalSettings.Controls.Add(_ucRegionalSettings);
            Text = ProgramInfo.ProgramNameLong;

            GuiConfig.Instance.ConfigureControls(this);
            _ucRegionalSettings.LoadData();
        }

        private void ButtonOk_Click(object b, EventArgs c)
        {
            // No saving here: Close raises FormClosing, which saves the data.
            Close();
        }

        private void ButtonHelp_Click(object b, EventArgs c)
        {
            new ConfigController().ShowHelp(HelpIDs.Optionen);
        }

        private void Form_HelpRequested(object b, HelpEventArgs c)
        {
            new ConfigController().ShowHelp(HelpIDs.Optionen);
        }

        private void Form_Load(object b, EventArgs c)
        {
            this.TopMost = false;
        }

        private void Form_FormClosing(object b, FormClosingEventArgs c)
        {
            // Closing always saves, because the dialog has no cancel path that skips this handler.
            _ucRegionalSettings.SaveData();
            // The flag is set before Save so that it is written out along with the other settings.
            IniObj.Instance.ProjectNew.IsInitialised = true;
            IniObj.Instance.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSetRegionalSettings));
            UltraTab ultraTab = new UltraTab();
            tabPageRegionalSettings = new UltraTabPageControl();
            panelButtons = new Panel();
            buttonHelp = new Button();
            buttonOk = new Button();
            tableLayoutPanel = new TableLayoutPanel();
            tabControl = new UltraTabControl();
            tabSharedControlsPage = new UltraTabSharedControlsPage();
            panelButtons.SuspendLayout();
            ((ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            SuspendLayout();
            //
            // tabPageRegionalSettings
            //
            resources.ApplyResources(tabPageRegionalSettings, StringTable.StringTable.GetString2(19024));
            tabPageRegionalSettings.Name = StringTable.StringTable.GetString2(19060);
            //
            // panelButtons
            //
            panelButtons.Controls.Add(buttonHelp);
            panelButtons.Controls.Add(buttonOk);
            resources.ApplyResources(panelButtons, StringTable.StringTable.GetString2(19096));
            panelButtons.Name = StringTable.StringTable.GetString2(19122);
            //
            // buttonHelp
            //
            resources.ApplyResources(buttonHelp, StringTable.StringTable.GetString2(19148));
            buttonHelp.Image = Images.help;
            buttonHelp.Name = StringTable.StringTable.GetString2(19172);
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new EventHandler(ButtonHelp_Click);
            //
            // buttonOk
            //
            resources.ApplyResources(buttonOk, StringTable.StringTable.GetString2(19196));
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Name = StringTable.StringTable.GetString2(19210);
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new EventHandler(ButtonOk_Click);
            //
            // tableLayoutPanel
            //
            resources.ApplyResources(tableLayoutPanel, StringTable.StringTable.GetString2(19224));
            tableLayoutPanel.Name = StringTable.StringTable.GetString2(19262);
            //
            // tabControl
            //
            tabControl.Controls.Add(tabSharedControlsPage);
            tabControl.Controls.Add(tabPageRegionalSettings);
            resources.ApplyResources(tabControl, StringTable.StringTable.GetString2(19300));
            tabControl.Name = StringTable.StringTable.GetString2(19336);
            tabControl.SharedControlsPage = tabSharedControlsPage;
            tabControl.TabButtonStyle = (Infragistics.Win.UIElementButtonStyle)20;
            ultraTab.TabPage = tabPageRegionalSettings;
            resources.ApplyResources(ultraTab, StringTable.StringTable.GetString2(19372));
            ultraTab.ForceApplyResources = "";
            tabControl.Tabs.AddRange(new UltraTab[] { ultraTab });
            tabControl.ViewStyle = (ViewStyle)4;
            //
            // tabSharedControlsPage
            //
            resources.ApplyResources(tabSharedControlsPage, StringTable.StringTable.GetString2(19394));
            tabSharedControlsPage.Name = StringTable.StringTable.GetString2(19452);
            //
            // FormSetRegionalSettings
            //
            resources.ApplyResources(this, StringTable.StringTable.GetString2(19510));
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tabControl);
            Controls.Add(panelButtons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.StringTable.GetString2(19524);
            FormClosing += new FormClosingEventHandler(Form_FormClosing);
            Load += new EventHandler(Form_Load);
            HelpRequested += new HelpEventHandler(Form_HelpRequested);
            panelButtons.ResumeLayout(false);
            ((ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
