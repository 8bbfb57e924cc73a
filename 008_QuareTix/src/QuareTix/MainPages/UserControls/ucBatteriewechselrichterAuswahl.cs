/*
 * Hosts the battery-inverter selection step. The constructor fills the power, voltage and phase
 * labels from the controller and embeds a cluster list in the bottom panel. Clicking the top
 * button asks the controller for matching inverter configurations. An empty result shows the
 * controller's message; otherwise the list is filled and enabled, and FoundElements is raised.
 * When the cluster list closes its dialog, GoToNextPage runs, and the host reads the choice
 * through SelectedInvConfig or InverterConfigSelected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using QuareTix.Contracts;
using QuareTix.Contracts.Interfaces;
using QuareTix.Source.Deklarationen.Entities;
using System.ServiceModel;
using System.Linq;
using QuareTix.Contracts.Entities;
using QuareTix.WebServices;
using QuareTix.WebServices.Proxies;
using QuareTix.Deklarationen;
using QuareTix.Source.GarroTix;
using QuareTix.ViewModels;
using QuareTix.Deklarationen.Cpr;

namespace QuareTix.MainPages.UserControls
{
    public class ucBatteriewechselrichterAuswahl : UserControl
    {
        /// <summary>
        /// Last search result; null until the button is first clicked, then replaced by the
        /// controller's return value on every click.
        /// </summary>
        private List<List<QuareTix.Source.Deklarationen.Entities.Cluster>> _Clusters;
        string _message;
        int _numberOfElements;

        public int NumberOfElements
        {
            get { return _numberOfElements; }
            set { _numberOfElements = value; }
        }


        ucClusterList _ucClusterList = new ucClusterList();

         QuareTix.Deklarationen.IBatteryInvConfigurationController _controler;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelTopButton;
        private System.Windows.Forms.Label lblPowerCaption;
        private System.Windows.Forms.Button button_VerschaltungsAuswahl;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelValues;
        private System.Windows.Forms.Label lblPower;
        private System.Windows.Forms.Label lblHvoltCaption;
        private System.Windows.Forms.Label lblHvolt;
        private System.Windows.Forms.Label lblPhaseCaption;
        private System.Windows.Forms.Label lblPhase;
        private System.Windows.Forms.Panel panelBottom;

        public List<List<QuareTix.Source.Deklarationen.Entities.Cluster>> Clusters
        {
            get
            {
                return _Clusters;
            }

            set
            {
                _Clusters = value;
            }
        }

        /// <summary>
        /// The controller must be non-null. Its Leistung, Spannung and Phasen values are read here
        /// once, so replacing it later through Controler does not refresh these labels.
        /// </summary>
        public ucBatteriewechselrichterAuswahl( QuareTix.Deklarationen.IBatteryInvConfigurationController c)
        {
            _numberOfElements = 0;
            _controler = c;
            InitializeComponent();
            this.Tag = string.Empty;


            QuareTix.Common.GuiConfig.Instance.ConfigureControls(panelTopButton);
            QuareTix.Common.GuiConfig.Instance.ConfigureControls(panelBottom);

            //Image Setting
            button_VerschaltungsAuswahl.Image = Images.SI5048_16;

            lblPower.Text = _controler.Leistung;
            lblHvolt.Text = _controler.Spannung;
            lblPhase.Text = _controler.Phasen;

            panelBottom.Controls.Add(_ucClusterList);
            // The list takes the panel's size at construction time only.
            _ucClusterList.Size = panelBottom.Size;
            // CloseDialog forwards to GoToNextPage without a null check, so the host must assign
            // GoToNextPage before the list can close.
            _ucClusterList.CloseDialog = CloseDialog;
            _ucClusterList.BatteryVisible = false;
            _ucClusterList.Text = QuareTix.Properties.Resources.RS_ErmittelnSieDiePassendenBatterieWechselrichterDurch;
            _ucClusterList.Select();

        }
        void search()
        {
            // GetnumberInv must return a list, not null, since Count is read right away; its out
            // message is only shown when the list is empty.
            _Clusters = _controler.GetnumberInv(out _message);

            if (_Clusters.Count == 0)
            {
                _ucClusterList.Text = _message;
            }
            else
            {
                _ucClusterList.ClusterList = _Clusters;
                _ucClusterList.Enabled = true;
                
                // FoundElements is optional, unlike GoToNextPage.
                if (FoundElements != null)
                {
                    FoundElements();
                }
            }

          
        }
        private void buttonCpr_Click(object sender, EventArgs e)
        {
           search();
        }

        #region GoNextPage


        public Action GoToNextPage
        {
            get;
            set;
        }
        public Action FoundElements
        {
            get;
            set;
        }

        /// <summary>
        /// False both before any search and after a search that found nothing.
        /// </summary>
        public bool InverterConfigSelected
        {
            get
            {
                if (_Clusters != null)
                    return _Clusters.Count > 0;
                else
                    return false;
            }

        }

        private void CloseDialog()
        {
            GoToNextPage();
        }

        /// <summary>
        /// Key events are not handled in this control; the host must forward them so the cluster
        /// list can react.
        /// </summary>
        public void VerschaltungsAuswahlKeyUp(KeyEventArgs e)
        {
            _ucClusterList.VerschaltungsAuswahlKeyUp(e);
        }

        #endregion



        public List<QuareTix.Source.Deklarationen.Entities.Cluster> SelectedInvConfig
        {
            get
            {
                return _ucClusterList.SelItem;
            }

        }

        #region System Design Feature

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 holds the header, row 1 the button with the value labels, and row 2 the panel that
        /// later receives the cluster list. The button's Click runs the search. The button image
        /// set here is replaced in the constructor, which runs after this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBatteriewechselrichterAuswahl));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelTopButton = new System.Windows.Forms.Panel();
            this.button_VerschaltungsAuswahl = new System.Windows.Forms.Button();
            this.tableLayoutPanelValues = new System.Windows.Forms.TableLayoutPanel();
            this.lblHvoltCaption = new System.Windows.Forms.Label();
            this.lblPhaseCaption = new System.Windows.Forms.Label();
            this.lblHvolt = new System.Windows.Forms.Label();
            this.lblPhase = new System.Windows.Forms.Label();
            this.lblPowerCaption = new System.Windows.Forms.Label();
            this.lblPower = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelTopButton.SuspendLayout();
            this.tableLayoutPanelValues.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.panelTopButton, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelHeader, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelBottom, 0, 2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.TabStop = true;
            // 
            // panelTopButton
            // 
            this.panelTopButton.Controls.Add(this.button_VerschaltungsAuswahl);
            this.panelTopButton.Controls.Add(this.tableLayoutPanelValues);
            resources.ApplyResources(this.panelTopButton, "panelTopButton");
            this.panelTopButton.Name = "panelTopButton";
            // 
            // button_VerschaltungsAuswahl
            // 
            resources.ApplyResources(this.button_VerschaltungsAuswahl, "button_VerschaltungsAuswahl");
            this.button_VerschaltungsAuswahl.Image = Images.batterieWR;
            this.button_VerschaltungsAuswahl.Name = "button_VerschaltungsAuswahl";
            this.button_VerschaltungsAuswahl.UseVisualStyleBackColor = true;
            this.button_VerschaltungsAuswahl.Click += new System.EventHandler(this.buttonCpr_Click);
            // 
            // tableLayoutPanelValues
            // 
            resources.ApplyResources(this.tableLayoutPanelValues, "tableLayoutPanelValues");
            this.tableLayoutPanelValues.Controls.Add(this.lblHvoltCaption, 0, 1);
            this.tableLayoutPanelValues.Controls.Add(this.lblPhaseCaption, 0, 2);
            this.tableLayoutPanelValues.Controls.Add(this.lblHvolt, 1, 1);
            this.tableLayoutPanelValues.Controls.Add(this.lblPhase, 1, 2);
            this.tableLayoutPanelValues.Controls.Add(this.lblPowerCaption, 0, 0);
            this.tableLayoutPanelValues.Controls.Add(this.lblPower, 1, 0);
            this.tableLayoutPanelValues.Name = "tableLayoutPanelValues";
            // 
            // lblHvoltCaption
            // 
            resources.ApplyResources(this.lblHvoltCaption, "lblHvoltCaption");
            this.lblHvoltCaption.Name = "lblHvoltCaption";
            // 
            // lblPhaseCaption
            // 
            resources.ApplyResources(this.lblPhaseCaption, "lblPhaseCaption");
            this.lblPhaseCaption.Name = "lblPhaseCaption";
            // 
            // lblHvolt
            // 
            resources.ApplyResources(this.lblHvolt, "lblHvolt");
            this.lblHvolt.Name = "lblHvolt";
            // 
            // lblPhase
            // 
            resources.ApplyResources(this.lblPhase, "lblPhase");
            this.lblPhase.Name = "lblPhase";
            // 
            // lblPowerCaption
            // 
            resources.ApplyResources(this.lblPowerCaption, "lblPowerCaption");
            this.lblPowerCaption.Name = "lblPowerCaption";
            // 
            // lblPower
            // 
            resources.ApplyResources(this.lblPower, "lblPower");
            this.lblPower.Name = "lblPower";
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.lblHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.Name = "lblHeader";
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.TabStop = true;
            // 
            // ucBatteriewechselrichterAuswahl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CausesValidation = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "ucBatteriewechselrichterAuswahl";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelTopButton.ResumeLayout(false);
            this.tableLayoutPanelValues.ResumeLayout(false);
            this.tableLayoutPanelValues.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Write-only; swaps the controller used by later searches.
        /// </summary>
        public QuareTix.Deklarationen.IBatteryInvConfigurationController Controler
        {
            set { _controler = value; }
        }
    }
}
