/*
 * Modal Windows Forms dialog showing a read-only message beside an animated activity indicator; it
 * fulfils IProgressView through explicit interface methods that forward to the Form's own
 * ShowDialog and Close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraActivityIndicator;

namespace QuareTix.CPR_WebService
{
	public class ProgressView : Form, IProgressView
	{
		const int Height = 5;
		private IContainer components;
		private UltraActivityIndicator ultraActivityIndicator1;
		private RichTextBox richTextBox1;

		public ProgressPresenter Presenter { get; set; }

		public ProgressView(string windowText)
		{
			InitializeComponent();
			richTextBox1.Text = windowText;
			// Systems reporting an OS major version of 5 or lower animate at speed 100, all others
			// at 10.
			ultraActivityIndicator1.AnimationSpeed = (Environment.OSVersion.Version.Major <= 5) ? 100 : 10;
			ultraActivityIndicator1.AnimationEnabled = true;
			BackColor = Color.FromArgb(255, 231, 231, 231);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressView));
			this.ultraActivityIndicator1 = new Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// ultraActivityIndicator1
			// 
			this.ultraActivityIndicator1.AnimationEnabled = true;
			this.ultraActivityIndicator1.AnimationSpeed = 10;
			this.ultraActivityIndicator1.CausesValidation = true;
			resources.ApplyResources(this.ultraActivityIndicator1, "ultraActivityIndicator1");
			this.ultraActivityIndicator1.MarqueeMarkerWidth = 50;
			this.ultraActivityIndicator1.Name = "ultraActivityIndicator1";
			this.ultraActivityIndicator1.TabStop = true;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.Color.White;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.richTextBox1, "richTextBox1");
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			// 
			// ProgressView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.ultraActivityIndicator1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ProgressView";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Explicit implementation, so callers holding an IProgressView reach Form.ShowDialog
		/// through it.
		/// </summary>
		DialogResult IProgressView.ShowDialog()
		{
			return ShowDialog();
		}

		void IProgressView.Close()
		{
			Close();
		}
	}
}
