/*
 * Error dialog that shows an exception message, lets the user add a description and tick whether
 * to include the project, and records whether the user chose to send a report. The Send button
 * only sets Send and closes the form; nothing is transmitted here, so the caller must read Send,
 * ExtraText and IncludeProject afterwards. The Details link opens FormErrorMessage with the full
 * ExceptionReport.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Properties;
using QuareTix.PVSOL.Configuration;
using Misc;

namespace QuareTix.PVexpress.Forms
{
	public class FormError : Form
	{
		private IContainer components;

		private Button buttonOK;

		private Label label1;

		private Button buttonSend;

		private LinkLabel linkDetails;

		private Label label3;

		private PictureBox pictureBox1;

		private Label label4;

		private CheckBox checkBox1;

		private TextBox textBoxException;

		private TextBox textBoxExtra;

		private string _exceptionReport;

		private bool _send;

		public string ExceptionReport
		{
			get
			{
				return _exceptionReport;
			}
			set
			{
				_exceptionReport = value;
			}
		}

		public string ExceptionText
		{
			get
			{
				return textBoxException.Text;
			}
			set
			{
				// The getter returns this formatted text, not the raw value that was set.
				textBoxException.Text = string.Format(StaticStrings.ExceptionFormat, Resources.RS_Fehler, value);
			}
		}

		public string ExtraText
		{
			get
			{
				string result;
				// The box starts with the RS_WieFehlerKam placeholder, so an untouched box yields
				// null rather than the prompt text.
				if (textBoxExtra.Text != Resources.RS_WieFehlerKam)
				{
					result = textBoxExtra.Text;
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		public bool IncludeProject
		{
			get
			{
				return checkBox1.Checked;
			}
		}

		public bool Send
		{
			get
			{
				return _send;
			}
			private set
			{
				_send = value;
			}
		}

		public FormError()
		{
			components = null;
			InitializeComponent();

			GuiConfig.Instance.ConfigureControls(this);
			Text = ProgramInfo.ProgramNameLong;
			ShowIcon = true;
			// The placeholder set here is the value ExtraText compares against.
			textBoxExtra.Text = Resources.RS_WieFehlerKam;
			buttonOK.Focus();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void buttonSend_Click(object sender, EventArgs e)
		{
			// Send stays false when the form is closed any other way.
			Send = true;
			Close();
		}

		private void linkDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FormErrorMessage formErrorMessage = new FormErrorMessage(ExceptionReport, Text + ": " + Resources.RS_Fehler);
			formErrorMessage.ShowDialog();
		}

		private void textBoxExtra_Enter(object sender, EventArgs e)
		{
			// Selecting everything on entry lets the first keystroke replace the placeholder.
			textBoxExtra.SelectAll();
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormError));
			buttonOK = new Button();
			label1 = new Label();
			buttonSend = new Button();
			linkDetails = new LinkLabel();
			label3 = new Label();
			label4 = new Label();
			pictureBox1 = new PictureBox();
			checkBox1 = new CheckBox();
			textBoxException = new TextBox();
			textBoxExtra = new TextBox();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			componentResourceManager.ApplyResources(buttonOK, "buttonOK");
			buttonOK.Name = "buttonOK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new EventHandler(buttonOK_Click);
			componentResourceManager.ApplyResources(label1, "label1");
			label1.BackColor = Color.White;
			label1.Name = "label1";
			componentResourceManager.ApplyResources(buttonSend, "buttonSend");
			buttonSend.Name = "buttonSend";
			buttonSend.UseVisualStyleBackColor = true;
			buttonSend.Click += new EventHandler(buttonSend_Click);
			componentResourceManager.ApplyResources(linkDetails, "linkDetails");
			linkDetails.Name = "linkDetails";
			linkDetails.TabStop = true;
			linkDetails.LinkClicked += new LinkLabelLinkClickedEventHandler(linkDetails_LinkClicked);
			componentResourceManager.ApplyResources(label3, "label3");
			label3.Name = "label3";
			componentResourceManager.ApplyResources(label4, "label4");
			label4.BackColor = Color.White;
			label4.BorderStyle = BorderStyle.FixedSingle;
			label4.Name = "label4";
			componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.BackColor = Color.White;
			pictureBox1.Image = Images.error_32x32;
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			componentResourceManager.ApplyResources(checkBox1, "checkBox1");
			checkBox1.Name = "checkBox1";
			checkBox1.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(textBoxException, "textBoxException");
			textBoxException.Name = "textBoxException";
			textBoxException.ReadOnly = true;
			componentResourceManager.ApplyResources(textBoxExtra, "textBoxExtra");
			textBoxExtra.Name = "textBoxExtra";
			textBoxExtra.Enter += new EventHandler(textBoxExtra_Enter);
			AutoScaleMode = AutoScaleMode.None;
			componentResourceManager.ApplyResources(this, "$this");
			Controls.Add(textBoxExtra);
			Controls.Add(textBoxException);
			Controls.Add(checkBox1);
			Controls.Add(label3);
			Controls.Add(linkDetails);
			Controls.Add(buttonSend);
			Controls.Add(label1);
			Controls.Add(buttonOK);
			Controls.Add(pictureBox1);
			Controls.Add(label4);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormError";
			TopMost = true;
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
