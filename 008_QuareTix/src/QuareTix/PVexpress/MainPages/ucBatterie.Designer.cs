using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace QuareTix.PVexpress.MainPages
{
    partial class ucBatterie
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucBatterie));
            this.pnlBattGerauswahl = new Panel();
            this.lblBattLaderegelungAnzeige = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.btnLadeinfo = new PictureBox();
            this.btnBattschonungInfo = new PictureBox();
            this.lblBattschonungAnzeige = new Label();
            this.lblBattschonungTitel = new Label();
            this.lblLadeRegelungTitel = new Label();
            this.lnkBatterie = new LinkLabel();
            this.btnBattSuche = new Button();
            this.lnkLadeRegelung = new LinkLabel();
            this.advanceBtnLaderegelungsSuche = new Button();
            this.lblBattbeschreibung = new Label();
            this.lblBatt = new Label();
            this.pbxBatteriespannung = new Panel();
            this.pbxBattenergie = new Panel();
            this.pnlBattGerauswahl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnLadeinfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBattschonungInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBattGerauswahl
            // 
            this.pnlBattGerauswahl.Controls.Add(this.lblBattLaderegelungAnzeige);
            this.pnlBattGerauswahl.Controls.Add(this.label3);
            this.pnlBattGerauswahl.Controls.Add(this.label1);
            this.pnlBattGerauswahl.Controls.Add(this.btnLadeinfo);
            this.pnlBattGerauswahl.Controls.Add(this.btnBattschonungInfo);
            this.pnlBattGerauswahl.Controls.Add(this.lblBattschonungAnzeige);
            this.pnlBattGerauswahl.Controls.Add(this.lblBattschonungTitel);
            this.pnlBattGerauswahl.Controls.Add(this.lblLadeRegelungTitel);
            this.pnlBattGerauswahl.Controls.Add(this.lnkBatterie);
            this.pnlBattGerauswahl.Controls.Add(this.btnBattSuche);
            this.pnlBattGerauswahl.Controls.Add(this.lnkLadeRegelung);
            this.pnlBattGerauswahl.Controls.Add(this.advanceBtnLaderegelungsSuche);
            this.pnlBattGerauswahl.Controls.Add(this.lblBattbeschreibung);
            this.pnlBattGerauswahl.Controls.Add(this.lblBatt);
            this.pnlBattGerauswahl.Controls.Add(this.pbxBatteriespannung);
            this.pnlBattGerauswahl.Controls.Add(this.pbxBattenergie);
            resources.ApplyResources(this.pnlBattGerauswahl, "pnlBattGerauswahl");
            this.pnlBattGerauswahl.Name = "pnlBattGerauswahl";
            // 
            // lblBattLaderegelungAnzeige
            // 
            resources.ApplyResources(this.lblBattLaderegelungAnzeige, "lblBattLaderegelungAnzeige");
            this.lblBattLaderegelungAnzeige.MaximumSize = new Size(200, 15);
            this.lblBattLaderegelungAnzeige.Name = "lblBattLaderegelungAnzeige";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnLadeinfo
            // 
            this.btnLadeinfo.Cursor = Cursors.Hand;
            this.btnLadeinfo.Image = Images.meldungen_info;
            resources.ApplyResources(this.btnLadeinfo, "btnLadeinfo");
            this.btnLadeinfo.Name = "btnLadeinfo";
            this.btnLadeinfo.TabStop = false;
            this.btnLadeinfo.Click += new System.EventHandler(this.btnLadeinfo_Click);
            // 
            // btnBattschonungInfo
            // 
            this.btnBattschonungInfo.Cursor = Cursors.Hand;
            this.btnBattschonungInfo.Image = Images.meldungen_info;
            resources.ApplyResources(this.btnBattschonungInfo, "btnBattschonungInfo");
            this.btnBattschonungInfo.Name = "btnBattschonungInfo";
            this.btnBattschonungInfo.TabStop = false;
            this.btnBattschonungInfo.Click += new System.EventHandler(this.btnBattschonungInfo_Click);
            // 
            // lblBattschonungAnzeige
            // 
            resources.ApplyResources(this.lblBattschonungAnzeige, "lblBattschonungAnzeige");
            this.lblBattschonungAnzeige.Name = "lblBattschonungAnzeige";
            // 
            // lblBattschonungTitel
            // 
            resources.ApplyResources(this.lblBattschonungTitel, "lblBattschonungTitel");
            this.lblBattschonungTitel.Name = "lblBattschonungTitel";
            // 
            // lblLadeRegelungTitel
            // 
            resources.ApplyResources(this.lblLadeRegelungTitel, "lblLadeRegelungTitel");
            this.lblLadeRegelungTitel.Name = "lblLadeRegelungTitel";
            // 
            // lnkBatterie
            // 
            resources.ApplyResources(this.lnkBatterie, "lnkBatterie");
            this.lnkBatterie.Name = "lnkBatterie";
            this.lnkBatterie.TabStop = true;
            this.lnkBatterie.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkBatterie_LinkClicked);
            // 
            // btnBattSuche
            // 
            this.btnBattSuche.BackColor = Color.White;
            resources.ApplyResources(this.btnBattSuche, "btnBattSuche");
            this.btnBattSuche.Name = "btnBattSuche";
            this.btnBattSuche.UseVisualStyleBackColor = true;
            this.btnBattSuche.Click += new System.EventHandler(this.btnBattSuche_Click);
            // 
            // lnkLadeRegelung
            // 
            resources.ApplyResources(this.lnkLadeRegelung, "lnkLadeRegelung");
            this.lnkLadeRegelung.Name = "lnkLadeRegelung";
            this.lnkLadeRegelung.TabStop = true;
            this.lnkLadeRegelung.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkLadeRegelung_LinkClicked);
            // 
            // advanceBtnLaderegelungsSuche
            // 
            this.advanceBtnLaderegelungsSuche.BackColor = Color.White;
            resources.ApplyResources(this.advanceBtnLaderegelungsSuche, "advanceBtnLaderegelungsSuche");
            this.advanceBtnLaderegelungsSuche.Name = "advanceBtnLaderegelungsSuche";
            this.advanceBtnLaderegelungsSuche.UseVisualStyleBackColor = true;
            this.advanceBtnLaderegelungsSuche.Click += new System.EventHandler(this.advanceBtnLaderegelungsSuche_Click);
            // 
            // lblBattbeschreibung
            // 
            resources.ApplyResources(this.lblBattbeschreibung, "lblBattbeschreibung");
            this.lblBattbeschreibung.MaximumSize = new Size(200, 15);
            this.lblBattbeschreibung.Name = "lblBattbeschreibung";
            // 
            // lblBatt
            // 
            resources.ApplyResources(this.lblBatt, "lblBatt");
            this.lblBatt.Name = "lblBatt";
            // 
            // pbxBatteriespannung
            // 
            resources.ApplyResources(this.pbxBatteriespannung, "pbxBatteriespannung");
            this.pbxBatteriespannung.Name = "pbxBatteriespannung";
            // 
            // pbxBattenergie
            // 
            resources.ApplyResources(this.pbxBattenergie, "pbxBattenergie");
            this.pbxBattenergie.Name = "pbxBattenergie";
            // 
            // ucBatterie
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.pnlBattGerauswahl);
            this.Name = "ucBatterie";
            this.pnlBattGerauswahl.ResumeLayout(false);
            this.pnlBattGerauswahl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnLadeinfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBattschonungInfo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Panel pnlBattGerauswahl;
        private Label lblBatt;
        private Label lblBattbeschreibung;
        private Panel pbxBattenergie;
        private Panel pbxBatteriespannung;
        private Button advanceBtnLaderegelungsSuche;
        private LinkLabel lnkLadeRegelung;
        private LinkLabel lnkBatterie;
        private Button btnBattSuche;
        private Label lblLadeRegelungTitel;
        private Label lblBattschonungAnzeige;
        private Label lblBattschonungTitel;
        private PictureBox btnLadeinfo;
        private PictureBox btnBattschonungInfo;
        private Label label3;
        private Label label1;
        private Label lblBattLaderegelungAnzeige;
    }
}
