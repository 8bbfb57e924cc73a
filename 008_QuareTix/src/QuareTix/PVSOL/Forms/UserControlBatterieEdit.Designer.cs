namespace QuareTix.PVSOL.Forms
{
	partial class UserControlBatterieEdit
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlBatterieEdit));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.cboGitterbauart = new System.Windows.Forms.ComboBox();
			this.lblGitterbauart = new System.Windows.Forms.Label();
			this.lblBauart = new System.Windows.Forms.Label();
			this.lblBatterietyp = new System.Windows.Forms.Label();
			this.lblAnwendung = new System.Windows.Forms.Label();
			this.cboBatterieTyp = new System.Windows.Forms.ComboBox();
			this.cboBauart = new System.Windows.Forms.ComboBox();
			this.cboAnwendung = new System.Windows.Forms.ComboBox();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.uneAnzEinzelzellenInSetStromzweig = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblAnzahlzellenSerie = new System.Windows.Forms.Label();
			this.lblInnenwiderstand = new System.Windows.Forms.Label();
			this.lblLebensdauerzyklen = new System.Windows.Forms.Label();
			this.lblNennSpannungEinzelzelle = new System.Windows.Forms.Label();
			this.lblSelbstentladungsrate = new System.Windows.Forms.Label();
			this.uneLebensdauerzyklen = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uneSMAInnenwiderstand = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uneSMANennspannung = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uneSMAWirkungsgradEntladung = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uneSelbstdmonat = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblkWirkGrEntladung = new System.Windows.Forms.Label();
			this.lblkWirkGrLadung = new System.Windows.Forms.Label();
			this.uneAusnutzbareKapazitaet = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblSerieschaltung = new System.Windows.Forms.Label();
			this.lblHinweisLebensdauer = new System.Windows.Forms.Label();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.ultraGridCapacitCurrent = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraChart = new Infragistics.Win.UltraWinChart.UltraChart();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.uneSMAGewicht = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uneSMALaenge = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblGewicht = new System.Windows.Forms.Label();
			this.lblLaenge = new System.Windows.Forms.Label();
			this.lblBreite = new System.Windows.Forms.Label();
			this.lblHoehe = new System.Windows.Forms.Label();
			this.uneSMABreite = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uneSMAHoehe = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneAnzEinzelzellenInSetStromzweig)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLebensdauerzyklen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMAInnenwiderstand)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMANennspannung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMAWirkungsgradEntladung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSelbstdmonat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneAusnutzbareKapazitaet)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridCapacitCurrent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraChart)).BeginInit();
			this.ultraTabPageControl5.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneSMAGewicht)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMALaenge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMABreite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMAHoehe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
			this.ultraTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			resources.ApplyResources(this.ultraTabPageControl1, global::StringTable.StringTable.GetString2(66922));
			this.ultraTabPageControl1.Name = global::StringTable.StringTable.GetString2(66960);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.ultraTabPageControl2, global::StringTable.StringTable.GetString2(66998));
			this.ultraTabPageControl2.Name = global::StringTable.StringTable.GetString2(67058);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, global::StringTable.StringTable.GetString2(67118));
			this.tableLayoutPanel1.Controls.Add(this.cboGitterbauart, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblGitterbauart, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblBauart, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblBatterietyp, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblAnwendung, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.cboBatterieTyp, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.cboBauart, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.cboAnwendung, 2, 3);
			this.tableLayoutPanel1.Name = global::StringTable.StringTable.GetString2(67156);
			// 
			// cboGitterbauart
			// 
			resources.ApplyResources(this.cboGitterbauart, global::StringTable.StringTable.GetString2(67194));
			this.cboGitterbauart.FormattingEnabled = true;
			this.cboGitterbauart.Name = global::StringTable.StringTable.GetString2(67238);
			this.cboGitterbauart.SelectedValueChanged += new System.EventHandler(this.cboGitterstruktur_ValueChanged);
			// 
			// lblGitterbauart
			// 
			resources.ApplyResources(this.lblGitterbauart, global::StringTable.StringTable.GetString2(67282));
			this.lblGitterbauart.Name = global::StringTable.StringTable.GetString2(67320);
			// 
			// lblBauart
			// 
			resources.ApplyResources(this.lblBauart, global::StringTable.StringTable.GetString2(67358));
			this.lblBauart.Name = global::StringTable.StringTable.GetString2(67384);
			// 
			// lblBatterietyp
			// 
			resources.ApplyResources(this.lblBatterietyp, global::StringTable.StringTable.GetString2(67410));
			this.lblBatterietyp.Name = global::StringTable.StringTable.GetString2(67446);
			// 
			// lblAnwendung
			// 
			resources.ApplyResources(this.lblAnwendung, global::StringTable.StringTable.GetString2(67482));
			this.lblAnwendung.Name = global::StringTable.StringTable.GetString2(67518);
			// 
			// cboBatterieTyp
			// 
			resources.ApplyResources(this.cboBatterieTyp, global::StringTable.StringTable.GetString2(67554));
			this.cboBatterieTyp.FormattingEnabled = true;
			this.cboBatterieTyp.Name = global::StringTable.StringTable.GetString2(67596);
			this.cboBatterieTyp.SelectedValueChanged += new System.EventHandler(this.cboBatterieTyp_ValueChanged);
			// 
			// cboBauart
			// 
			resources.ApplyResources(this.cboBauart, global::StringTable.StringTable.GetString2(67638));
			this.cboBauart.FormattingEnabled = true;
			this.cboBauart.Name = global::StringTable.StringTable.GetString2(67670);
			this.cboBauart.SelectedValueChanged += new System.EventHandler(this.cboGitterbauart_ValueChanged);
			// 
			// cboAnwendung
			// 
			resources.ApplyResources(this.cboAnwendung, global::StringTable.StringTable.GetString2(67702));
			this.cboAnwendung.FormattingEnabled = true;
			this.cboAnwendung.Name = global::StringTable.StringTable.GetString2(67744);
			this.cboAnwendung.SelectedValueChanged += new System.EventHandler(this.cboAnwendung_ValueChanged);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.ultraTabPageControl3, global::StringTable.StringTable.GetString2(67786));
			this.ultraTabPageControl3.Name = global::StringTable.StringTable.GetString2(67860);
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, global::StringTable.StringTable.GetString2(67934));
			this.tableLayoutPanel2.Controls.Add(this.uneAnzEinzelzellenInSetStromzweig, 2, 7);
			this.tableLayoutPanel2.Controls.Add(this.lblAnzahlzellenSerie, 1, 7);
			this.tableLayoutPanel2.Controls.Add(this.lblInnenwiderstand, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.lblLebensdauerzyklen, 1, 6);
			this.tableLayoutPanel2.Controls.Add(this.lblNennSpannungEinzelzelle, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.lblSelbstentladungsrate, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.uneLebensdauerzyklen, 2, 6);
			this.tableLayoutPanel2.Controls.Add(this.uneSMAInnenwiderstand, 2, 5);
			this.tableLayoutPanel2.Controls.Add(this.uneSMANennspannung, 2, 4);
			this.tableLayoutPanel2.Controls.Add(this.uneSMAWirkungsgradEntladung, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.uneSelbstdmonat, 2, 3);
			this.tableLayoutPanel2.Controls.Add(this.lblkWirkGrEntladung, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.lblkWirkGrLadung, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.uneAusnutzbareKapazitaet, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblSerieschaltung, 3, 4);
			this.tableLayoutPanel2.Controls.Add(this.lblHinweisLebensdauer, 3, 6);
			this.tableLayoutPanel2.Name = global::StringTable.StringTable.GetString2(67972);
			// 
			// uneAnzEinzelzellenInSetStromzweig
			// 
			resources.ApplyResources(this.uneAnzEinzelzellenInSetStromzweig, global::StringTable.StringTable.GetString2(68010));
			this.uneAnzEinzelzellenInSetStromzweig.Name = global::StringTable.StringTable.GetString2(68086);
			this.uneAnzEinzelzellenInSetStromzweig.Validated += new System.EventHandler(this.uneSMAWirkungsgradEntladung_Validated);
			// 
			// lblAnzahlzellenSerie
			// 
			resources.ApplyResources(this.lblAnzahlzellenSerie, global::StringTable.StringTable.GetString2(68162));
			this.lblAnzahlzellenSerie.Name = global::StringTable.StringTable.GetString2(68212);
			// 
			// lblInnenwiderstand
			// 
			resources.ApplyResources(this.lblInnenwiderstand, global::StringTable.StringTable.GetString2(68262));
			this.lblInnenwiderstand.Name = global::StringTable.StringTable.GetString2(68306);
			// 
			// lblLebensdauerzyklen
			// 
			resources.ApplyResources(this.lblLebensdauerzyklen, global::StringTable.StringTable.GetString2(68350));
			this.lblLebensdauerzyklen.Name = global::StringTable.StringTable.GetString2(68390);
			// 
			// lblNennSpannungEinzelzelle
			// 
			resources.ApplyResources(this.lblNennSpannungEinzelzelle, global::StringTable.StringTable.GetString2(68430));
			this.lblNennSpannungEinzelzelle.Name = global::StringTable.StringTable.GetString2(68468);
			// 
			// lblSelbstentladungsrate
			// 
			resources.ApplyResources(this.lblSelbstentladungsrate, global::StringTable.StringTable.GetString2(68506));
			this.lblSelbstentladungsrate.Name = global::StringTable.StringTable.GetString2(68550);
			// 
			// uneLebensdauerzyklen
			// 
			resources.ApplyResources(this.uneLebensdauerzyklen, global::StringTable.StringTable.GetString2(68594));
			this.uneLebensdauerzyklen.Name = global::StringTable.StringTable.GetString2(68660);
			// 
			// uneSMAInnenwiderstand
			// 
			resources.ApplyResources(this.uneSMAInnenwiderstand, global::StringTable.StringTable.GetString2(68726));
			this.uneSMAInnenwiderstand.Name = global::StringTable.StringTable.GetString2(68796);
			// 
			// uneSMANennspannung
			// 
			resources.ApplyResources(this.uneSMANennspannung, global::StringTable.StringTable.GetString2(68866));
			this.uneSMANennspannung.Name = global::StringTable.StringTable.GetString2(68930);
			this.uneSMANennspannung.Leave += new System.EventHandler(this.ultraNumericEditor1_Leave);
			this.uneSMANennspannung.Validated += new System.EventHandler(this.ultraNumericEditor2_Validated);
			// 
			// uneSMAWirkungsgradEntladung
			// 
			resources.ApplyResources(this.uneSMAWirkungsgradEntladung, global::StringTable.StringTable.GetString2(68994));
			this.uneSMAWirkungsgradEntladung.Name = global::StringTable.StringTable.GetString2(69072);
			// 
			// uneSelbstdmonat
			// 
			resources.ApplyResources(this.uneSelbstdmonat, global::StringTable.StringTable.GetString2(69150));
			this.uneSelbstdmonat.Name = global::StringTable.StringTable.GetString2(69220);
			// 
			// lblkWirkGrEntladung
			// 
			resources.ApplyResources(this.lblkWirkGrEntladung, global::StringTable.StringTable.GetString2(69290));
			this.lblkWirkGrEntladung.Name = global::StringTable.StringTable.GetString2(69340);
			// 
			// lblkWirkGrLadung
			// 
			resources.ApplyResources(this.lblkWirkGrLadung, global::StringTable.StringTable.GetString2(69390));
			this.lblkWirkGrLadung.Name = global::StringTable.StringTable.GetString2(69436);
			// 
			// uneAusnutzbareKapazitaet
			// 
			resources.ApplyResources(this.uneAusnutzbareKapazitaet, global::StringTable.StringTable.GetString2(69482));
			this.uneAusnutzbareKapazitaet.Name = global::StringTable.StringTable.GetString2(69542);
			// 
			// lblSerieschaltung
			// 
			resources.ApplyResources(this.lblSerieschaltung, global::StringTable.StringTable.GetString2(69602));
			this.lblSerieschaltung.Name = global::StringTable.StringTable.GetString2(69660);
			// 
			// lblHinweisLebensdauer
			// 
			resources.ApplyResources(this.lblHinweisLebensdauer, global::StringTable.StringTable.GetString2(69718));
			this.lblHinweisLebensdauer.Name = global::StringTable.StringTable.GetString2(69746);
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.tableLayoutPanel3);
			resources.ApplyResources(this.ultraTabPageControl4, global::StringTable.StringTable.GetString2(69774));
			this.ultraTabPageControl4.Name = global::StringTable.StringTable.GetString2(69842);
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, global::StringTable.StringTable.GetString2(69910));
			this.tableLayoutPanel3.Controls.Add(this.ultraGridCapacitCurrent, 3, 1);
			this.tableLayoutPanel3.Controls.Add(this.ultraChart, 1, 1);
			this.tableLayoutPanel3.Name = global::StringTable.StringTable.GetString2(69948);
			// 
			// ultraGridCapacitCurrent
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			resources.ApplyResources(appearance1.FontData, global::StringTable.StringTable.GetString2(69986));
			resources.ApplyResources(appearance1, global::StringTable.StringTable.GetString2(70030));
			appearance1.ForceApplyResources = global::StringTable.StringTable.GetString2(70056);
			this.ultraGridCapacitCurrent.DisplayLayout.Appearance = appearance1;
			this.ultraGridCapacitCurrent.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.ultraGridCapacitCurrent.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridCapacitCurrent.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCapacitCurrent.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.PrefixWithEmptyCell;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance2.FontData, global::StringTable.StringTable.GetString2(70078));
			resources.ApplyResources(appearance2, global::StringTable.StringTable.GetString2(70122));
			appearance2.ForceApplyResources = global::StringTable.StringTable.GetString2(70148);
			this.ultraGridCapacitCurrent.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(appearance3.FontData, global::StringTable.StringTable.GetString2(70170));
			resources.ApplyResources(appearance3, global::StringTable.StringTable.GetString2(70214));
			appearance3.ForceApplyResources = global::StringTable.StringTable.GetString2(70240);
			this.ultraGridCapacitCurrent.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ultraGridCapacitCurrent.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(appearance4.FontData, global::StringTable.StringTable.GetString2(70262));
			resources.ApplyResources(appearance4, global::StringTable.StringTable.GetString2(70306));
			appearance4.ForceApplyResources = global::StringTable.StringTable.GetString2(70332);
			this.ultraGridCapacitCurrent.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ultraGridCapacitCurrent.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGridCapacitCurrent.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance5.FontData, global::StringTable.StringTable.GetString2(70354));
			resources.ApplyResources(appearance5, global::StringTable.StringTable.GetString2(70398));
			appearance5.ForceApplyResources = global::StringTable.StringTable.GetString2(70424);
			this.ultraGridCapacitCurrent.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			resources.ApplyResources(appearance6.FontData, global::StringTable.StringTable.GetString2(70446));
			resources.ApplyResources(appearance6, global::StringTable.StringTable.GetString2(70490));
			appearance6.ForceApplyResources = global::StringTable.StringTable.GetString2(70516);
			this.ultraGridCapacitCurrent.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance7.FontData, global::StringTable.StringTable.GetString2(70538));
			resources.ApplyResources(appearance7, global::StringTable.StringTable.GetString2(70582));
			appearance7.ForceApplyResources = global::StringTable.StringTable.GetString2(70608);
			this.ultraGridCapacitCurrent.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			resources.ApplyResources(appearance8.FontData, global::StringTable.StringTable.GetString2(70630));
			resources.ApplyResources(appearance8, global::StringTable.StringTable.GetString2(70674));
			appearance8.ForceApplyResources = global::StringTable.StringTable.GetString2(70700);
			this.ultraGridCapacitCurrent.DisplayLayout.Override.CellAppearance = appearance8;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.CellPadding = 0;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance9.FontData, global::StringTable.StringTable.GetString2(70722));
			resources.ApplyResources(appearance9, global::StringTable.StringTable.GetString2(70766));
			appearance9.ForceApplyResources = global::StringTable.StringTable.GetString2(70792);
			this.ultraGridCapacitCurrent.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			resources.ApplyResources(appearance10, global::StringTable.StringTable.GetString2(70814));
			resources.ApplyResources(appearance10.FontData, global::StringTable.StringTable.GetString2(70842));
			appearance10.ForceApplyResources = global::StringTable.StringTable.GetString2(70888);
			this.ultraGridCapacitCurrent.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			resources.ApplyResources(appearance11.FontData, global::StringTable.StringTable.GetString2(70910));
			resources.ApplyResources(appearance11, global::StringTable.StringTable.GetString2(70956));
			appearance11.ForceApplyResources = global::StringTable.StringTable.GetString2(70984);
			this.ultraGridCapacitCurrent.DisplayLayout.Override.RowAppearance = appearance11;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance12.FontData, global::StringTable.StringTable.GetString2(71006));
			resources.ApplyResources(appearance12, global::StringTable.StringTable.GetString2(71052));
			appearance12.ForceApplyResources = global::StringTable.StringTable.GetString2(71080);
			this.ultraGridCapacitCurrent.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ultraGridCapacitCurrent.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridCapacitCurrent.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			resources.ApplyResources(this.ultraGridCapacitCurrent, global::StringTable.StringTable.GetString2(71102));
			this.ultraGridCapacitCurrent.Name = global::StringTable.StringTable.GetString2(71154);
			this.tableLayoutPanel3.SetRowSpan(this.ultraGridCapacitCurrent, 6);
			this.ultraGridCapacitCurrent.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridCapacitCurrent_InitializeLayout);
			this.ultraGridCapacitCurrent.AfterExitEditMode += new System.EventHandler(this.ultraGridCapacitCurrent_AfterExitEditMode);
			this.ultraGridCapacitCurrent.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ultraGridCapacitCurrent_BeforeExitEditMode);
			// 
			// ultraChart
			// 
			this.ultraChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ColumnLineChart;
			this.ultraChart.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.ultraChart.Axis.PE = paintElement1;
			this.ultraChart.Axis.X.Extent = 25;
			this.ultraChart.Axis.X.Labels.Flip = true;
			this.ultraChart.Axis.X.Labels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71206), 7F);
			this.ultraChart.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChart.Axis.X.Labels.ItemFormatString = global::StringTable.StringTable.GetString2(71224);
			this.ultraChart.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.ultraChart.Axis.X.Labels.OrientationAngle = 180;
			this.ultraChart.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71252), 7F);
			this.ultraChart.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.ultraChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChart.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.ultraChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.X.LineThickness = 1;
			this.ultraChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.X.MajorGridLines.Visible = true;
			this.ultraChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.X.MinorGridLines.Visible = false;
			this.ultraChart.Axis.X.RangeMax = 100D;
			this.ultraChart.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Milliseconds;
			this.ultraChart.Axis.X.TickmarkPercentage = 20D;
			this.ultraChart.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Percentage;
			this.ultraChart.Axis.X.Visible = true;
			this.ultraChart.Axis.X2.Labels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71270), 7F);
			this.ultraChart.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
			this.ultraChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.ultraChart.Axis.X2.Labels.ItemFormatString = global::StringTable.StringTable.GetString2(71288);
			this.ultraChart.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.ultraChart.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71316), 7F);
			this.ultraChart.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.ultraChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.ultraChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.ultraChart.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.ultraChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.X2.Labels.Visible = false;
			this.ultraChart.Axis.X2.LineThickness = 1;
			this.ultraChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.X2.MajorGridLines.Visible = true;
			this.ultraChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.X2.MinorGridLines.Visible = false;
			this.ultraChart.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChart.Axis.X2.Visible = false;
			this.ultraChart.Axis.Y.Extent = 23;
			this.ultraChart.Axis.Y.Labels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71334), 7F);
			this.ultraChart.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.ultraChart.Axis.Y.Labels.ItemFormatString = global::StringTable.StringTable.GetString2(71352);
			this.ultraChart.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChart.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71392), 7F);
			this.ultraChart.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.ultraChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.ultraChart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.Y.LineThickness = 1;
			this.ultraChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.Y.MajorGridLines.Visible = true;
			this.ultraChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.Y.MinorGridLines.Visible = false;
			this.ultraChart.Axis.Y.RangeMax = 100D;
			this.ultraChart.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
			this.ultraChart.Axis.Y.TickmarkInterval = 10D;
			this.ultraChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChart.Axis.Y.Visible = true;
			this.ultraChart.Axis.Y2.Labels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71410), 7F);
			this.ultraChart.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
			this.ultraChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChart.Axis.Y2.Labels.ItemFormatString = global::StringTable.StringTable.GetString2(71428);
			this.ultraChart.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChart.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71468), 7F);
			this.ultraChart.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.ultraChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.ultraChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChart.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.Y2.Labels.Visible = false;
			this.ultraChart.Axis.Y2.LineThickness = 1;
			this.ultraChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.Y2.MajorGridLines.Visible = true;
			this.ultraChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.Y2.MinorGridLines.Visible = false;
			this.ultraChart.Axis.Y2.TickmarkInterval = 20D;
			this.ultraChart.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChart.Axis.Y2.Visible = false;
			this.ultraChart.Axis.Z.Labels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71486), 7F);
			this.ultraChart.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChart.Axis.Z.Labels.ItemFormatString = global::StringTable.StringTable.GetString2(71504);
			this.ultraChart.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChart.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71532), 7F);
			this.ultraChart.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.ultraChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChart.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.Z.Labels.Visible = false;
			this.ultraChart.Axis.Z.LineThickness = 1;
			this.ultraChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.Z.MajorGridLines.Visible = true;
			this.ultraChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.Z.MinorGridLines.Visible = false;
			this.ultraChart.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChart.Axis.Z.Visible = false;
			this.ultraChart.Axis.Z2.Labels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71550), 7F);
			this.ultraChart.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
			this.ultraChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChart.Axis.Z2.Labels.ItemFormatString = global::StringTable.StringTable.GetString2(71568);
			this.ultraChart.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChart.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(71596), 7F);
			this.ultraChart.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.ultraChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.ultraChart.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.ultraChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.ultraChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.Axis.Z2.Labels.Visible = false;
			this.ultraChart.Axis.Z2.LineThickness = 1;
			this.ultraChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.ultraChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.Z2.MajorGridLines.Visible = true;
			this.ultraChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.ultraChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.ultraChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.ultraChart.Axis.Z2.MinorGridLines.Visible = false;
			this.ultraChart.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.ultraChart.Axis.Z2.Visible = false;
			resources.ApplyResources(this.ultraChart, global::StringTable.StringTable.GetString2(71614));
			this.ultraChart.Border.Color = System.Drawing.Color.Transparent;
			this.ultraChart.ColorModel.AlphaLevel = ((byte)(150));
			this.ultraChart.ColorModel.ColorBegin = System.Drawing.Color.Pink;
			this.ultraChart.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
			this.ultraChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.tableLayoutPanel3.SetColumnSpan(this.ultraChart, 2);
			this.ultraChart.Effects.Effects.Add(gradientEffect1);
			this.ultraChart.Name = global::StringTable.StringTable.GetString2(71668);
			this.tableLayoutPanel3.SetRowSpan(this.ultraChart, 6);
			this.ultraChart.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.TitleBottom.Text = resources.GetString(global::StringTable.StringTable.GetString2(71722));
			this.ultraChart.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.TitleLeft.Text = resources.GetString(global::StringTable.StringTable.GetString2(71752));
			this.ultraChart.TitleLeft.Visible = true;
			this.ultraChart.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.ultraChart.TitleTop.Text = resources.GetString(global::StringTable.StringTable.GetString2(71784));
			this.ultraChart.TitleTop.Visible = false;
			this.ultraChart.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
			this.ultraChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.tableLayoutPanel4);
			resources.ApplyResources(this.ultraTabPageControl5, global::StringTable.StringTable.GetString2(71816));
			this.ultraTabPageControl5.Name = global::StringTable.StringTable.GetString2(71860);
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, global::StringTable.StringTable.GetString2(71904));
			this.tableLayoutPanel4.Controls.Add(this.uneSMAGewicht, 2, 4);
			this.tableLayoutPanel4.Controls.Add(this.uneSMALaenge, 2, 3);
			this.tableLayoutPanel4.Controls.Add(this.lblGewicht, 1, 4);
			this.tableLayoutPanel4.Controls.Add(this.lblLaenge, 1, 3);
			this.tableLayoutPanel4.Controls.Add(this.lblBreite, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.lblHoehe, 1, 2);
			this.tableLayoutPanel4.Controls.Add(this.uneSMABreite, 2, 1);
			this.tableLayoutPanel4.Controls.Add(this.uneSMAHoehe, 2, 2);
			this.tableLayoutPanel4.Name = global::StringTable.StringTable.GetString2(71942);
			// 
			// uneSMAGewicht
			// 
			resources.ApplyResources(this.uneSMAGewicht, global::StringTable.StringTable.GetString2(71980));
			this.uneSMAGewicht.Name = global::StringTable.StringTable.GetString2(72032);
			// 
			// uneSMALaenge
			// 
			resources.ApplyResources(this.uneSMALaenge, global::StringTable.StringTable.GetString2(72084));
			this.uneSMALaenge.Name = global::StringTable.StringTable.GetString2(72136);
			// 
			// lblGewicht
			// 
			resources.ApplyResources(this.lblGewicht, global::StringTable.StringTable.GetString2(72188));
			this.lblGewicht.Name = global::StringTable.StringTable.GetString2(72214);
			// 
			// lblLaenge
			// 
			resources.ApplyResources(this.lblLaenge, global::StringTable.StringTable.GetString2(72240));
			this.lblLaenge.Name = global::StringTable.StringTable.GetString2(72266);
			// 
			// lblBreite
			// 
			resources.ApplyResources(this.lblBreite, global::StringTable.StringTable.GetString2(72292));
			this.lblBreite.Name = global::StringTable.StringTable.GetString2(72316);
			this.lblBreite.Tag = QuareTix.Properties.Resources.RS_ProgramNameLongSMA;
			// 
			// lblHoehe
			// 
			resources.ApplyResources(this.lblHoehe, global::StringTable.StringTable.GetString2(72340));
			this.lblHoehe.Name = global::StringTable.StringTable.GetString2(72366);
			// 
			// uneSMABreite
			// 
			resources.ApplyResources(this.uneSMABreite, global::StringTable.StringTable.GetString2(72392));
			this.uneSMABreite.Name = global::StringTable.StringTable.GetString2(72442);
			// 
			// uneSMAHoehe
			// 
			resources.ApplyResources(this.uneSMAHoehe, global::StringTable.StringTable.GetString2(72492));
			this.uneSMAHoehe.Name = global::StringTable.StringTable.GetString2(72544);
			// 
			// ultraTabControl
			// 
			this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl.Controls.Add(this.ultraTabPageControl3);
			this.ultraTabControl.Controls.Add(this.ultraTabPageControl4);
			this.ultraTabControl.Controls.Add(this.ultraTabPageControl5);
			resources.ApplyResources(this.ultraTabControl, global::StringTable.StringTable.GetString2(72596));
			this.ultraTabControl.Name = global::StringTable.StringTable.GetString2(72650);
			this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.NotePageFlat;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			resources.ApplyResources(ultraTab1, global::StringTable.StringTable.GetString2(72704));
			ultraTab1.ForceApplyResources = "";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			resources.ApplyResources(ultraTab2, global::StringTable.StringTable.GetString2(72726));
			ultraTab2.ForceApplyResources = "";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			resources.ApplyResources(ultraTab3, global::StringTable.StringTable.GetString2(72748));
			ultraTab3.ForceApplyResources = "";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			resources.ApplyResources(ultraTab4, global::StringTable.StringTable.GetString2(72770));
			ultraTab4.ForceApplyResources = "";
			ultraTab5.TabPage = this.ultraTabPageControl5;
			resources.ApplyResources(ultraTab5, global::StringTable.StringTable.GetString2(72792));
			ultraTab5.ForceApplyResources = "";
			this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2,
			ultraTab3,
			ultraTab4,
			ultraTab5});
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage1, global::StringTable.StringTable.GetString2(72814));
			this.ultraTabSharedControlsPage1.Name = global::StringTable.StringTable.GetString2(72872);
			// 
			// UserControlBatterieEdit
			// 
			resources.ApplyResources(this, global::StringTable.StringTable.GetString2(72930));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraTabControl);
			this.Name = global::StringTable.StringTable.GetString2(72944);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneAnzEinzelzellenInSetStromzweig)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLebensdauerzyklen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMAInnenwiderstand)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMANennspannung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMAWirkungsgradEntladung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSelbstdmonat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneAusnutzbareKapazitaet)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridCapacitCurrent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraChart)).EndInit();
			this.ultraTabPageControl5.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneSMAGewicht)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMALaenge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMABreite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSMAHoehe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
			this.ultraTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label lblkWirkGrLadung;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneAusnutzbareKapazitaet;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Label lblBreite;
		private System.Windows.Forms.Label lblHoehe;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneSMABreite;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneSMAHoehe;
		private System.Windows.Forms.Label lblBauart;
		private System.Windows.Forms.Label lblBatterietyp;
		private System.Windows.Forms.Label lblAnwendung;
		private System.Windows.Forms.ComboBox cboBatterieTyp;
		private System.Windows.Forms.ComboBox cboBauart;
		private System.Windows.Forms.ComboBox cboAnwendung;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridCapacitCurrent;
		private Infragistics.Win.UltraWinChart.UltraChart ultraChart;
		private System.Windows.Forms.Label lblLaenge;
		private System.Windows.Forms.Label lblGewicht;
		private System.Windows.Forms.Label lblInnenwiderstand;
		private System.Windows.Forms.Label lblLebensdauerzyklen;
		private System.Windows.Forms.Label lblNennSpannungEinzelzelle;
		private System.Windows.Forms.Label lblSelbstentladungsrate;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneLebensdauerzyklen;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneSMAInnenwiderstand;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneSMANennspannung;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneSMAWirkungsgradEntladung;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneSelbstdmonat;
		private System.Windows.Forms.Label lblkWirkGrEntladung;
		private System.Windows.Forms.ComboBox cboGitterbauart;
		private System.Windows.Forms.Label lblGitterbauart;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneSMAGewicht;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneSMALaenge;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneAnzEinzelzellenInSetStromzweig;
		private System.Windows.Forms.Label lblAnzahlzellenSerie;
		private System.Windows.Forms.Label lblSerieschaltung;
		private System.Windows.Forms.Label lblHinweisLebensdauer;
	}
}
