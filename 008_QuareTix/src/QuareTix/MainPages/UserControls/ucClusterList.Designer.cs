using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuareTix.Source.Deklarationen.Entities;
using QuareTix.GarroTix.GUI_Elements.Verschaltung;

namespace QuareTix.MainPages.UserControls
{
    public class ucClusterList : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Base;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.Label label_OaS3;
        private System.Windows.Forms.Label label_EdMax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel_pg;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private System.Windows.Forms.PictureBox m_pbClusterInfos;
        private System.Windows.Forms.ToolTip toolTip1;

        public List<Cluster> SelItem
        {
            get
            {
                var aIndex = ViewIndex;
                return _clusterList[aIndex];
            }
        }

        public System.Action CloseDialog { get; set; }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucClusterList));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel_Base = new System.Windows.Forms.TableLayoutPanel();
            this.panel_pg = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label_OaS3 = new System.Windows.Forms.Label();
            this.label_EdMax = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_pbClusterInfos = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel_Base.SuspendLayout();
            this.panel_pg.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbClusterInfos)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Base
            // 
            resources.ApplyResources(this.tableLayoutPanel_Base, "tableLayoutPanel_Base");
            this.tableLayoutPanel_Base.Controls.Add(this.panel_pg, 0, 2);
            this.tableLayoutPanel_Base.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel_Base.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel_Base.Name = "tableLayoutPanel_Base";
            this.tableLayoutPanel_Base.TabStop = true;
            // 
            // panel_pg
            // 
            this.panel_pg.BackColor = System.Drawing.Color.Transparent;
            this.panel_pg.Controls.Add(this.label5);
            this.panel_pg.Controls.Add(this.ultraButton2);
            this.panel_pg.Controls.Add(this.ultraButton1);
            resources.ApplyResources(this.panel_pg, "panel_pg");
            this.panel_pg.Name = "panel_pg";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // ultraButton2
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "";
            this.ultraButton2.Appearance = appearance5;
            this.ultraButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "";
            this.ultraButton2.HotTrackAppearance = appearance1;
            resources.ApplyResources(this.ultraButton2, "ultraButton2");
            this.ultraButton2.Name = "ultraButton2";
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "";
            this.ultraButton2.PressedAppearance = appearance2;
            this.ultraButton2.ShowFocusRect = false;
            this.ultraButton2.ShowOutline = false;
            this.ultraButton2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // ultraButton1
            // 
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "";
            this.ultraButton1.Appearance = appearance3;
            this.ultraButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "";
            this.ultraButton1.HotTrackAppearance = appearance7;
            resources.ApplyResources(this.ultraButton1, "ultraButton1");
            this.ultraButton1.Name = "ultraButton1";
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "";
            this.ultraButton1.PressedAppearance = appearance8;
            this.ultraButton1.ShowFocusRect = false;
            this.ultraButton1.ShowOutline = false;
            this.ultraButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.CausesValidation = false;
            this.panel1.Controls.Add(this.label12);
            this.panel1.Name = "panel1";
            this.panel1.TabStop = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraGroupBox1);
            this.panel2.Controls.Add(this.ultraGroupBox2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.ButtonPanel;
            this.ultraGroupBox1.Controls.Add(this.m_pbClusterInfos);
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.label3);
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BackColor2 = System.Drawing.Color.White;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "";
            this.ultraGroupBox1.Appearance = appearance6;
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            appearance4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "";
            this.ultraGroupBox1.ContentAreaAppearance = appearance4;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.ButtonPanel;
            this.ultraGroupBox2.Controls.Add(this.label_OaS3);
            this.ultraGroupBox2.Controls.Add(this.label_EdMax);
            this.ultraGroupBox2.Controls.Add(this.label1);
            this.ultraGroupBox2.Controls.Add(this.label7);
            this.ultraGroupBox2.Controls.Add(this.label6);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // label_OaS3
            // 
            resources.ApplyResources(this.label_OaS3, "label_OaS3");
            this.label_OaS3.Name = "label_OaS3";
            // 
            // label_EdMax
            // 
            resources.ApplyResources(this.label_EdMax, "label_EdMax");
            this.label_EdMax.Name = "label_EdMax";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // m_pbClusterInfos
            // 
            this.m_pbClusterInfos.Image = global::QuareTix.Images.meldungen_info;
            resources.ApplyResources(this.m_pbClusterInfos, "m_pbClusterInfos");
            this.m_pbClusterInfos.Name = "m_pbClusterInfos";
            this.m_pbClusterInfos.TabStop = false;
            this.toolTip1.SetToolTip(this.m_pbClusterInfos, resources.GetString("m_pbClusterInfos.ToolTip"));
            this.m_pbClusterInfos.EnabledChanged += new System.EventHandler(this.m_pbClusterInfos_EnabledChanged);
            // 
            // ucClusterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Base);
            this.Name = "ucClusterList";
            this.tableLayoutPanel_Base.ResumeLayout(false);
            this.panel_pg.ResumeLayout(false);
            this.panel_pg.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbClusterInfos)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public string Text
        {
            set
            {
                panel1.Controls.Clear();
                panel1.Controls.Add(label12);
                this.label12.Text = value;
                this.label12.Visible = true;
            }
        }

        public bool BatteryVisible
        {
            set
            {
                this.label1.Visible  = value;
                this.label_EdMax.Visible = value ;
            }
        }

        const int _pageSize = 10;
        int ViewIndex = 0;
        int _firstSelectedItem = 0;

        List<List<Cluster>> _clusterList;

        public List<List<Cluster>> ClusterList
        {
            set
            {
                _clusterList = value;
                _firstSelectedItem = 0;
                this.label12.Visible = false;
                displayItems(_clusterList, _firstSelectedItem);
                UpdateNumbers();
            }
        }

        public System.EventHandler ClickEvent { get; set; }

        public System.EventHandler DoubleClickEvent { get; set; }

        public ucClusterList()
        {
            InitializeComponent();
            QuareTix.Common.GuiConfig.Instance.ConfigureControls(this);
            panel_pg.Visible = false;
        }

        void displayItems(List<List<Cluster>> ClusterList, int i)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            panel1.Controls.Clear();
            panel1.SuspendLayout();

            const int distance = 5;
            int top = distance;

            var aVisibleList = i + _pageSize <= _clusterList.Count
                                    ? ClusterList.GetRange(i, _pageSize)
                                    : ClusterList.GetRange(_firstSelectedItem, (ClusterList.Count - _firstSelectedItem));

            foreach (List<Cluster> wrList in aVisibleList)
            {
                System.Windows.Forms.Panel pa = new System.Windows.Forms.Panel();
                pa.Name = "pa";

                ClickEvent = new System.EventHandler(this.ClickPanel);
                DoubleClickEvent = new System.EventHandler(this.DoubleClickPanel);
                pa.Click += ClickEvent;
                pa.DoubleClick += DoubleClickEvent;
                pa.Width = panel1.Width - 20;
                pa.Tag = ClusterList.IndexOf(wrList);

                BidiInvHeaderBox aBidiInvHeaderBox = new BidiInvHeaderBox(wrList);
                aBidiInvHeaderBox.ClickEvent = this.ClickEvent;
                aBidiInvHeaderBox.DoubleClickEvent = this.DoubleClickEvent;
                pa.Controls.Add(aBidiInvHeaderBox);
                pa.Height = aBidiInvHeaderBox.Height;

                foreach (Cluster WRList in wrList)
                {
                    DrawVerschaltung(WRList, pa);
                }

                pa.Height = pa.Height + 4;

                if (top + pa.Height > panel1.Height)
                    panel1.Height = panel1.Height + pa.Height;

                pa.Top = top;
                top = top + pa.Height + 26;
                panel1.Controls.Add(pa);
            }

            setViewIndex(i);

            panel1.ResumeLayout(true);

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        public void DrawVerschaltung(Cluster WRList, System.Windows.Forms.Panel pa)
        {
            var aBidiInvWiring = new BidiInvClusterWiring(WRList);

            aBidiInvWiring.VSClickEvent = this.ClickEvent;
            aBidiInvWiring.DoubleClickEvent = this.DoubleClickEvent;

            aBidiInvWiring.Top = pa.Height+6;
            pa.Height = pa.Height + 6 + aBidiInvWiring.Height;

            pa.Controls.Add(aBidiInvWiring);
        }

        private void ClickPanel(object sender, System.EventArgs e)
        {
            Control aControl = (Control)sender;

            while (aControl.Name != "pa")
                aControl = aControl.Parent;

            setViewIndex(Convert.ToInt32(aControl.Tag));
        }

        private void DoubleClickPanel(object sender, System.EventArgs e)
        {
            if (CloseDialog != null)
                CloseDialog();
        }

        private void setViewIndex(int i)
        {
            ViewIndex = i;
            foreach (Control aControl in panel1.Controls)
            {
                if (aControl is Panel)
                {
                    if (Convert.ToInt32(aControl.Tag) == (ViewIndex))
                    {
                        aControl.BackColor = QuareTix.PVSOL.Configuration.ColorsPV.StripedTableAndBackgroundStatusPanel;
                        if (aControl.BackColor.ToArgb() == System.Drawing.Color.White.ToArgb())
                            aControl.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
                        panel1.ScrollControlIntoView(aControl);
                        panel1.Focus();
                    }
                    else
                        aControl.BackColor = QuareTix.PVSOL.Configuration.ColorsPV.BackGround;
                }
            }
        }

        #region Einstellungen zur Darstellung der Arrays

        private void ultraButton2_Click(object sender, System.EventArgs e)
        {
            _firstSelectedItem = _firstSelectedItem - _pageSize;
            if (_firstSelectedItem < 0) _firstSelectedItem = 0;
            displayItems(_clusterList, _firstSelectedItem);
            UpdateNumbers();
        }

        private void ultraButton1_Click(object sender, System.EventArgs e)
        {
            if (_firstSelectedItem + _pageSize < _clusterList.Count)
                _firstSelectedItem = _firstSelectedItem + _pageSize;

            displayItems(_clusterList, _firstSelectedItem);
            UpdateNumbers();
        }

        private void LinkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Windows.Forms.LinkLabel aLinkLabel = (System.Windows.Forms.LinkLabel)sender;
            _firstSelectedItem = (Convert.ToInt32(aLinkLabel.Text) - 1) * _pageSize;
            displayItems(_clusterList, _firstSelectedItem);
            UpdateNumbers();
        }

        public void UpdateNumbers()
        {
            deleteNumbers();

            int nrOfEntries = _clusterList.Count;

            int aCurrentPageNumber = _firstSelectedItem + 1;
            int aUpperBound = Math.Min(_firstSelectedItem + _pageSize, nrOfEntries);

            string aMeasureString = string.Format("{0} \n  ", nrOfEntries);
            aMeasureString = aMeasureString.Remove(aMeasureString.Length - 3);

            label5.Text = (QuareTix.Properties.Resources.RS_Konfiguration + "    " + QuareTix.Properties.Resources.RS_Labeltext_Seite + " " + aCurrentPageNumber + " " + QuareTix.Properties.Resources.RS_Labeltext_bis + " " + aUpperBound + "  " + QuareTix.Properties.Resources.RS_Von + " " + aMeasureString);

            int o = 0;
            int j = Convert.ToInt32(Math.Floor(((Math.Ceiling((aCurrentPageNumber - 1) * 1.0 / _pageSize) / _pageSize))));
            int l = Convert.ToInt32(Math.Ceiling((nrOfEntries * 1.0 / _pageSize)));
            int k = 1 + j * _pageSize;
            while (k <= Math.Min(_pageSize + j * _pageSize, l))
            {
                System.Windows.Forms.LinkLabel aLinkLabel2 = new System.Windows.Forms.LinkLabel();
                aLinkLabel2.Text = k.ToString();
                aLinkLabel2.Font = new System.Drawing.Font("tahoma", 9);
                aLinkLabel2.VisitedLinkColor = QuareTix.PVSOL.Configuration.ColorsPV.HeadersAndDiagram;

                if ((((aCurrentPageNumber + _pageSize) - 1) / _pageSize).ToString() == aLinkLabel2.Text)
                    aLinkLabel2.LinkColor = QuareTix.PVSOL.Configuration.ColorsPV.RedFont;
                else
                    aLinkLabel2.LinkColor = QuareTix.PVSOL.Configuration.ColorsPV.HeadersAndDiagram;

                aLinkLabel2.Left = 40 + 24 * o;
                aLinkLabel2.Top = _pageSize;
                aLinkLabel2.Width = 26;

                aLinkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel2_LinkClicked);

                if (nrOfEntries == 0)
                    aLinkLabel2.Visible = false;

                panel_pg.Controls.Add(aLinkLabel2);
                o = o + 1;
                k = k + 1;
            }

            ultraButton1.Left = 44 + 24 * o;
            ultraButton2.Enabled = (aCurrentPageNumber != 1);
            ultraButton1.Enabled = (aUpperBound != nrOfEntries);

            ultraButton2.Visible = (nrOfEntries != 0);
            ultraButton1.Visible = (nrOfEntries != 0);
            label5.Visible = (nrOfEntries != 0);
            panel_pg.Visible = true;
            panel_pg.Refresh();
        }

        private void deleteNumbers()
        {
            for (int m = panel_pg.Controls.Count - 1; m >= 0; m--)
            {
                if (panel_pg.Controls[m] is System.Windows.Forms.LinkLabel)
                    panel_pg.Controls.RemoveAt(m);
            }
        }

        /// <summary>
        /// enables the navigation via the keyboard
        /// </summary>
        /// <param name="e">arrow down or arrow up</param>
        public void VerschaltungsAuswahlKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            if (_clusterList == null) return;
            if (_clusterList.Count == 0) return;
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
                if (ViewIndex != Math.Min(_clusterList.Count - 1, (_firstSelectedItem + _pageSize - 1)))
                {
                    ViewIndex = ViewIndex + 1;
                    setViewIndex(ViewIndex);
                }
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
                if (ViewIndex != Math.Max(0, _firstSelectedItem))
                {
                    ViewIndex = ViewIndex - 1;
                    setViewIndex(ViewIndex);
                }
        }

        private void m_pbClusterInfos_EnabledChanged(object sender, System.EventArgs e)
        {
            m_pbClusterInfos.Image = m_pbClusterInfos.Enabled ? global::QuareTix.Images.meldungen_info : global::QuareTix.Images.meldungen_infoDisabled;
        }

        # endregion
    }
}
