/*
 * A base user control for workflow pages: the constructor looks up the page caption by identifier
 * and keeps the status sink and features manager for subclasses. LoadPage is the hook that
 * subclasses override; its base version only refreshes the status. Leaving the page calls
 * WriteDataBindings, and the window is created composited to reduce flicker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;

using PageRegistry;
using QuareTix.TelriLor;
using QuareTix.Deklarationen;

namespace QuareTix.WorkflowManager
{
    public class Page : System.Windows.Forms.UserControl, IPage
    {
        /// <summary>
        /// StatusInterface is assigned before InitializeComponent, and anIdentifier selects the
        /// caption from PageCatalog.GetMainPages().
        /// </summary>
        public Page(string anIdentifier, IUpdateStatus obsStatus, QuareTix.Contracts.IFeaturesManager featuresManager)
        {
            StatusInterface = obsStatus;
            FeaturesManager = featuresManager;
            InitializeComponent();
            this.DoubleBuffered = true;
            labelPageName.Text = PageRegistry.PageCatalog.GetMainPages()[anIdentifier].CaptionName;
        }

        private Page() : base() { }


        public IUpdateStatus StatusInterface { get; set; }

        protected QuareTix.Contracts.IFeaturesManager FeaturesManager { get; private set; }

        /// <summary>
        /// Overrides should call this, because the base version is what triggers the status
        /// refresh.
        /// </summary>
        public virtual void LoadPage(QuareTix.PVexpress.Deklarationen.ModelClass data)
        {
            UpdateStatus();
        }

        /// <summary>
        /// Forwards to the status sink passed to the constructor, so a null sink makes this fail.
        /// </summary>
        public void UpdateStatus()
        {
            StatusInterface.UpdateStatus();
        }

        //Binding Data
        protected void SetOrResetDataBinding(Control control, Binding dataBinding)
        {
            // A control accepts only one binding per property and adding a second throws, so any
            // earlier binding for the same property is removed first.
            Binding _binding = control.DataBindings[dataBinding.PropertyName];
            if (_binding != null)
                control.DataBindings.Remove(_binding);

            control.DataBindings.Add(dataBinding);
        }

        /// <summary>
        /// Subscribed to Leave in InitializeComponent, so WriteDataBindings runs each time focus
        /// leaves the page.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            this.WriteDataBindings();
        }



        // Created a 0x02000000 Window Style so that the form no longer flickers
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // OR-ing keeps the extended styles the base class already set.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }




        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code
        private System.ComponentModel.IContainer components = null;


        private System.Windows.Forms.Panel panel_MainTitle;
        private Label labelPageName;


        /// <summary>
        /// The title panel is docked at the top, 34 pixels high, and holds the caption label.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_MainTitle = new System.Windows.Forms.Panel();
            this.labelPageName = new System.Windows.Forms.Label();
            this.panel_MainTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_MainTitle
            // 
            this.panel_MainTitle.BackColor = System.Drawing.Color.Transparent;
            this.panel_MainTitle.Controls.Add(this.labelPageName);
            this.panel_MainTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_MainTitle.Location = new System.Drawing.Point(0, 0);
            this.panel_MainTitle.Name = "panel_MainTitle";
            this.panel_MainTitle.Size = new System.Drawing.Size(762, 34);
            this.panel_MainTitle.TabIndex = 5;
            // 
            // labelPageName
            // Seitenüberschrift
            this.labelPageName.AutoSize = true;
            this.labelPageName.Location = new System.Drawing.Point(10, 10);
            this.labelPageName.Margin = new System.Windows.Forms.Padding(0);
            this.labelPageName.Name = "labelPageName";
            this.labelPageName.Size = new System.Drawing.Size(68, 13);
            this.labelPageName.TabIndex = 0;
            this.labelPageName.Text = "labelPageName";
            // 
            // Page
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel_MainTitle);
            this.Name = "Page";
            this.Size = new System.Drawing.Size(762, 443);
            this.Leave += this.OnLeave;
            #endregion
            this.panel_MainTitle.ResumeLayout(false);
            this.panel_MainTitle.PerformLayout();
            this.ResumeLayout(false);

        }



    }
}
