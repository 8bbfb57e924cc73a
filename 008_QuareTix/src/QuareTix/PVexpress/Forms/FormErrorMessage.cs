/*
 * Resizable read-only dialog that shows a given message under a given title, used by FormError to
 * display the full exception report.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;

namespace QuareTix.PVexpress.Forms
{
	public class FormErrorMessage : Form
	{
		private IContainer components;

		private Button buttonOK;

		private TextBox textBox1;

		public FormErrorMessage(string message, string title)
		{
			components = null;
			InitializeComponent();

			GuiConfig.Instance.ConfigureControls(this);
			// The title and message are set after ConfigureControls, so the values passed in are
			// what the dialog shows.
			Text = title;
			textBox1.Text = message;

			buttonOK.Focus();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormErrorMessage));
			buttonOK = new Button();
			textBox1 = new TextBox();
			SuspendLayout();
			componentResourceManager.ApplyResources(buttonOK, "buttonOK");
			buttonOK.Name = "buttonOK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new EventHandler(buttonOK_Click);
			componentResourceManager.ApplyResources(textBox1, "textBox1");
			textBox1.BackColor = Color.White;
			textBox1.BorderStyle = BorderStyle.FixedSingle;
			textBox1.Name = "textBox1";
			textBox1.ReadOnly = true;
			AutoScaleMode = AutoScaleMode.None;
			componentResourceManager.ApplyResources(this, "$this");
			Controls.Add(textBox1);
			Controls.Add(buttonOK);
			Name = "FormErrorMessage";
			SizeGripStyle = SizeGripStyle.Show;
			TopMost = true;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
