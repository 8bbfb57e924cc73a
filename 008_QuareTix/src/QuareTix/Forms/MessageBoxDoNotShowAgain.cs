/*
 * A modal dialog that shows a message with a "do not show again" check box. The constructor builds
 * the controls, puts the given text into the read-only-looking rich text box, applies the shared
 * GUI configuration, centres the dialog on its parent and sets the caption. Callers show the
 * dialog and then read DoNotShowAgain. Only the OK button copies the check box into that property,
 * so closing the dialog any other way leaves it false.
 */
namespace QuareTix.Forms
{
    using QuareTix.Common;
    using QuareTix.PVSOL.Configuration;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class MessageBoxDoNotShowAgain : Form
    {
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel;
        private Panel buttonPanel;
        private Button buttonOk;
        private Panel contentPanel;
        private CheckBox checkBoxDoNotShowAgain;
        private RichTextBox richTextBoxMessage;
        private Label label1;
        /// <summary>
        /// Defaults to false and changes only when OK is clicked.
        /// </summary>
        private bool doNotShowAgain;

        public MessageBoxDoNotShowAgain(string text)
        {
            this.InitializeComponent();
            this.richTextBoxMessage.Text = text;
            GuiConfig.Instance.ConfigureControls(this);
            this.StartPosition = FormStartPosition.CenterParent;
            // The caption is the product name followed directly by the resource text, with no
            // separator added here.
            this.Text = ProgramInfo.ProductName + Properties.Resources.RS_PleaseConfirm;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageBoxDoNotShowAgain));
            this.tableLayoutPanel = new TableLayoutPanel();
            this.buttonPanel = new Panel();
            this.buttonOk = new Button();
            this.contentPanel = new Panel();
            this.label1 = new Label();
            this.richTextBoxMessage = new RichTextBox();
            this.checkBoxDoNotShowAgain = new CheckBox();
            this.tableLayoutPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel1");
            this.tableLayoutPanel.Controls.Add(this.buttonPanel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.contentPanel, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel1";
            this.buttonPanel.Controls.Add(this.buttonOk);
            resources.ApplyResources(this.buttonPanel, "panel4");
            this.buttonPanel.Name = "panel4";
            this.buttonOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttonOk, "button1");
            this.buttonOk.Name = "button1";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.ButtonOk_Click);
            this.contentPanel.BackColor = Color.FromArgb(240, 0xf6, 0xfe);
            this.contentPanel.Controls.Add(this.label1);
            this.contentPanel.Controls.Add(this.richTextBoxMessage);
            this.contentPanel.Controls.Add(this.checkBoxDoNotShowAgain);
            resources.ApplyResources(this.contentPanel, "panel1");
            this.contentPanel.Name = "panel1";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.richTextBoxMessage.BackColor = Color.FromArgb(240, 0xf6, 0xfe);
            this.richTextBoxMessage.BorderStyle = BorderStyle.None;
            this.richTextBoxMessage.ForeColor = SystemColors.WindowText;
            resources.ApplyResources(this.richTextBoxMessage, "richTextBox1");
            this.richTextBoxMessage.Name = "richTextBox1";
            resources.ApplyResources(this.checkBoxDoNotShowAgain, "checkBox1");
            this.checkBoxDoNotShowAgain.Name = "checkBox1";
            this.checkBoxDoNotShowAgain.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "FormMessageDoNotShowAgain";
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.tableLayoutPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            base.ResumeLayout(false);
        }

        public bool DoNotShowAgain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.doNotShowAgain;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.doNotShowAgain = value;
            }
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // Copied before Close so the answer is still readable after the dialog is gone.
            this.DoNotShowAgain = this.checkBoxDoNotShowAgain.Checked;
            base.Close();
        }
    }
}
