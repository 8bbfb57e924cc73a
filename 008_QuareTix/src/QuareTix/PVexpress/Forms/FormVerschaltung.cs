/*
 * A dialog that searches for automatically generated inverter configurations for the module areas
 * of a PV system, lists them page by page, and stores the one the user picks. The constructor
 * fills a grid with one colored row per module area, clears the shared PvSystemSelector's visible
 * systems, shows a start hint and counts the selected inverters. A search loads systems through
 * the selector and draws page 1; each page is a stack of panels tagged 1..n, and _Index marks the
 * highlighted one, moved by clicks and the Up/Down keys. OK or a double-click takes the system at
 * _Index from the current range, loads its inverter data, registers it for saving and writes the
 * page-size and tolerance settings to IniObj.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.DB.PV;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVexpress.Deklarationen;
using InverterSelection;
using PvSystemChecks;
using PvSystemSelection;

namespace QuareTix.PVexpress.Forms
{
    public class FormVerschaltung : Form
    {
        private IFeaturesManager features;

        #region members

        /// <summary>
        /// Palette for module areas, picked by row index modulo its 11 entries, so the 12th area (i
        /// = 11) wraps back to Black; the same colors go into _feldColor for the inverter boxes.
        /// </summary>
        private static readonly Color[] Colors = {
                                                 Color.Black, Color.Aqua, Color.Fuchsia, Color.DarkGreen,
                                                 Color.Brown, Color.DarkOliveGreen,
                                                 Color.Blue, Color.CadetBlue, Color.DarkOrange, Color.Crimson,
                                                 Color.DeepPink
                                             };

        /// <summary>
        /// Shared selector instance that holds the loaded systems, the visible subset, the page
        /// size and the tolerance flag that every paging method reads.
        /// </summary>
        private readonly PvSystemSelector _controller;
        /// <summary>
        /// Module areas of the passed system, one grid row each, in this order.
        /// </summary>
        private readonly List<ModuleArea> _flaechenList;

        /// <summary>
        /// Inclusive, 1-based range of visible systems on the current page. For example, with 12
        /// visible and 5 per page, page 2 gives 6..10 and page 3 gives 11..12.
        /// </summary>
        private int _verschaltungVon;
        private int _verschaltungBis;
        /// <summary>
        /// Recreated for every configuration panel and handed to its header and inverter boxes, so
        /// a click on any child reaches ConfigurationPanel_Click or ConfigurationPanel_DoubleClick.
        /// </summary>
        private EventHandler _verschaltungMouseClick;
        private EventHandler _verschaltungDoubleClick;
        /// <summary>
        /// Systems of the current page; entry i belongs to the panel whose Tag is i + 1.
        /// </summary>
        private List<AutomaticPvSystem> _temporaryVss;
        /// <summary>
        /// Maps a module field id to its grid row color.
        /// </summary>
        private Dictionary<Guid, Color> _feldColor;

        private Panel _configurationPanel;
        private Panel panel1;
        /// <summary>
        /// 1-based position of the highlighted configuration on the current page, compared with
        /// each panel's Tag.
        /// </summary>
        private int _Index;
        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel17;
        private Button button3;
        private Button button1;
        private Button button48;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox1BG;
        private Label label6;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colLine;
        private LinkLabel lLabelWrAnzProSeite;
        private LinkLabel ChangeConstraintsLabel;
        private LinkLabel InverterConfigurationLabel;
        private Button buttonWrAuswaehlen;
        private Label label7;
        private Label label8;
        private UltraGroupBox VsAnzeigeGB;
        private Label lblWrProSeite;
        private UltraGroupBox InverterConfigurationArea;
        private Label lblSchlechteAusnutzung;
        private Label lblFehlanpassung;
        private Label lblMPPunter;
        private Label lblMPPueber;
        private Panel panelConfigurationPages;
        private Label lblConfigurationInfoHeader;
        private UltraButton btbkNext;
        private UltraButton btnLeft;
        private Panel panelInvConfigurations;
        private Label label1;
        private Label label3;
        private Button button2;
        /// <summary>
        /// System under edit; _WechselrichterLeiste replaces it with the chosen configuration.
        /// </summary>
        private PvSystem _verschaltung;
        /// <summary>
        /// Inverters outside this system that are added in when computing the unbalanced load.
        /// </summary>
        private List<WrObj> _restWrListe;

        #endregion

        public PvSystem Verschaltung
        {
            get { return _verschaltung; }
            set { _verschaltung = value; }
        }

        private List<WrObj> RestWrListe
        {
            get { return _restWrListe; }
            set { _restWrListe = value; }
        }

        /// <summary>
        /// _flaechenList must be built before _Initialisieren, because ShowDataGrid reads it.
        /// _getVerschaltung(true) reloads the last-used inverter selection before the count label
        /// is written.
        /// </summary>
        public FormVerschaltung(PvSystem aVerschaltung, List<WrObj> aRestWrListe,
            IFeaturesManager featuresManager)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            this._controller = PvSystemSelector.Instance();
            Verschaltung = aVerschaltung;
            _restWrListe = aRestWrListe;

            PvSystemSummary tempPVS = new PvSystemSummary(Verschaltung);
            _flaechenList = tempPVS.ModuleAreas();

            this.lblMPPunter.ForeColor = ColorsPV.HeadersAndDiagram;
            this.lblWrProSeite.ForeColor = ColorsPV.HeadersAndDiagram;
            this.label7.ForeColor = ColorsPV.HeadersAndDiagram;
            this.lblMPPueber.ForeColor = ColorsPV.HeadersAndDiagram;
            this.lblSchlechteAusnutzung.ForeColor = ColorsPV.HeadersAndDiagram;
            this.lblFehlanpassung.ForeColor = ColorsPV.HeadersAndDiagram;
            label8.ForeColor = ColorsPV.HeadersAndDiagram;

            VsAnzeigeGB.ContentAreaAppearance.BackColor =
                ColorsPV.BottomPanelsBordersToolBars;
            VsAnzeigeGB.ContentAreaAppearance.BorderColor =
                ColorsPV.BottomPanelsBordersToolBars;

            // The three-phase label is shown only when the cable data is three-phase, which is
            // also when unbalanced load is computed.
            label8.Visible = ModelClass.Instance.KabelData.IsDreiPhasig;



            dataGridView.DefaultCellStyle.SelectionBackColor = ColorsPV.BackGround;
            dataGridView.AlternatingRowsDefaultCellStyle.SelectionBackColor = ColorsPV.BackGround;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = ColorsPV.BackGround;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ColorsPV.BackGround;

            KeyPreview = true;

            _Initialisieren();
            _getVerschaltung(true);
        }

        /// <summary>
        /// Drops the current search result and redraws the list area with the start hint, so the
        /// user has to search again. The edit dialogs call this after they return OK.
        /// </summary>
        public void Reset()
        {
            _controller.ClearVisibleSystems();
            _verschaltungLoadingForm(true);
        }

        /// <summary>
        /// The button stays disabled while systems load, so a second click cannot start another
        /// load during the run. _Settings then shows page 1.
        /// </summary>
        private void AufMachenOnClick(object sender, EventArgs e)
        {
            buttonWrAuswaehlen.Enabled = false;
            _controller.LoadSystemsWithProgress(Cursor);
            _Settings();
            buttonWrAuswaehlen.Enabled = true;
        }

        /// <summary>
        /// The designer gives this button DialogResult.OK, so the form closes after this handler
        /// has stored the selection.
        /// </summary>
        private void threebuttonok_Click(object sender, EventArgs e)
        {
            _WechselrichterLeiste();
        }

        /// <summary>
        /// The view works on a copy of the selected ids. That copy is needed because the selector's
        /// list is cleared before being refilled from it, and with one shared list the refill would
        /// add nothing. The ids are also written to IniObj as strings. Only the count label is
        /// refreshed, without reloading.
        /// </summary>
        private void cmdAuslagerung_Click(object sender, EventArgs e)
        {
            var view = new PVDBViewLoader();
            var selectionIdList = new List<Guid>(InverterSelector.Instance.SelectedInverterIds);
            view.LoadGridConsWithSelectionList(selectionIdList, InverterSelector.Instance.GetDefaultFilter());
            IniObj.Instance.LastWrid.Clear();
            InverterSelector.Instance.SelectedInverterIds.Clear();
            InverterSelector.Instance.SelectedInverterIds.AddRange(selectionIdList);
            selectionIdList.ForEach(s => IniObj.Instance.LastWrid.Add(s.ToString()));

            _getVerschaltung(false);
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            ConfigController controller = new ConfigController();
            controller.ShowHelp(HelpIDs.KonfigurationWaehlen);
        }

        /// <summary>
        /// Raised for F1 on the form or on the help button, and opens the same help topic as a
        /// click.
        /// </summary>
        void FormHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            ConfigController controller = new ConfigController();
            controller.ShowHelp(HelpIDs.KonfigurationWaehlen);
        }



        /// <summary>
        /// Computes the unbalanced load over the whole installation: the remaining inverters plus
        /// the given configuration.
        /// </summary>
        private double _schiflastlLoten(IEnumerable<WrObj> theVerschaltung)
        {
            List<WrObj> wrListe = new List<WrObj>();
            wrListe.AddRange(RestWrListe);
            wrListe.AddRange(theVerschaltung);

            Schieflast schieflast = new Schieflast();
            double schiefLast = schieflast.SetDataAndCalcSchieflast(wrListe);

            return schiefLast;
        }



        /// <summary>
        /// Only column 1, the info icon, reacts. Its Tag holds the ModuleArea set in ShowDataGrid,
        /// whose module id opens the module edit view.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dataGridView.HitTest(e.X, e.Y);

            if (hit.ColumnIndex != 1)
                return;

            ModuleArea flaeche = dataGridView.Rows[hit.RowIndex].Cells[1].Tag as ModuleArea;

            PVDBViewLoader view = new PVDBViewLoader();
            view.LoadPVModuleEditView(true, flaeche.ModulId);
        }

        /// <summary>
        /// The cursor is reset to default on every move and turns into a hand only over the icon
        /// column, matching the click handler.
        /// </summary>
        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dataGridView.HitTest(e.X, e.Y);
            Cursor = Cursors.Default;

            if (hit.ColumnIndex != 1)
                return;

            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Removes only the page-number LinkLabels, so the header label and arrow buttons stay. The
        /// loop runs backwards, so a removal never shifts an index still to be visited.
        /// </summary>
        private void ClearPanelContent()
        {
            int index = panelConfigurationPages.Controls.Count - 1;
            while (index >= 0)
            {
                if (panelConfigurationPages.Controls[index] is LinkLabel)
                {
                    panelConfigurationPages.Controls.RemoveAt(index);
                }
                index -= 1;
            }
        }

        /// <summary>
        /// Builds one box for a group of one to three identical inverters and stacks it under the
        /// current panel's content. Top is the panel height plus 6, then the panel grows by 6 plus
        /// the box height. It must run while _configurationPanel is the panel being built.
        /// </summary>
        private void _verschaltungenAnlegen(IList<WrObj> wrList)
        {
            AbstractVerschaltungsbox box = null;

            switch (wrList.Count)
            {
                case 1:
                    box = new Verschaltungsbox();
                    break;
                case 2:
                    box = new ZweierVerschaltungsbox();
                    break;
                case 3:
                    box = new DreierVerschaltungsbox();
                    break;
            }
            box.ModulFeldFarbe = _feldColor;
            box.WRObj1 = wrList[0];

            if (wrList.Count > 1)
            {
                box.WRObj2 = wrList[1];
            }

            if (wrList.Count > 2)
            {
                box.WRObj3 = wrList[2];
            }

            box.VSClickEvent = _verschaltungMouseClick;
            box.DoubleClickEvent = _verschaltungDoubleClick;
            box.Load();
            box.Adapt();
            box.Top = _configurationPanel.Height + 6;
            _configurationPanel.Height = _configurationPanel.Height + 6 + box.Height;

            _configurationPanel.Controls.Add(box);

        }

        /// <summary>
        /// KeyPreview is on, so the form sees Up and Down before the focused control does.
        /// _verschaltungBis - _verschaltungVon + 1 is the number of systems on the page; a range of
        /// 6..10 allows _Index up to 5.
        /// </summary>
        private void FormVerschaltung_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // The Down key stops at the last system shown on the current page and Up stops
                // at 1.
                if (_Index < _verschaltungBis - _verschaltungVon + 1)
                {
                    _Index = _Index + 1;
                }
                ShowVisuals();
            }
            if (e.KeyCode == Keys.Up)
            {
                if (!(1 == _Index))
                {
                    _Index = _Index - 1;
                }
                ShowVisuals();
            }
        }

        /// <summary>
        /// Opens the quality dialog for the system held in the hovered PictureBox's Tag, scored
        /// against the selector's inverter points.
        /// </summary>
        private void Display(object sender, EventArgs e)
        {
            PictureBox sndr = (PictureBox) sender;
            FormGuete frmG = new FormGuete((AutomaticPvSystem) sndr.Tag, _controller.GetInverterPoints());
            frmG.ShowDialog();
        }

        /// <summary>
        /// Page p covers (p-1)*n+1 through min(p*n, visible count). With no visible systems, page 1
        /// gives 1..0, so Von is greater than Bis.
        /// </summary>
        private void _SeitenIndexBestimmen(int aPage)
        {
            _verschaltungBis = Math.Min(aPage*_controller.GetSystemsPerPage(), _controller.GetVisibleCount());
            _verschaltungVon = aPage*_controller.GetSystemsPerPage() - _controller.GetSystemsPerPage() + 1;
        }

        /// <summary>
        /// Disposes every child of the list panel, back to front, and scrolls to the top so new
        /// panels start at 0. A hint label is added when nothing is visible or when asked for; the
        /// start-hint text overrides the no-results text. The pager is always rebuilt.
        /// </summary>
        private void _verschaltungLoadingForm(bool showStartHint)
        {
            for (int i = panelInvConfigurations.Controls.Count - 1; i >= 0; i--)
            {
                Control c = panelInvConfigurations.Controls[i];
                panelInvConfigurations.Controls.RemoveAt(i);
                c.Dispose();
            }

            panelInvConfigurations.VerticalScroll.Value = 0;

            if (_controller.GetVisibleCount() == 0 || showStartHint)
            {
                Label infoLabel = new Label();
                infoLabel.Text = QuareTix.Properties.Resources.RS_EsWurdenKeinePassendenWechselrichterkonfigurationenErmittelt;
                infoLabel.Font = GuiConfig.Instance.AlsavexFont;
                infoLabel.Width = 700;
                infoLabel.Top = 20;
                if (showStartHint)
                {
                    infoLabel.Text = QuareTix.Properties.Resources.ErmittelnSieDieWechselrichterkonfigurationenDurchKlickenAufSucheStarten;
                }
                panelInvConfigurations.Controls.Add(infoLabel);
            }

            _SeitenleisteAnzeigen();
        }

        /// <summary>
        /// Only sets the range and the highlight to page 1 and the first entry; callers redraw
        /// afterwards.
        /// </summary>
        private void _ersteSeite()
        {
            _SeitenIndexBestimmen(1);

            _Index = 1;
        }

        /// <summary>
        /// Fetches the current range again and takes entry _Index - 1, because _Index is 1-based.
        /// Each inverter's efficiency points and MPP data are loaded and its database record is
        /// registered for saving. With an empty range Verschaltung stays as it was, but the
        /// settings are still saved.
        /// </summary>
        private void _WechselrichterLeiste()
        {
            _temporaryVss = _controller.GetSystemRange(_verschaltungVon, _verschaltungBis);

            if (_temporaryVss.Count > 0)
            {
                Verschaltung = _temporaryVss[_Index - 1];

                foreach (WrObj wr in Verschaltung)
                {
                    wr.Inverter.DbInverter.InvEfficiencyPoints.Load();
                    wr.Inverter.DbInverter.InvMPP.Load();
                    Save.AddDbEntryToSaveXmlList(wr.Inverter.Id, wr.Inverter.DbInverter);
                }
            }

            _Speichern();
        }

        /// <summary>
        /// After the inverter configuration editor returns OK, the list is reset, since the results
        /// no longer match the new settings.
        /// </summary>
        private void VsWechselrichterklickhandlerHandler(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormVKedit form = new FormVKedit();
            if (form.ShowDialog() == DialogResult.OK)
            {
                Reset();
            }
        }

        /// <summary>
        /// After the constraints dialog returns OK, the list is reset, since the results no longer
        /// match the new constraints.
        /// </summary>
        private void RandbedingungenclickhandleHandler(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormRandbedingungen form = new FormRandbedingungen();
            if (form.ShowDialog() == DialogResult.OK)
            {
                Reset();
            }
        }

        /// <summary>
        /// Applies the new page size and tolerance to the selector, recomputes the visible systems
        /// and draws page 1. IniObj is written only later, in _Speichern.
        /// </summary>
        private void WrAnzeigeHandler(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormVsAnzeige form = new FormVsAnzeige();
            form.AnzahlProSeite = _controller.GetSystemsPerPage();
            form.ImToleranzbereich = _controller.VisibleToleranz;

            if (form.ShowDialog() == DialogResult.OK)
            {
                _controller.SetSystemsPerPage(form.AnzahlProSeite);
                _controller.VisibleToleranz = form.ImToleranzbereich;
                _controller.UpdateVisibleSystems(_controller.VisibleToleranz);
                _ersteSeite();
                _KonfigurationenAnzeigen();
            }
        }

        /// <summary>
        /// Each link's text is its page number.
        /// </summary>
        private void PageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel link = (LinkLabel) sender;
            _SeiteAnzeigen(Convert.ToInt32(link.Text));
        }

        /// <summary>
        /// The grid must exist before Reset, because the inverter boxes color by _feldColor.
        /// </summary>
        private void _Initialisieren()
        {
            ShowDataGrid();
            Reset();
        }

        /// <summary>
        /// The image column is added after the designer's text column, so column 0 holds text and
        /// column 1 the icon the mouse handlers check. RowCount is set before the loop so Rows[i]
        /// exists. Two areas with the same ModulfeldId make Dictionary.Add throw.
        /// </summary>
        private void ShowDataGrid()
        {
            _feldColor = new Dictionary<Guid, Color>();

            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            imageColumn.Width = 29;
            imageColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
            imageColumn.DefaultCellStyle.NullValue = null;
            dataGridView.Columns.Add(imageColumn);

            dataGridView.RowCount = _flaechenList.Count;

            for (int i = 0; i < _flaechenList.Count; i++)
            {
                ModuleArea flaeche = _flaechenList[i];

                // Joins the area name, generator power, module count and module name, with fixed
                // pieces of text from the string table between them.
                dataGridView.Rows[i].Cells[0].Value = string.Concat(
                    flaeche.ModulflaechenName,
                    StringTable.StringTable.GetString2(228076),
                    flaeche.GeneratorleistungText,
                    StringTable.StringTable.GetString2(228084),
                    flaeche.UsedModulAnzahl,
                    StringTable.StringTable.GetString2(228092),
                    flaeche.Modul.Name,
                    StringTable.StringTable.GetString2(228102));
                dataGridView.Rows[i].Cells[1].Value = Images.meldungen_info;
                dataGridView.Rows[i].Cells[1].Tag = flaeche;

                int colorIndex = i % Colors.Length;
                dataGridView.Rows[i].DefaultCellStyle.ForeColor = Colors[colorIndex];
                _feldColor.Add(flaeche.ModulfeldId, Colors[colorIndex]);
            }

            dataGridView.AutoResizeColumns();
        }

        private void _SeiteAnzeigen(int aPage)
        {
            _SeitenIndexBestimmen(aPage);
            _KonfigurationenAnzeigen();
        }

        /// <summary>
        /// Redraws the current page. The range is fetched and passed to
        /// GrenzenFactory.TempVerschaltung; the list and pager are cleared; then each system gets a
        /// panel with a header and one box per group of identical inverters. Panels are 26 pixels
        /// apart, starting at 10.
        /// </summary>
        private void _KonfigurationenAnzeigen()
        {
            Cursor = Cursors.WaitCursor;
            panelInvConfigurations.SuspendLayout();

            _temporaryVss = _controller.GetSystemRange(_verschaltungVon, _verschaltungBis);
            _verschaltungLoadingForm(false);

            int top = 10;
            GrenzenFactory.TempVerschaltung = _temporaryVss;

            for (int i = 0; i < _temporaryVss.Count; i++)
            {
                _configurationPanel = new Panel();
                _configurationPanel.Name = StringTable.StringTable.GetString2(228108);

                _verschaltungMouseClick = new EventHandler(ConfigurationPanel_Click);
                _verschaltungDoubleClick = new EventHandler(ConfigurationPanel_DoubleClick);
                _configurationPanel.Click += _verschaltungMouseClick;
                _configurationPanel.DoubleClick += _verschaltungDoubleClick;
                _configurationPanel.Width = panelInvConfigurations.Width - 20;
                _configurationPanel.Tag = i + 1;

                var grenzen = ModelClass.Instance.InverterData.Verschaltungsgrenzen;

                HeaderBox header = new HeaderBox(_temporaryVss[i]);
                // Quality is points over the maximum; for example, 45 of 60 gives 0.75. The 1.0
                // factor makes the division floating point even when both operands are integers.
                header.Guete = 1.0 * _temporaryVss[i].Punkte / _controller.GetInverterPoints().MaxPoints;
                header.HoverEvent = new MouseEventHandler(Display);
                header.ClickEvent = _verschaltungMouseClick;
                header.DoubleClickEvent = _verschaltungDoubleClick;
                header.Schieflast = _schieflastFuer(i);
                // Red only when the limit is enabled and the load exceeds the limit rounded to two
                // decimals; for example, a limit of 4.567 becomes 4.57, so 4.58 is red and 4.57 is
                // not.
                header.IsRed = grenzen.IstSchieflast
                               && _schieflastFuer(i) > Math.Round(grenzen.Schieflast.Value, 2);
                header.IsSchieflast = ModelClass.Instance.KabelData.IsDreiPhasig;

                _configurationPanel.Controls.Add(header);
                _configurationPanel.Height = header.Height;

                foreach (IGrouping<Guid, WrObj> group in _temporaryVss[i].SameInverters)
                {
                    _verschaltungenAnlegen(group.ToList());
                }

                _configurationPanel.Height = _configurationPanel.Height + 4;

                // When a panel would run past the container's bottom, the container grows by that
                // panel's full height.
                if (top + _configurationPanel.Height > panelInvConfigurations.Height)
                {
                    panelInvConfigurations.Height = panelInvConfigurations.Height + _configurationPanel.Height;
                }

                _configurationPanel.Top = top;
                top = top + _configurationPanel.Height + 26;
                panelInvConfigurations.Controls.Add(_configurationPanel);
            }

            ShowVisuals();
            panelInvConfigurations.ResumeLayout(true);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Walks up from the clicked child to the ancestor whose Name equals the string-table entry
        /// and reads that ancestor's Tag as the new _Index.
        /// </summary>
        private void ConfigurationPanel_Click(object sender, EventArgs e)
        {
            Control control = (Control) sender;
            while (control.Name != StringTable.StringTable.GetString2(228156))
            {
                control = control.Parent;
            }

            _Index = Convert.ToInt32(control.Tag);
            ShowVisuals();
        }

        /// <summary>
        /// A double-click takes the configuration as chosen and closes with OK, like the OK button.
        /// </summary>
        private void ConfigurationPanel_DoubleClick(object sender, EventArgs e)
        {
            _WechselrichterLeiste();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Single-phase systems report 0 without computing anything.
        /// </summary>
        private double _schieflastFuer(int index)
        {
            if (ModelClass.Instance.KabelData.IsDreiPhasig)
            {
                return _schiflastlLoten(_temporaryVss[index]);
            }
            return 0d;
        }

        /// <summary>
        /// Highlights the panel whose Tag equals _Index and scrolls it into view. Other children,
        /// such as the hint label, are skipped. A white stripe color is swapped for light grey so
        /// the highlight stays visible.
        /// </summary>
        private void ShowVisuals()
        {
            foreach (Control control in panelInvConfigurations.Controls)
            {
                if (!(control is Panel))
                    continue;

                if (Convert.ToInt32(control.Tag) == _Index)
                {
                    control.BackColor = ColorsPV.StripedTableAndBackgroundStatusPanel;
                    if (control.BackColor.ToArgb() == Color.White.ToArgb())
                    {
                        control.BackColor = Color.FromArgb(242, 242, 242);
                    }
                    panelInvConfigurations.ScrollControlIntoView(control);
                }
                else
                {
                    control.BackColor = ColorsPV.BackGround;
                }
            }
        }

        /// <summary>
        /// With reload, the last-used inverters are loaded first. Counts below 2, including 0, take
        /// the singular word.
        /// </summary>
        private void _getVerschaltung(bool reload)
        {
            if (reload)
            {
                InverterSelector.Instance.LoadLastUsedInverters();
            }

            int count = InverterSelector.Instance.SelectedInverterIds.Count;
            string text = QuareTix.Properties.Resources.RS_WechselrichterPlural;
            if (count < 2)
            {
                text = QuareTix.Properties.Resources.RS_Wechselrichter;
            }

            label6.Text = string.Format(StringTable.StringTable.GetString2(228204), count, text);
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            int perPage = _controller.GetSystemsPerPage();
            // (_verschaltungVon + perPage - 1) / perPage is the current page number, and one is
            // subtracted to step back. For example, with Von=6 and perPage=5, (6+4)/5 = 2, so page
            // 1 is shown.
            _SeiteAnzeigen((_verschaltungVon + perPage - 1) / perPage - 1);
        }

        /// <summary>
        /// Bis / perPage + 1 is the next page; for example, Bis 10 with 5 per page gives 3. The
        /// button is disabled on the last page, the only page where Bis may not be a multiple.
        /// </summary>
        private void btbkNext_Click(object sender, EventArgs e)
        {
            _SeiteAnzeigen(_verschaltungBis / _controller.GetSystemsPerPage() + 1);
        }

        /// <summary>
        /// Rebuilds the pager. Links come in blocks of ten pages. For example, Von 51 with 5 per
        /// page gives ceil(50/5) = 10, so block 1 shows pages 11..20, capped at the page count; Von
        /// 46 gives block 0 with pages 1..10. The current page link is shown in red.
        /// </summary>
        private void _SeitenleisteAnzeigen()
        {
            ClearPanelContent();

            int count = _controller.GetVisibleCount();
            int perPage = _controller.GetSystemsPerPage();

            string total = string.Format(StringTable.StringTable.GetString2(228222), count);
            // Drops the last three characters of the formatted total before it goes into the
            // header.
            total = total.Remove(total.Length - 3);

            lblConfigurationInfoHeader.Text = string.Format(StringTable.StringTable.GetString2(228236),
                QuareTix.Properties.Resources.RS_Konfiguration,
                _verschaltungVon,
                _verschaltungBis,
                QuareTix.Properties.Resources.RS_Von,
                total);

            int block = Convert.ToInt32(Math.Floor(Math.Ceiling((_verschaltungVon - 1) * 1d / perPage) / 10d));
            int pageCount = Convert.ToInt32(Math.Ceiling(count * 1d / perPage));
            int position = 0;

            for (int page = 1 + block * 10; page <= Math.Min(10 + block * 10, pageCount); page++)
            {
                LinkLabel link = new LinkLabel();
                link.Text = page.ToString();
                link.Font = GuiConfig.Instance.AlsavexFont;
                link.VisitedLinkColor = ColorsPV.HeadersAndDiagram;
                link.Left = 40 + 26 * position;
                link.Top = 10;
                link.Width = 26;
                link.Visible = count != 0;

                int currentPage = (_verschaltungVon + perPage - 1) / perPage;
                link.LinkColor = currentPage.ToString() == link.Text
                                     ? ColorsPV.RedFont
                                     : ColorsPV.HeadersAndDiagram;
                link.LinkClicked += new LinkLabelLinkClickedEventHandler(PageLinkClicked);

                panelConfigurationPages.Controls.Add(link);
                position++;
            }

            // Places the Next button just right of the last page link.
            btbkNext.Left = 44 + 26 * position;
            btnLeft.Enabled = _verschaltungVon != 1;
            // Next is disabled once the range reaches the last visible system, and Back is
            // disabled on page 1.
            btbkNext.Enabled = _verschaltungBis != count;
            btnLeft.Visible = count != 0;
            btbkNext.Visible = count != 0;
            lblConfigurationInfoHeader.Visible = count != 0;
            panelConfigurationPages.Refresh();
        }

        /// <summary>
        /// Runs after a load: the highlight goes to page 1 and the page is drawn.
        /// </summary>
        private void _Settings()
        {
            _ersteSeite();
            _KonfigurationenAnzeigen();
        }

        /// <summary>
        /// Persists the page size and the tolerance flag so the next session starts with them.
        /// </summary>
        private void _Speichern()
        {
            IniObj.Instance.AnzahlVsProSeite = _controller.GetSystemsPerPage();

            IniObj.Instance.IsToleranz = _controller.VisibleToleranz;
            IniObj.Instance.Save();
        }

        /// <summary>
        /// The designer container is disposed only when disposing and when it exists.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (!(!disposing) && !(components == null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers: OK goes to threebuttonok_Click, the Cancel
        /// button only sets DialogResult, and the grid, links, arrows, help and KeyUp go to their
        /// methods above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVerschaltung));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();

            components = null;
            tableLayoutPanel1 = new TableLayoutPanel();
            panel17 = new Panel();
            button3 = new Button();
            button48 = new Button();
            button1 = new Button();
            tableLayoutPanel2 = new TableLayoutPanel();
            groupBox1BG = new GroupBox();
            label6 = new Label();
            dataGridView = new DataGridView();
            colLine = new DataGridViewTextBoxColumn();
            buttonWrAuswaehlen = new Button();
            lLabelWrAnzProSeite = new LinkLabel();
            ChangeConstraintsLabel = new LinkLabel();
            InverterConfigurationLabel = new LinkLabel();
            button2 = new Button();
            label1 = new Label();
            label3 = new Label();
            panelConfigurationPages = new Panel();
            lblConfigurationInfoHeader = new Label();
            btnLeft = new UltraButton();
            btbkNext = new UltraButton();
            panel1 = new Panel();
            InverterConfigurationArea = new UltraGroupBox();
            lblSchlechteAusnutzung = new Label();
            lblFehlanpassung = new Label();
            lblMPPunter = new Label();
            lblMPPueber = new Label();
            VsAnzeigeGB = new UltraGroupBox();
            lblWrProSeite = new Label();
            label8 = new Label();
            label7 = new Label();
            panelInvConfigurations = new Panel();
            tableLayoutPanel1.SuspendLayout();
            panel17.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBox1BG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) dataGridView).BeginInit();
            panelConfigurationPages.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) InverterConfigurationArea).BeginInit();
            InverterConfigurationArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) VsAnzeigeGB).BeginInit();
            VsAnzeigeGB.SuspendLayout();
            SuspendLayout();

            // tableLayoutPanel1
            tableLayoutPanel1.BackColor = Color.Transparent;
            resources.ApplyResources(tableLayoutPanel1, StringTable.StringTable.GetString2(228282));
            tableLayoutPanel1.Controls.Add(panel17, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";

            // panel17
            panel17.Controls.Add(this.button3);
            panel17.Controls.Add(this.button48);
            panel17.Controls.Add(this.button1);
            resources.ApplyResources(panel17, StringTable.StringTable.GetString2(228358));
            panel17.Name = "panel17";

            // button3
            resources.ApplyResources(button3, StringTable.StringTable.GetString2(228410));
            button3.Image = Images.help;
            button3.Name = "helpbutton";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new System.EventHandler(this.helpButton_Click);
            button3.HelpRequested +=new HelpEventHandler(this.FormHelpRequested);

            // button48
            resources.ApplyResources(button48, StringTable.StringTable.GetString2(228446));
            button48.DialogResult = DialogResult.Cancel;
            button48.Name = "button2";
            button48.UseVisualStyleBackColor = true;

            // button1
            resources.ApplyResources(button1, StringTable.StringTable.GetString2(228502));
            button1.DialogResult = DialogResult.OK;
            button1.Name = "threeok";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(this.threebuttonok_Click);

            // tableLayoutPanel2
            resources.ApplyResources(tableLayoutPanel2, StringTable.StringTable.GetString2(228530));
            tableLayoutPanel2.Controls.Add(groupBox1BG, 0, 0);
            tableLayoutPanel2.Controls.Add(panelConfigurationPages, 0, 3);
            tableLayoutPanel2.Controls.Add(panel1, 0, 1);
            tableLayoutPanel2.Controls.Add(panelInvConfigurations, 0, 2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";

            // groupBox1BG
            groupBox1BG.Controls.Add(label6);
            groupBox1BG.Controls.Add(dataGridView);
            groupBox1BG.Controls.Add(buttonWrAuswaehlen);
            groupBox1BG.Controls.Add(lLabelWrAnzProSeite);
            groupBox1BG.Controls.Add(ChangeConstraintsLabel);
            groupBox1BG.Controls.Add(InverterConfigurationLabel);
            groupBox1BG.Controls.Add(button2);
            groupBox1BG.Controls.Add(label1);
            groupBox1BG.Controls.Add(label3);
            resources.ApplyResources(groupBox1BG, StringTable.StringTable.GetString2(228630));
            groupBox1BG.Name = "groupBox1";
            groupBox1BG.TabStop = false;

            resources.ApplyResources(label6, StringTable.StringTable.GetString2(228674));
            label6.Name = "label6";

            dataGridView.ColumnHeadersVisible = false;
            dataGridView.Columns.AddRange(new DataGridViewColumn[] {this.colLine});
            resources.ApplyResources(dataGridView, StringTable.StringTable.GetString2(228746));
            dataGridView.Name = "dataGridView";
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowTemplate.Height = 14;

            dataGridView.MouseClick += new MouseEventHandler(dataGridView1_MouseClick);
            dataGridView.MouseMove += new MouseEventHandler(dataGridView1_MouseMove);

            colLine.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(colLine, StringTable.StringTable.GetString2(228818));
            colLine.Name = "colLine";

            resources.ApplyResources(buttonWrAuswaehlen, StringTable.StringTable.GetString2(228854));
            buttonWrAuswaehlen.Name = "buttonWrAuswaehlen";
            buttonWrAuswaehlen.UseVisualStyleBackColor = true;
            buttonWrAuswaehlen.Click += new EventHandler(AufMachenOnClick);

            resources.ApplyResources(lLabelWrAnzProSeite, StringTable.StringTable.GetString2(228962));
            lLabelWrAnzProSeite.Name = "lLabelWrAnzProSeite";
            lLabelWrAnzProSeite.TabStop = true;
            lLabelWrAnzProSeite.LinkClicked +=
                new LinkLabelLinkClickedEventHandler(WrAnzeigeHandler);

            resources.ApplyResources(ChangeConstraintsLabel, StringTable.StringTable.GetString2(229010));
            ChangeConstraintsLabel.Name = "llKonfigEdit";
            ChangeConstraintsLabel.TabStop = true;
            ChangeConstraintsLabel.LinkClicked +=
                new LinkLabelLinkClickedEventHandler(this.RandbedingungenclickhandleHandler);

            resources.ApplyResources(InverterConfigurationLabel, StringTable.StringTable.GetString2(229058));
            InverterConfigurationLabel.Name = "llWechselrichterAuswahlen";
            InverterConfigurationLabel.TabStop = true;
            InverterConfigurationLabel.LinkClicked +=new LinkLabelLinkClickedEventHandler(this.VsWechselrichterklickhandlerHandler);

            resources.ApplyResources(button2, StringTable.StringTable.GetString2(229106));
            button2.Name = "button1";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(this.cmdAuslagerung_Click);

            resources.ApplyResources(label1, StringTable.StringTable.GetString2(229142));
            label1.Name = StringTable.StringTable.GetString2(229184);

            resources.ApplyResources(label3, StringTable.StringTable.GetString2(229226));
            label3.Name = StringTable.StringTable.GetString2(229250);

            // panelConfigurationPages
            panelConfigurationPages.Controls.Add(lblConfigurationInfoHeader);
            panelConfigurationPages.Controls.Add(btnLeft);
            panelConfigurationPages.Controls.Add(btbkNext);
            resources.ApplyResources(panelConfigurationPages, StringTable.StringTable.GetString2(229274));
            panelConfigurationPages.Name = "panelConfigurationPages";

            resources.ApplyResources(lblConfigurationInfoHeader, StringTable.StringTable.GetString2(229310));
            lblConfigurationInfoHeader.Name = "label8";

            // btnLeft
            appearance9.Image = resources.GetObject(StringTable.StringTable.GetString2(229362));
            appearance9.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance9.FontData, StringTable.StringTable.GetString2(229400));
            resources.ApplyResources(appearance9, StringTable.StringTable.GetString2(229444));
            appearance9.ForceApplyResources = StringTable.StringTable.GetString2(229470);
            btnLeft.Appearance = appearance9;
            btnLeft.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            btnLeft.Cursor = Cursors.Hand;
            appearance4.BorderColor = Color.Transparent;
            appearance4.Image = resources.GetObject(StringTable.StringTable.GetString2(229492));
            resources.ApplyResources(appearance4.FontData, StringTable.StringTable.GetString2(229530));
            resources.ApplyResources(appearance4, StringTable.StringTable.GetString2(229574));
            appearance4.ForceApplyResources = StringTable.StringTable.GetString2(229600);
            btnLeft.HotTrackAppearance = appearance4;
            resources.ApplyResources(btnLeft, StringTable.StringTable.GetString2(229622));
            btnLeft.Name = "threebuttonleft";
            appearance6.BorderColor = Color.Transparent;
            appearance6.Image = resources.GetObject(StringTable.StringTable.GetString2(229658));
            resources.ApplyResources(appearance6.FontData, StringTable.StringTable.GetString2(229696));
            resources.ApplyResources(appearance6, StringTable.StringTable.GetString2(229740));
            appearance6.ForceApplyResources = StringTable.StringTable.GetString2(229766);
            btnLeft.PressedAppearance = appearance6;
            btnLeft.ShowFocusRect = false;
            btnLeft.ShowOutline = false;
            btnLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            btnLeft.Click += new System.EventHandler(this.btnLeft_Click);

            // btbkNext
            appearance11.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance11.Image = resources.GetObject(StringTable.StringTable.GetString2(229788));
            appearance11.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance11.FontData, StringTable.StringTable.GetString2(229826));
            resources.ApplyResources(appearance11, StringTable.StringTable.GetString2(229870));
            appearance11.ForceApplyResources = StringTable.StringTable.GetString2(229896);
            btbkNext.Appearance = appearance11;
            btbkNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            btbkNext.Cursor = Cursors.Hand;
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            appearance19.Image = resources.GetObject(StringTable.StringTable.GetString2(229918));
            resources.ApplyResources(appearance19.FontData, StringTable.StringTable.GetString2(229956));
            resources.ApplyResources(appearance19, StringTable.StringTable.GetString2(230000));
            appearance19.ForceApplyResources = StringTable.StringTable.GetString2(230026);
            btbkNext.HotTrackAppearance = appearance19;
            resources.ApplyResources(btbkNext, StringTable.StringTable.GetString2(230048));
            btbkNext.Name = "threebuttonright";
            appearance18.BorderColor = System.Drawing.Color.Transparent;
            appearance18.Image = resources.GetObject(StringTable.StringTable.GetString2(230096));
            resources.ApplyResources(appearance18.FontData, StringTable.StringTable.GetString2(230134));
            resources.ApplyResources(appearance18, StringTable.StringTable.GetString2(230178));
            appearance18.ForceApplyResources = StringTable.StringTable.GetString2(230204);
            btbkNext.PressedAppearance = appearance18;
            btbkNext.ShowFocusRect = false;
            btbkNext.ShowOutline = false;
            btbkNext.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            btbkNext.Click += new System.EventHandler(this.btbkNext_Click);

            // panel1
            panel1.Controls.Add(InverterConfigurationArea);
            panel1.Controls.Add(VsAnzeigeGB);
            resources.ApplyResources(panel1, StringTable.StringTable.GetString2(230226));
            panel1.Name = "panel1";

            // InverterConfigurationArea
            InverterConfigurationArea.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            InverterConfigurationArea.Controls.Add(lblSchlechteAusnutzung);
            InverterConfigurationArea.Controls.Add(lblFehlanpassung);
            InverterConfigurationArea.Controls.Add(lblMPPunter);
            InverterConfigurationArea.Controls.Add(lblMPPueber);
            resources.ApplyResources(InverterConfigurationArea, StringTable.StringTable.GetString2(230258));
            InverterConfigurationArea.Name = StringTable.StringTable.GetString2(230290);

            resources.ApplyResources(lblSchlechteAusnutzung, StringTable.StringTable.GetString2(230322));
            lblSchlechteAusnutzung.Name = "label2";

            resources.ApplyResources(lblFehlanpassung, StringTable.StringTable.GetString2(230362));
            lblFehlanpassung.Name = "label3";

            resources.ApplyResources(lblMPPunter, StringTable.StringTable.GetString2(230422));
            lblMPPunter.Name = "label5";

            resources.ApplyResources(lblMPPueber, StringTable.StringTable.GetString2(230486));
            lblMPPueber.Name = "label7";

            // VsAnzeigeGB
            appearance16.BackColor = Color.Transparent;
            appearance16.BackColor2 = Color.White;
            appearance16.BorderColor = Color.Transparent;
            appearance16.ForeColor = Color.Transparent;
            resources.ApplyResources(appearance16.FontData, StringTable.StringTable.GetString2(230522));
            resources.ApplyResources(appearance16, StringTable.StringTable.GetString2(230566));
            appearance16.ForceApplyResources = StringTable.StringTable.GetString2(230592);
            VsAnzeigeGB.Appearance = appearance16;
            VsAnzeigeGB.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            appearance17.BackColor = Color.Transparent;
            resources.ApplyResources(appearance17.FontData, StringTable.StringTable.GetString2(230614));
            resources.ApplyResources(appearance17, StringTable.StringTable.GetString2(230660));
            appearance17.ForceApplyResources = StringTable.StringTable.GetString2(230688);
            VsAnzeigeGB.ContentAreaAppearance = appearance17;
            VsAnzeigeGB.Controls.Add(lblWrProSeite);
            VsAnzeigeGB.Controls.Add(label8);
            VsAnzeigeGB.Controls.Add(label7);
            VsAnzeigeGB.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(VsAnzeigeGB, StringTable.StringTable.GetString2(230710));
            VsAnzeigeGB.Name = "VsAnzeigeGB";

            resources.ApplyResources(lblWrProSeite, StringTable.StringTable.GetString2(230758));
            lblWrProSeite.Name = "label7";

            resources.ApplyResources(label8, StringTable.StringTable.GetString2(230794));
            label8.Name = StringTable.StringTable.GetString2(230822);

            resources.ApplyResources(label7, StringTable.StringTable.GetString2(230850));
            label7.Name = StringTable.StringTable.GetString2(230874);

            // panelInvConfigurations
            resources.ApplyResources(panelInvConfigurations, StringTable.StringTable.GetString2(230898));
            panelInvConfigurations.CausesValidation = false;
            panelInvConfigurations.Name = "panel3";

            resources.ApplyResources(this, StringTable.StringTable.GetString2(230966));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(tableLayoutPanel1);
            this.KeyPreview = true;
            this.Name = "FormVerschaltung";
            this.ShowIcon = false;

            this.HelpRequested += new HelpEventHandler(this.FormHelpRequested);
            this.KeyUp += new KeyEventHandler(this.FormVerschaltung_KeyUp);
            tableLayoutPanel1.ResumeLayout(false);
            panel17.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            groupBox1BG.ResumeLayout(false);
            groupBox1BG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) dataGridView).EndInit();
            panelConfigurationPages.ResumeLayout(false);
            panelConfigurationPages.PerformLayout();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) InverterConfigurationArea).EndInit();
            InverterConfigurationArea.ResumeLayout(false);
            InverterConfigurationArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) VsAnzeigeGB).EndInit();
            VsAnzeigeGB.ResumeLayout(false);
            VsAnzeigeGB.PerformLayout();
            ResumeLayout(false);
        }
    }
}
