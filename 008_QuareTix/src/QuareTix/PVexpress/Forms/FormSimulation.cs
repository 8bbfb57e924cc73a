/*
 * A small dialog that always stays on top, shows a single label inside a panel, has no minimize or
 * maximize box, and contains no logic beyond its layout setup.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuareTix.PVexpress.Forms
{
    public class FormSimulation : Form
    {
        private IContainer components = null;
        private Label label1;
        private Panel panel1;

        public FormSimulation()
        {
            InitializeComponent();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSimulation));
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringTable.StringTable.GetString2(147978));
            this.label1.Name = StringTable.StringTable.GetString2(147994);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, StringTable.StringTable.GetString2(148010));
            this.panel1.Name = StringTable.StringTable.GetString2(148026);
            // 
            // FormSimulation
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(148042));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringTable.GetString2(148056);
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
