/*
 * Modal update-notice dialog: a heading, either a text block or a clickable URL, and accept,
 * cancel and help buttons. Callers build it, set the write-only properties, then call ShowDialog
 * through IFormUpdateDialog, which returns OK or Cancel from the button pressed. A click on the
 * help button, or F1 on it, goes to the OnShowHelp delegate.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Properties;
using QuareTix.TelriLor;

// ReSharper disable once CheckNamespace
namespace QuareTix.Common
{
    public class FormUpdateDialog : Form,IFormUpdateDialog
    {
        #region Fields

        private string _updateOrLetterUri;
        private System.ComponentModel.IContainer components = null;
        private Panel panelButtons;
        private Button buttonAccept;
        private Button buttonCancel;
        private Label labelMustUpdate;
        private Button buttonHelp;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelInfo;
        private LinkLabel linkLabel1;
        private Label updateInfo;

        #endregion

        #region Constructor

        public FormUpdateDialog()
        {
            // InitializeComponent must run first, because each control field is null until it
            // creates it and GuiConfig then adjusts the built controls.
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            // Clears any text the resources loaded; the colour set below replaces the designer's
            // SystemColors.Highlight.
            UpdateInfo = string.Empty;
            updateInfo.Dock = DockStyle.Fill;
            updateInfo.ForeColor = QuareTix.PVSOL.Configuration.ColorsPV.HeadersAndDiagram;

        }

        #endregion

        #region Public Properties
        public string UpdateTypeMessage
        {
            set { labelMustUpdate.Text = value; }
        }

        public string UpdateInfo
        {
            set
            {
                updateInfo.Text = value;
            }
        }

        /// <summary>
        /// Swaps the text label for the link label, with one link over the whole text whose data is
        /// the URL itself, e.g. a 20-character URL gives a link over characters 0 to 19.
        /// </summary>
        public string InfoUrl
        {
            set
            {
                updateInfo.Visible = false;
                linkLabel1.Visible = true;
                linkLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                linkLabel1.Text = value;
                linkLabel1.Links.Add(0, value.Length, value);
            }
        }


        /// <summary>
        /// Setting any value renames and re-anchors the cancel button; only true hides the accept
        /// button, leaving a single close button.
        /// </summary>
        public bool IsInfoDlg
        {
            set
            {
                buttonAccept.Visible = !value;
                buttonCancel.Text = Resources.RS_Schliessen;
                buttonCancel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            }
        }

        #endregion


        #region Private Methods

        private void linkLabel1_LinkClicked(Object sender, EventArgs e)
        {
            FileFunctions.StartInternet(_updateOrLetterUri);
        }

        /// <summary>
        /// Wired to buttonHelp's HelpRequested, so F1 on that button acts like a click; when no
        /// delegate is set, nothing happens.
        /// </summary>
        void FormUpdateDialogHelpRequested(object sender, HelpEventArgs e)
        {
            if (OnShowHelp != null)
                OnShowHelp(this);
        }

        void ButtonHelpClick(object sender, EventArgs e)
        {
            if (OnShowHelp != null)
                OnShowHelp(this);
        }

        public Alsavex_ShowHelp OnShowHelp { get; set; }

        private void labelMustUpdate_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Opens the URL that InfoUrl stored as the link's data.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString()); 
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpdateDialog));
            panelButtons = new Panel();
            buttonHelp = new Button();
            buttonAccept = new Button();
            buttonCancel = new Button();
            labelMustUpdate = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            panelInfo = new Panel();
            linkLabel1 = new LinkLabel();
            updateInfo = new Label();
            panelButtons.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panelInfo.SuspendLayout();
            SuspendLayout();
            // 
            // panelButtons
            // 
            resources.ApplyResources(panelButtons, "panelButtons");
            panelButtons.Controls.Add(buttonHelp);
            panelButtons.Controls.Add(buttonAccept);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Name = "panelButtons";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.Image = QuareTix.Images.help;
            buttonHelp.Name = "buttonHelp";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new EventHandler(ButtonHelpClick);
            buttonHelp.HelpRequested += new HelpEventHandler(FormUpdateDialogHelpRequested);
            // 
            // buttonAccept
            // 
            resources.ApplyResources(buttonAccept, "buttonAccept");
            buttonAccept.DialogResult = DialogResult.OK;
            buttonAccept.Name = "buttonAccept";
            buttonAccept.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelMustUpdate
            // 
            resources.ApplyResources(labelMustUpdate, "labelMustUpdate");
            labelMustUpdate.Name = "labelMustUpdate";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = SystemColors.ButtonHighlight;
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(labelMustUpdate, 0, 0);
            tableLayoutPanel1.Controls.Add(panelInfo, 0, 1);
            tableLayoutPanel1.Controls.Add(panelButtons, 0, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelInfo
            // 
            panelInfo.Controls.Add(linkLabel1);
            panelInfo.Controls.Add(updateInfo);
            resources.ApplyResources(panelInfo, "panelInfo");
            panelInfo.Name = "panelInfo";
            // 
            // linkLabel1
            // 
            linkLabel1.BackColor = Color.Transparent;
            resources.ApplyResources(linkLabel1, "linkLabel1");
            linkLabel1.Name = "linkLabel1";
            linkLabel1.TabStop = true;
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // updateInfo
            // 
            resources.ApplyResources(updateInfo, "updateInfo");
            updateInfo.ForeColor = SystemColors.Highlight;
            updateInfo.Name = "updateInfo";
            // 
            // FormUpdateDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            Name = "FormUpdateDialog";
            panelButtons.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panelInfo.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        DialogResult IFormUpdateDialog.ShowDialog()
        {
            return ShowDialog();
        }
    }
}
