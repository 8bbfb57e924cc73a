/*
 * Shows and edits the settings of an additional generator. LoadPage takes the page model from the
 * data it is handed and builds a presenter from that model and the consumption data. It binds the
 * current editor to the model's generator current and draws two bar graphics, one for continuous
 * power and one for generator current. Each bar is rebuilt as a new BarControl whenever its value
 * changes, with its ranges taken from the presenter. Reloading the generator, typing digits into
 * the editor and loading the page all call FehlerController.Instance.SendErrors.
 */
namespace QuareTix.PVexpress.MainPages
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;

  using Infragistics.Win.UltraWinEditors;

  using QuareTix.Common;
  using QuareTix.Contracts;
  using QuareTix.DB.PV;
  using QuareTix.PVexpress.Deklarationen;
  using QuareTix.Source.MainPages.UserControls;
  using QuareTix.ViewModels;
  using QuareTix.TelriLor;
  using QuareTix.WorkflowManager;

  using StringTable;

  /// <summary>
  /// erzeugt von ucTemplate
  /// </summary>
  public class ucZusatzgenerator : Page, IZusatzgeneratorView
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ucZusatzgenerator"/> class.
    /// </summary>
    /// <param name="anIdentifier"> Kennung der Seite. </param>
    /// <param name="obsStatus"> Beobachter für Statusänderungen. </param>
    /// <param name="featuresManager"> Verwaltung der freigeschalteten Funktionen. </param>
    public ucZusatzgenerator(string anIdentifier, IUpdateStatus obsStatus, IFeaturesManager featuresManager)
      : base(anIdentifier, obsStatus, featuresManager)
    {
      this.InitializeComponent();
      this.btnGenerator.Image = Images.generator;
      // This first binding uses the singleton ModelClass.Instance, and LoadPage binds again
      // against the model it is given.
      this.numGeneratorstrom.DataBindings.Add(new Binding(StringTable.GetString2(170234), ModelClass.Instance.ZusatzgeneratorData.Generatorstrom, StringTable.GetString2(170254)));
    }

    /// <summary>
    /// Gets or sets Presenter
    /// </summary>
    private IZusatzgeneratorPresenter Presenter { get; set; }

    /// <summary>
    /// Wird aufgerufen, wenn die Seite aktiv wird.
    /// </summary>
    /// <param name="data"> Hinterlegt <c>data</c> in <see cref="ModelClass"/>. </param>
    public override void LoadPage(ModelClass data)
    {
      // Every other method uses model and Presenter, so the paint methods and the event handlers
      // need LoadPage to have run first.
      this.model = data.ZusatzgeneratorData;
      this.Presenter = new ZusatzgeneratorController(this.model, ModelClass.Instance.VerbrauchData);          
      //Datenbindung für den Generatorstrom
      this.SetOrResetDataBinding(this.numGeneratorstrom, new Binding(StringTable.GetString2(170362), this.model.Generatorstrom, StringTable.GetString2(170376)));

      // The value is copied explicitly in addition to the binding. The upper limit is five times
      // the continuous current, so a Dauerstrom of 20 gives a MaxValue of 100. ResetGeneratorstrom
      // uses the same factor.
      this.numGeneratorstrom.Value = this.model.Generatorstrom.Value;
      this.numGeneratorstrom.MaxValue = this.model.Dauerstrom * 5;
      // Clearing the panel first means only one ucPrioritaet is present, even when the page is
      // loaded repeatedly.
      this.panelSocStart.Controls.Clear();
      this.panelSocStart.Controls.Add(new ucPrioritaet(this.model.SOCStart, Properties.Resources.RS_LadezustandsabhaengigerStart, true));

      this.UpdateLabels();
      FehlerController.Instance.SendErrors();
      // Both bars are drawn after base.LoadPage, using the panel widths at that moment.
      base.LoadPage(data);
      this.PaintLeistungsBar();
      this.PaintStromBar();
    }

    /// <summary>
    /// Schreibt Typ und Leistung des gewählten Generators in die Beschriftungen.
    /// </summary>
    private void UpdateLabels()
    {
      this.lblTyp.Text = Properties.Resources.RS_Typ + StringTable.GetString2(170264) + this.model.Parameter.Name;
      // The power is rounded to two decimals, so 12.3456 is shown as 12.35.
      this.lblLeistung.Text = Properties.Resources.RS_Leistung + StringTable.GetString2(170272) + Math.Round(this.model.Dauerleistung_GesamtPhasen, 2).ToString() + StringTable.GetString2(170280);
    }

    /// <summary>
    /// Ermittelt die größte Breite der Beschriftungen beider Balkengrafiken.
    /// </summary>
    /// <returns> Die Textbreite in Pixeln. </returns>
    private int GetTextWidth()
    {
      // Both bars get the same label width, the larger of the two measurements. For example,
      // measurements of 90 and 110 pixels both give 110.
      int leistungWidth = TextRenderer.MeasureText(Properties.Resources.RS_Dauerleistung + StringTable.GetString2(170292), this.panelLeistungsBar.Font).Width;
      int stromWidth = TextRenderer.MeasureText(Properties.Resources.RS_Generatorstrom + StringTable.GetString2(170308), this.panelStromBar.Font).Width;
      return Math.Max(leistungWidth, stromWidth);
    }

    /// <summary>
    /// Behandelt das Paint-Ereignis der Seite.
    /// </summary>
    /// <param name="aSender">
    /// object des auslösers
    /// </param>
    /// <param name="e">
    /// A <see cref="PaintEventArgs"/> that contains the event data.
    /// </param>
    private void ucZusatzgenerator_Paint(object aSender, PaintEventArgs e)
    {
    }

    /// <summary>
    /// painted die dauerleistung-balkengraphik
    /// </summary>
    public void PaintLeistungsBar()
    {
      // The full range and the recommended range come from the presenter. The drawn value is the
      // model's continuous power over all phases.
      var barControl = new BarControl(
        Properties.Resources.RS_Dauerleistung + StringTable.GetString2(170320),
        this.GetTextWidth(),
        15,
        this.panelLeistungsBar.Width,
        Presenter.MinLeistung,
        Presenter.MaxLeistung,
        Presenter.MinEmpLeistung,
        Presenter.MaxEmpLeistung,
        this.model.Dauerleistung_GesamtPhasen,
        0.1);

      // The old bar is removed before the new one is added, so each repaint replaces the bar
      // control instead of stacking another.
      this.panelLeistungsBar.Controls.Clear();
      this.panelLeistungsBar.Controls.Add(barControl);
    }

    /// <summary>
    /// lädt die generatordaten neu, setzt den generatorstrom zurück und zeichnet die grafik neu
    /// </summary>
    /// <param name="aSender">
    /// object des auslösers
    /// </param>
    /// <param name="aEventArgs">
    /// das event
    /// </param>
    private void btnGenerator_Click(object aSender, EventArgs aEventArgs)
    {
      // LoadGeneratorView fills schutzverteilung through ref. Only when it returns true is
      // Parameter replaced, by the first loaded entry or by the default value if the list is
      // empty.
      bool schutzverteilung = false;
      IList<GeneratorDb2Calc> generatorList;
      // The selection holds only the current generator's ID, so the loader is asked for just that
      // generator, filtered by the presenter's filter.
      var auswahl = new List<Guid>();
      auswahl.Add(this.model.Parameter.ID);
      PVDBViewLoader l = new PVDBViewLoader();
      generatorList = l.LoadGeneratorView(false, auswahl, ref schutzverteilung, this.Presenter.GetFilter(true));
      if (schutzverteilung)
      {
        this.model.Parameter = generatorList.FirstOrDefault();
      }

      // The current is reset in every case, including when Parameter was left unchanged.
      ResetGeneratorstrom();
      this.PaintLeistungsBar();
      FehlerController.Instance.SendErrors();
      this.UpdateLabels();
      this.UpdateStatus();
    }

    /// <summary>
    /// Setzt den Generatorstrom auf den Dauerstrom zurück
    /// </summary>
    private void ResetGeneratorstrom()
    {
      // This is the same limit as in LoadPage: five times the continuous current of the generator
      // now selected.
      this.numGeneratorstrom.MaxValue = this.model.Dauerstrom * 5;
      this.model.Generatorstrom.Value = this.model.Dauerstrom;

      // The model was changed directly, so ReadValue pulls the new value into the editor. This
      // must happen before PaintStromBar, which reads the editor's value rather than the model's.
      this.numGeneratorstrom.DataBindings[StringTable.GetString2(170336)].ReadValue();

      this.PaintStromBar();
    }

    /// <summary>
    /// painted die generatorstrom-balkengraphik
    /// </summary>
    public void PaintStromBar()
    {
      // The bar shows the editor's current value, with its minimum and maximum taken from the
      // presenter.
      var barControl = new BarControl(
        Properties.Resources.RS_Generatorstrom + StringTable.GetString2(170350),
        this.GetTextWidth(),
        15,
        panelStromBar.Width,
        Presenter.MinStrom,
        Presenter.MaxStrom,
        false,
        this.numGeneratorstrom.Value.ToFloat(),
        2,
        2);

      panelStromBar.Controls.Clear();
      panelStromBar.Controls.Add(barControl);
    }
    /// <summary>
    /// ladet im mouseclick auf das info-symbol info fenster
    /// </summary>
    /// <param name="aSender">
    /// das aufrufende object
    /// </param>
    /// <param name="aEventArgs">
    /// das übergebene event
    /// </param>
    private void picInfo_Click(object aSender, EventArgs aEventArgs)
    {
      // Passes the selected generator to the loader, which opens its info view.
      var generator = new PVDBViewLoader();
      generator.LoadGeneratorEditViewInfo(this.model.Parameter);
    }

    /// <summary>
    /// behandelt das loslassen einer taste beim ändern, neuen wert laden und grafik neu zeichnen
    /// </summary>
    /// <param name="aSender">
    /// object des auslösers
    /// </param>
    /// <param name="keyEvent">
    /// das keyEvent des loslassens des keys
    /// </param>
    private void numGeneratorstrom_KeyUp(object aSender, KeyEventArgs keyEvent)
    {
      // Only digit keys from the number row or the keypad trigger a write. Keys such as Backspace,
      // Delete or the decimal separator leave the model and the bar unchanged until a digit is
      // typed.
      if ((keyEvent.KeyCode >= Keys.NumPad0 && keyEvent.KeyCode <= Keys.NumPad9)
        || (keyEvent.KeyCode >= Keys.D0 && keyEvent.KeyCode <= Keys.D9))
      {
        // The editor's value is written into the model first. Then the bar is redrawn from the
        // editor and errors are sent.
        this.numGeneratorstrom.DataBindings[0].WriteValue();
        this.PaintStromBar();
        FehlerController.Instance.SendErrors();
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // The container holds components created in InitializeComponent, such as imageList, and
      // disposes of them here.
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ucZusatzgenerator));
      this.imageList = new ImageList(this.components);
      this.tableLayoutPanel = new TableLayoutPanel();
      this.panelGenerator = new Panel();
      this.groupBoxGenerator = new GroupBox();
      this.lblTyp = new Label();
      this.lblGeneratorauswahl = new Label();
      this.panelLeistungsBar = new Panel();
      this.lblHinweis = new Label();
      this.lblLeistung = new Label();
      this.picInfo = new PictureBox();
      this.btnGenerator = new Button();
      this.numGeneratorstrom = new UltraNumericEditor();
      this.lblGeneratorstrom = new Label();
      this.panelStromBar = new Panel();
      this.panelPrioritaet = new Panel();
      this.groupBoxPrioritaet = new GroupBox();
      this.panelSocStart = new Panel();
      this.tableLayoutPanel.SuspendLayout();
      this.panelGenerator.SuspendLayout();
      this.groupBoxGenerator.SuspendLayout();
      ((ISupportInitialize)this.picInfo).BeginInit();
      ((ISupportInitialize)this.numGeneratorstrom).BeginInit();
      this.panelPrioritaet.SuspendLayout();
      this.groupBoxPrioritaet.SuspendLayout();
      this.SuspendLayout();

      // imageList
      this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString2(170390));
      this.imageList.TransparentColor = Color.Transparent;
      this.imageList.Images.SetKeyName(0, StringTable.GetString2(170438));
      this.imageList.Images.SetKeyName(1, StringTable.GetString2(170460));
      this.imageList.Images.SetKeyName(2, StringTable.GetString2(170502));
      this.imageList.Images.SetKeyName(3, StringTable.GetString2(170524));

      // tableLayoutPanel
      resources.ApplyResources(this.tableLayoutPanel, StringTable.GetString2(170548));
      this.tableLayoutPanel.Controls.Add(this.panelGenerator, 1, 1);
      this.tableLayoutPanel.Controls.Add(this.panelPrioritaet, 1, 2);
      this.tableLayoutPanel.Name = StringTable.GetString2(170586);

      // panelGenerator
      this.tableLayoutPanel.SetColumnSpan(this.panelGenerator, 2);
      this.panelGenerator.Controls.Add(this.groupBoxGenerator);
      resources.ApplyResources(this.panelGenerator, StringTable.GetString2(170624));
      this.panelGenerator.Name = StringTable.GetString2(170640);

      // groupBoxGenerator
      this.groupBoxGenerator.Controls.Add(this.lblTyp);
      this.groupBoxGenerator.Controls.Add(this.lblGeneratorauswahl);
      this.groupBoxGenerator.Controls.Add(this.panelLeistungsBar);
      this.groupBoxGenerator.Controls.Add(this.lblHinweis);
      this.groupBoxGenerator.Controls.Add(this.lblLeistung);
      this.groupBoxGenerator.Controls.Add(this.picInfo);
      this.groupBoxGenerator.Controls.Add(this.btnGenerator);
      this.groupBoxGenerator.Controls.Add(this.numGeneratorstrom);
      this.groupBoxGenerator.Controls.Add(this.lblGeneratorstrom);
      this.groupBoxGenerator.Controls.Add(this.panelStromBar);
      resources.ApplyResources(this.groupBoxGenerator, StringTable.GetString2(170656));
      this.groupBoxGenerator.Name = StringTable.GetString2(170682);
      this.groupBoxGenerator.TabStop = false;

      // lblTyp
      resources.ApplyResources(this.lblTyp, StringTable.GetString2(170708));
      this.lblTyp.Name = StringTable.GetString2(170724);

      // lblGeneratorauswahl
      resources.ApplyResources(this.lblGeneratorauswahl, StringTable.GetString2(170740));
      this.lblGeneratorauswahl.Name = StringTable.GetString2(170758);

      // panelLeistungsBar
      resources.ApplyResources(this.panelLeistungsBar, StringTable.GetString2(170776));
      this.panelLeistungsBar.Name = StringTable.GetString2(170792);

      // lblHinweis
      resources.ApplyResources(this.lblHinweis, StringTable.GetString2(170808));
      this.lblHinweis.Name = StringTable.GetString2(170824);

      // lblLeistung
      resources.ApplyResources(this.lblLeistung, StringTable.GetString2(170840));
      this.lblLeistung.Name = StringTable.GetString2(170866);

      // picInfo
      this.picInfo.Cursor = Cursors.Hand;
      this.picInfo.Image = Images.meldungen_info;
      resources.ApplyResources(this.picInfo, StringTable.GetString2(170892));
      this.picInfo.Name = StringTable.GetString2(170918);
      this.picInfo.TabStop = false;
      this.picInfo.Click += new EventHandler(this.picInfo_Click);

      // btnGenerator
      resources.ApplyResources(this.btnGenerator, StringTable.GetString2(170944));
      this.btnGenerator.Name = StringTable.GetString2(170962);
      this.btnGenerator.UseVisualStyleBackColor = true;
      this.btnGenerator.Click += new EventHandler(this.btnGenerator_Click);

      // numGeneratorstrom
      resources.ApplyResources(this.numGeneratorstrom, StringTable.GetString2(170980));
      this.numGeneratorstrom.MaskInput = StringTable.GetString2(171018);
      this.numGeneratorstrom.Name = StringTable.GetString2(171046);
      this.numGeneratorstrom.NumericType = NumericType.Double;
      this.numGeneratorstrom.PromptChar = ' ';
      this.numGeneratorstrom.KeyUp += new KeyEventHandler(this.numGeneratorstrom_KeyUp);

      // lblGeneratorstrom
      resources.ApplyResources(this.lblGeneratorstrom, StringTable.GetString2(171084));
      this.lblGeneratorstrom.Name = StringTable.GetString2(171126);

      // panelStromBar
      resources.ApplyResources(this.panelStromBar, StringTable.GetString2(171168));
      this.panelStromBar.Name = StringTable.GetString2(171184);

      // panelPrioritaet
      this.tableLayoutPanel.SetColumnSpan(this.panelPrioritaet, 2);
      this.panelPrioritaet.Controls.Add(this.groupBoxPrioritaet);
      resources.ApplyResources(this.panelPrioritaet, StringTable.GetString2(171200));
      this.panelPrioritaet.Name = StringTable.GetString2(171216);

      // groupBoxPrioritaet
      this.groupBoxPrioritaet.Controls.Add(this.panelSocStart);
      resources.ApplyResources(this.groupBoxPrioritaet, StringTable.GetString2(171232));
      this.groupBoxPrioritaet.Name = StringTable.GetString2(171260);
      this.groupBoxPrioritaet.TabStop = false;

      // panelSocStart
      resources.ApplyResources(this.panelSocStart, StringTable.GetString2(171288));
      this.panelSocStart.Name = StringTable.GetString2(171310);

      // ucZusatzgenerator
      resources.ApplyResources(this, StringTable.GetString2(171332));
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackColor = SystemColors.HighlightText;
      this.Controls.Add(this.tableLayoutPanel);
      this.Name = StringTable.GetString2(171346);
      this.Tag = StringTable.GetString2(171384);
      this.Paint += new PaintEventHandler(this.ucZusatzgenerator_Paint);
      this.tableLayoutPanel.ResumeLayout(false);
      this.panelGenerator.ResumeLayout(false);
      this.groupBoxGenerator.ResumeLayout(false);
      this.groupBoxGenerator.PerformLayout();
      ((ISupportInitialize)this.picInfo).EndInit();
      ((ISupportInitialize)this.numGeneratorstrom).EndInit();
      this.panelPrioritaet.ResumeLayout(false);
      this.groupBoxPrioritaet.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Das Datenmodell
    /// </summary>
    private ZusatzgeneratorModel model;

    /// <summary>
    /// InitializeComponent fills this container, and Dispose releases it.
    /// </summary>
    private IContainer components = null;
    private ImageList imageList;
    private TableLayoutPanel tableLayoutPanel;
    private Panel panelGenerator;
    private Panel panelPrioritaet;
    private GroupBox groupBoxGenerator;
    private Label lblGeneratorstrom;
    private GroupBox groupBoxPrioritaet;
    private Panel panelSocStart;
    private Panel panelLeistungsBar;
    private Panel panelStromBar;
    private UltraNumericEditor numGeneratorstrom;
    private Button btnGenerator;
    private PictureBox picInfo;
    private Label lblLeistung;
    private Label lblHinweis;
    private Label lblGeneratorauswahl;
    private Label lblTyp;
  }
}
