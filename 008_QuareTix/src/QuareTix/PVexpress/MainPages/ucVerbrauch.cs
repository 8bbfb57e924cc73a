/*
 * A consumption page that binds its controls to the model's VerbrauchData and shows a tree of
 * consumer groups, a detail view for the selected node, yearly totals and a peak-power choice.
 * LoadPage binds the load-shedding checkbox and power editor, shows the off-grid controls or
 * collapses them, then builds the tree and fills the labels. Toggling load shedding calls
 * LoadPrios or RemovePrios on the model and rebuilds the tree. Selecting a node replaces the
 * right-hand detail control, and that control reports group edits back through
 * LastabwurfGruppe_Changed so the yearly labels refresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using QuareTix.Contracts;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Source.Deklarationen;
using QuareTix.WorkflowManager;
using QuareTix.TelriLor;


namespace QuareTix.PVexpress.MainPages
{
public class ucVerbrauch : Page, IVerbrauchOffGridView
{
  /// <summary>
  /// Assigned at the start of LoadPage, before the bindings are set. Every handler dereferences it,
  /// so none may run before LoadPage.
  /// </summary>
  private VerbrauchModel verbrauchModel;
  private IVerbrauchOffGridPresenter verbrauchPresenter;

  public ucVerbrauch(string anIdentifier, IUpdateStatus obsStatus, IFeaturesManager featuresManagers)
      : base(anIdentifier, obsStatus, featuresManagers)
  {
    InitializeComponent();
    // The presenter is given this view and is handed to every detail control created in
    // treeVerbraucher_AfterSelect.
    VerbrauchPresenter = new PVSOL.VerbrauchOffGridPresenter(this);

    this.splitVerbraucher.BackColor = PVSOL.Configuration.ColorsPV.BottomPanelsBordersToolBars;
    this.pnlLastabwurf.BackColor = PVSOL.Configuration.ColorsPV.BottomPanelsBordersToolBars;

    this.splitVerbraucher.Panel1.BackColor = PVSOL.Configuration.ColorsPV.BackGround;
    this.splitVerbraucher.Panel2.BackColor = PVSOL.Configuration.ColorsPV.BackGround;
  }

  private IVerbrauchOffGridPresenter VerbrauchPresenter
  {
    get
    {
      return this.verbrauchPresenter;
    }
    set
    {
      this.verbrauchPresenter = value;
    }
  }

		#region "Events"

  public override void LoadPage(ModelClass data)
  {
    this.verbrauchModel = data.VerbrauchData;

    this.SetOrResetDataBinding(this.chkLastabwurf, new System.Windows.Forms.Binding("Checked", this.verbrauchModel.Lastabwurf, "Value"));

    this.SetOrResetDataBinding(this.numLeistungEingabe, new System.Windows.Forms.Binding("Value", this.verbrauchModel.LeistungEingabe, "Value"));

    this.tlpLeistung.Visible = ModelClass.Instance.SystemData.OffGrid;
    this.splitVerbraucher.Panel1.Visible = ModelClass.Instance.SystemData.OffGrid;
    // Off grid, the checkbox strip is 23 pixels high and the tree panel is shown. Otherwise the
    // strip stays at 0 and the left panel is collapsed.
    this.pnlLastabwurf.Height = 0;
    this.splitVerbraucher.Panel1Collapsed = !ModelClass.Instance.SystemData.OffGrid;
    if (ModelClass.Instance.SystemData.OffGrid)
       this.pnlLastabwurf.Height = 23;
       else
       this.splitVerbraucher.Panel1Collapsed = true;

    this.rbLeistungEingeben.Checked = this.verbrauchModel.LeistungEingebenStattBerechnen.Value;
    this.rbLeistungBerechnen.Checked = !this.verbrauchModel.LeistungEingebenStattBerechnen.Value;

    this.RefreshBerechneteLeistung();
    this.lblZeitEingegeben.Text = string.Format("am {0}", this.verbrauchModel.VerbrauchMaxLeistungZeitEingegeben);
    
    this.BuildVerbraucherTree();

    this.RefreshJahreswertLabels(this.chkLastabwurf.Checked);
    
    FehlerController.Instance.SendErrors();

    base.LoadPage(data);
  }

  private void chkLastabwurf_CheckedChanged(object sender, EventArgs e)
  {
    this.verbrauchModel.Lastabwurf.Value = this.chkLastabwurf.Checked;
    if (!this.chkLastabwurf.Checked)
    {
      this.verbrauchModel.RemovePrios();
    }
    else
    {
      this.verbrauchModel.LoadPrios();
    }

    this.BuildVerbraucherTree();

    this.RefreshJahreswertLabels(this.chkLastabwurf.Checked);
    
    FehlerController.Instance.SendErrors();
  }

  /// <summary>
  /// Clears and rebuilds the tree. The root is at level 0 and has no Tag. Its children carry their
  /// VerbrauchGruppe in Tag: KeinPrio always, and Prio1 and Prio2 only while load shedding is
  /// checked. treeVerbraucher_AfterSelect relies on this layout, using the level and the Tag. The
  /// last lines expand the root and select the no-shedding group.
  /// </summary>
  private void BuildVerbraucherTree()
  {
    this.treeVerbraucher.Nodes.Clear();

    UltraTreeNode node = this.treeVerbraucher.Nodes.Add(QuareTix.Properties.Resources.RS_Verbrauch);

    UltraTreeNode verbraucher = node.Nodes.Add(QuareTix.Properties.Resources.RS_KeinLastabwurf);
    verbraucher.Tag = this.verbrauchModel.KeinPrio;

    if (this.chkLastabwurf.Checked)
    {
      verbraucher = node.Nodes.Add(QuareTix.Properties.Resources.RS_Lastabwurf + " 1");
      verbraucher.Tag = this.verbrauchModel.Prio1;

      verbraucher = node.Nodes.Add(QuareTix.Properties.Resources.RS_Lastabwurf + " 2");
      verbraucher.Tag = this.verbrauchModel.Prio2;
    }
    treeVerbraucher.Nodes[0].Expanded = true;
    treeVerbraucher.Nodes[0].Nodes[0].Selected = true;
  }

  private void rbLeistungEingeben_CheckedChanged(object sender, EventArgs e)
  {
    // Only rbLeistungEingeben is wired to this handler. Checked means the entered power is used,
    // and unchecked means the calculated one is used.
    this.verbrauchModel.LeistungEingebenStattBerechnen.Value = ((RadioButton)sender).Checked;

    this.numLeistungEingabe.Enabled = ((RadioButton)sender).Checked;

    this.StatusInterface.UpdateStatus();
  }

  private void RefreshBerechneteLeistung()
  {
    // Rounded to one decimal, e.g. 1234.56 shows as "1234.6".
    this.lblLeistungBerechnet.Text = Math.Round(this.verbrauchModel.VerbrauchsleistungBerechnetMax, 1).ToString();
    this.lblZeitBerechnet.Text = string.Format("am {0}", this.verbrauchModel.VerbrauchMaxLeistungZeitBerechnet);
  }

  private void RefreshJahreswertLabels(bool lastabwurfchecked)
  {
    // Rounded to whole kWh first. For example, 4567.8 becomes 4568 and shows as "4,568 kWh/Jahr",
    // with the group separator taken from the current culture.
    var verbrauchwert = Math.Round(this.verbrauchModel.Verbrauch.Jahreswert, 0);
    this.lblVerbrauchJahr.Text = string.Format( "{0:#,##0} kWh/Jahr", verbrauchwert);

    if(lastabwurfchecked)
    {
      // The rest is the sum of the two shedding groups, e.g. 300.4 + 200.3 = 500.7, which shows as
      // "Rest 501". When unchecked, the old text stays but the label is hidden.
      double prioMenge1 = this.verbrauchModel.Prio1.Priolast.Jahreswert;
      double prioMenge2 = this.verbrauchModel.Prio2.Priolast.Jahreswert;
      this.lblRestJahr.Text = string.Format("Rest {0:#,##0} kWh/Jahr", Math.Round(prioMenge1 + prioMenge2, 0));
    }
    
    this.lblRestJahr.Visible = lastabwurfchecked;
    this.lblRestTitel.Visible = lastabwurfchecked;
    this.RefreshBerechneteLeistung();
    this.UpdateStatus();
  }

  private void numLeistungEingabe_KeyUp(object sender, KeyEventArgs e)
  {
    // Only digit keys push the value to the model at once. Other keys, such as Backspace, wait for
    // validation, when the binding writes with its default update mode.
    if ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
    {
      // Index 0 is the Value binding added in LoadPage.
      this.numLeistungEingabe.DataBindings[0].WriteValue();

      this.StatusInterface.UpdateStatus();
    }
  }

  private void numLeistungEingabe_Validated(object sender, EventArgs e)
  {
    this.StatusInterface.UpdateStatus();
  }

  private void treeVerbraucher_AfterSelect(object sender, SelectEventArgs e)
  {
    if (this.treeVerbraucher.SelectedNodes.Count == 0)
    {
      return;
    }

    // The controls are copied to an array because Clear removes them without disposing them.
    // Disposing while enumerating the live collection would change it mid-loop.
    Control[] alteAnsichten = new Control[this.splitVerbraucher.Panel2.Controls.Count];
    this.splitVerbraucher.Panel2.Controls.CopyTo(alteAnsichten, 0);
    this.splitVerbraucher.Panel2.Controls.Clear();
    foreach (Control ansicht in alteAnsichten)
    {
      ansicht.Dispose();
    }

    // A level 0 selection is the root and shows the overall view. Any other level is a group node
    // whose Tag holds its VerbrauchGruppe.
    if (this.treeVerbraucher.SelectedNodes[0].Level == 0)
    {
      this.splitVerbraucher.Panel2.Controls.Add(new ucGesamtVerbrauch(this.VerbrauchPresenter, this.verbrauchModel));
    }
    else
    {
      VerbrauchGruppe gruppe = this.treeVerbraucher.SelectedNodes[0].Tag as VerbrauchGruppe;

      this.splitVerbraucher.Panel2.Controls.Add(new UcLastabwurf(this.VerbrauchPresenter, gruppe, new EventHandler(this.LastabwurfGruppe_Changed)));
    }

    // Exactly one control was just added, so index 0 is the new view.
    this.splitVerbraucher.Panel2.Controls[0].Dock = DockStyle.Fill;
    this.RefreshJahreswertLabels(this.chkLastabwurf.Checked);
  }

  private void LastabwurfGruppe_Changed(object sender, EventArgs e)
  {
    this.RefreshJahreswertLabels(this.chkLastabwurf.Checked);
  }
  
  #endregion//Events

  /// <summary>
  /// Releases the designer container. Child controls are disposed by the base class.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Designer-built layout. Texts and positions come from resources under each control's name key.
  /// The power editor accepts 0 to 10000 with a five-digit mask.
  /// </summary>
  private void InitializeComponent()
  {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucVerbrauch));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.grpVerbraucher = new System.Windows.Forms.GroupBox();
            this.splitVerbraucher = new System.Windows.Forms.SplitContainer();
            this.treeVerbraucher = new Infragistics.Win.UltraWinTree.UltraTree();
            this.pnlLastabwurf = new System.Windows.Forms.Panel();
            this.chkLastabwurf = new System.Windows.Forms.CheckBox();
            this.grpLeistung = new System.Windows.Forms.GroupBox();
            this.tlpJahreswerte = new System.Windows.Forms.TableLayoutPanel();
            this.lblVerbrauchTitel = new System.Windows.Forms.Label();
            this.lblRestTitel = new System.Windows.Forms.Label();
            this.lblVerbrauchJahr = new System.Windows.Forms.Label();
            this.lblRestJahr = new System.Windows.Forms.Label();
            this.tlpLeistung = new System.Windows.Forms.TableLayoutPanel();
            this.rbLeistungBerechnen = new System.Windows.Forms.RadioButton();
            this.rbLeistungEingeben = new System.Windows.Forms.RadioButton();
            this.lblZeitBerechnet = new System.Windows.Forms.Label();
            this.lblZeitEingegeben = new System.Windows.Forms.Label();
            this.numLeistungEingabe = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblLeistungBerechnet = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.grpVerbraucher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitVerbraucher)).BeginInit();
            this.splitVerbraucher.Panel1.SuspendLayout();
            this.splitVerbraucher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeVerbraucher)).BeginInit();
            this.pnlLastabwurf.SuspendLayout();
            this.grpLeistung.SuspendLayout();
            this.tlpJahreswerte.SuspendLayout();
            this.tlpLeistung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLeistungEingabe)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "L7Llr0ECFalCCdsxQTr");
            this.tlpMain.Controls.Add(this.grpVerbraucher, 1, 1);
            this.tlpMain.Controls.Add(this.grpLeistung, 1, 2);
            this.tlpMain.Name = "L7Llr0ECFalCCdsxQTr";
            // 
            // grpVerbraucher
            // 
            this.grpVerbraucher.Controls.Add(this.splitVerbraucher);
            resources.ApplyResources(this.grpVerbraucher, "ta7lqJDvHB");
            this.grpVerbraucher.Name = "ta7lqJDvHB";
            this.grpVerbraucher.TabStop = false;
            // 
            // splitVerbraucher
            // 
            resources.ApplyResources(this.splitVerbraucher, "J0xlQdCOUi");
            this.splitVerbraucher.Name = "J0xlQdCOUi";
            // 
            // splitVerbraucher.Panel1
            // 
            this.splitVerbraucher.Panel1.Controls.Add(this.treeVerbraucher);
            this.splitVerbraucher.Panel1.Controls.Add(this.pnlLastabwurf);
            this.splitVerbraucher.TabStop = false;
            // 
            // treeVerbraucher
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.White;
            appearance1.BorderColor2 = System.Drawing.Color.White;
            appearance1.BorderColor3DBase = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "";
            this.treeVerbraucher.ColumnSettings.ColumnHeaderAppearance = appearance1;
            this.treeVerbraucher.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.treeVerbraucher.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.treeVerbraucher.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.treeVerbraucher.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            this.treeVerbraucher.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.treeVerbraucher.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            this.treeVerbraucher.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Always;
            this.treeVerbraucher.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.treeVerbraucher, "zLGlKoVLk2");
            this.treeVerbraucher.HideSelection = false;
            this.treeVerbraucher.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.treeVerbraucher.Name = "zLGlKoVLk2";
            this.treeVerbraucher.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.treeVerbraucher.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
            this.treeVerbraucher.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treeVerbraucher_AfterSelect);
            // 
            // pnlLastabwurf
            // 
            this.pnlLastabwurf.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlLastabwurf.Controls.Add(this.chkLastabwurf);
            resources.ApplyResources(this.pnlLastabwurf, "M2blGPMONM");
            this.pnlLastabwurf.Name = "M2blGPMONM";
            // 
            // chkLastabwurf
            // 
            resources.ApplyResources(this.chkLastabwurf, "zwrlkdxV0H");
            this.chkLastabwurf.Name = "zwrlkdxV0H";
            this.chkLastabwurf.TabStop = false;
            this.chkLastabwurf.UseVisualStyleBackColor = true;
            this.chkLastabwurf.CheckedChanged += new System.EventHandler(this.chkLastabwurf_CheckedChanged);
            // 
            // grpLeistung
            // 
            this.grpLeistung.Controls.Add(this.tlpJahreswerte);
            this.grpLeistung.Controls.Add(this.tlpLeistung);
            resources.ApplyResources(this.grpLeistung, "RUcljPqBCL");
            this.grpLeistung.Name = "RUcljPqBCL";
            this.grpLeistung.TabStop = false;
            // 
            // tlpJahreswerte
            // 
            resources.ApplyResources(this.tlpJahreswerte, "WmslNF4KRK");
            this.tlpJahreswerte.Controls.Add(this.lblVerbrauchTitel, 0, 0);
            this.tlpJahreswerte.Controls.Add(this.lblRestTitel, 0, 1);
            this.tlpJahreswerte.Controls.Add(this.lblVerbrauchJahr, 1, 0);
            this.tlpJahreswerte.Controls.Add(this.lblRestJahr, 1, 1);
            this.tlpJahreswerte.Name = "WmslNF4KRK";
            // 
            // lblVerbrauchTitel
            // 
            resources.ApplyResources(this.lblVerbrauchTitel, "RInlsBByfQ");
            this.lblVerbrauchTitel.Name = "RInlsBByfQ";
            // 
            // lblRestTitel
            // 
            resources.ApplyResources(this.lblRestTitel, "a04lEJpdRE");
            this.lblRestTitel.Name = "a04lEJpdRE";
            // 
            // lblVerbrauchJahr
            // 
            resources.ApplyResources(this.lblVerbrauchJahr, "D9QlDIU3Bw");
            this.lblVerbrauchJahr.Name = "D9QlDIU3Bw";
            // 
            // lblRestJahr
            // 
            resources.ApplyResources(this.lblRestJahr, "nFFlVdk2CW");
            this.lblRestJahr.Name = "nFFlVdk2CW";
            // 
            // tlpLeistung
            // 
            resources.ApplyResources(this.tlpLeistung, "jwlleU9BUI");
            this.tlpLeistung.Controls.Add(this.rbLeistungBerechnen, 0, 0);
            this.tlpLeistung.Controls.Add(this.rbLeistungEingeben, 0, 1);
            this.tlpLeistung.Controls.Add(this.lblZeitBerechnet, 2, 0);
            this.tlpLeistung.Controls.Add(this.lblZeitEingegeben, 2, 1);
            this.tlpLeistung.Controls.Add(this.numLeistungEingabe, 1, 1);
            this.tlpLeistung.Controls.Add(this.lblLeistungBerechnet, 1, 0);
            this.tlpLeistung.Name = "jwlleU9BUI";
            // 
            // rbLeistungBerechnen
            // 
            resources.ApplyResources(this.rbLeistungBerechnen, "RSTln8lcEC");
            this.rbLeistungBerechnen.Name = "RSTln8lcEC";
            this.rbLeistungBerechnen.TabStop = true;
            this.rbLeistungBerechnen.UseVisualStyleBackColor = true;
            // 
            // rbLeistungEingeben
            // 
            resources.ApplyResources(this.rbLeistungEingeben, "fTblhTBnOI");
            this.rbLeistungEingeben.Name = "fTblhTBnOI";
            this.rbLeistungEingeben.TabStop = true;
            this.rbLeistungEingeben.UseVisualStyleBackColor = true;
            this.rbLeistungEingeben.CheckedChanged += new System.EventHandler(this.rbLeistungEingeben_CheckedChanged);
            // 
            // lblZeitBerechnet
            // 
            resources.ApplyResources(this.lblZeitBerechnet, "WSClBo7TJt");
            this.lblZeitBerechnet.Name = "WSClBo7TJt";
            // 
            // lblZeitEingegeben
            // 
            resources.ApplyResources(this.lblZeitEingegeben, "xhtlyBT0h0");
            this.lblZeitEingegeben.Name = "xhtlyBT0h0";
            // 
            // numLeistungEingabe
            // 
            resources.ApplyResources(this.numLeistungEingabe, "YY9lY1WvQL");
            this.numLeistungEingabe.Cursor = System.Windows.Forms.Cursors.Default;
            this.numLeistungEingabe.MaskInput = "nnnnn";
            this.numLeistungEingabe.MaxValue = 10000D;
            this.numLeistungEingabe.MinValue = 0D;
            this.numLeistungEingabe.Name = "YY9lY1WvQL";
            this.numLeistungEingabe.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numLeistungEingabe.PromptChar = ' ';
            this.numLeistungEingabe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numLeistungEingabe_KeyUp);
            this.numLeistungEingabe.Validated += new System.EventHandler(this.numLeistungEingabe_Validated);
            // 
            // lblLeistungBerechnet
            // 
            resources.ApplyResources(this.lblLeistungBerechnet, "guKlM8SSM6");
            this.lblLeistungBerechnet.Name = "guKlM8SSM6";
            // 
            // ucVerbrauch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Name = "ucVerbrauch";
            this.Tag = "PVexpress.MainPages.ucVerbrauch";
            this.tlpMain.ResumeLayout(false);
            this.grpVerbraucher.ResumeLayout(false);
            this.splitVerbraucher.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitVerbraucher)).EndInit();
            this.splitVerbraucher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeVerbraucher)).EndInit();
            this.pnlLastabwurf.ResumeLayout(false);
            this.pnlLastabwurf.PerformLayout();
            this.grpLeistung.ResumeLayout(false);
            this.tlpJahreswerte.ResumeLayout(false);
            this.tlpJahreswerte.PerformLayout();
            this.tlpLeistung.ResumeLayout(false);
            this.tlpLeistung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLeistungEingabe)).EndInit();
            this.ResumeLayout(false);

  }
		#region Fields

  /// <summary>
  /// Holds the designer-created components released in Dispose.
  /// </summary>
  private IContainer components = null;

		#endregion//Fields

  private TableLayoutPanel tlpMain;
  private SplitContainer splitVerbraucher;
  private Infragistics.Win.UltraWinTree.UltraTree treeVerbraucher;
  private CheckBox chkLastabwurf;
  private GroupBox grpVerbraucher;
  private Panel pnlLastabwurf;
  private GroupBox grpLeistung;
  private TableLayoutPanel tlpLeistung;
  private RadioButton rbLeistungBerechnen;
  private RadioButton rbLeistungEingeben;
  private Label lblZeitBerechnet;
  private Label lblZeitEingegeben;
  private Infragistics.Win.UltraWinEditors.UltraNumericEditor numLeistungEingabe;
  private Label lblLeistungBerechnet;
  private TableLayoutPanel tlpJahreswerte;
  private Label lblVerbrauchTitel;
  private Label lblRestTitel;
  private Label lblVerbrauchJahr;
  private Label lblRestJahr;
}
}
