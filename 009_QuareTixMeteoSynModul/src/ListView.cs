/*
 * Shows a list of locations in an Infragistics grid and lets the user narrow it by country, by
 * state and by typed text, while a ListPresenter supplies the data and receives the user's
 * choices. The presenter pushes data in through SetCountries, SetStates, SetCities and
 * SetSelectedLocation. User actions go back out through presenter calls such as CountrySelected,
 * FilterCities, GetCitiesForState and PropagadeSelectedCity. AttachPresenter has to run before any
 * of these, because _presenter is used without a null check. Grid columns are shaped on each
 * layout in LocationsGrid_InitializeLayout, and the derived From and To cells are filled per row
 * in LocationsGrid_InitializeRow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using QuareTix.MeteoSynModul.Properties;
using Infragistics.Win;

namespace QuareTix.MeteoSynModul
{
    public class ListView : UserControl, IView
    {
        /// <summary>
        /// Bound object of the most recently clicked row; null until the first click, and cast to
        /// Location when SetSelectedCity hands it to the presenter.
        /// </summary>
        private ILocation _last;
        /// <summary>
        /// Set only through AttachPresenter; SetCountries and every event handler dereference it
        /// directly.
        /// </summary>
        private ListPresenter _presenter;
        private IContainer components;
        private GroupBox groupBox5;
        private ComboBox cbCountries;
        private ComboBox StatesList;
        private TextBox filter;
        private BindingSource CountriesBinding;
        private BindingSource CitiesBinding;
        private ToolStripMenuItem showInContainingFolderToolStripMenuItem;
        /// <summary>
        /// Delays the text filter: each text change arms it, and its first Tick stops it again.
        /// </summary>
        private Timer filterTimer;
        private Label label1;
        private GroupBox groupBox1;
        private Timer reselectTimer;
        private Infragistics.Win.UltraWinGrid.UltraGrid LocationsGrid;
        private BindingSource bindingSource1;
        private Infragistics.Win.UltraWinCalcManager.UltraCalcManager ultraCalcManager1;
        private Button btnNew;

        public ListView()
        {
            InitializeComponent();
            // Unbound columns: G gets the [Gm]/1000 formula in SetFormat, From and To are filled
            // per row in LocationsGrid_InitializeRow, and the layout methods look up all three by
            // key.
            LocationsGrid.DisplayLayout.Bands[0].Columns.Add("G");
            LocationsGrid.DisplayLayout.Bands[0].Columns.Add("From");
            LocationsGrid.DisplayLayout.Bands[0].Columns.Add("To");

            GuiConfigurator.Instance.ConfigureControls(this);
        }

        public void AttachPresenter(ListPresenter listPresenter)
        {
            _presenter = listPresenter;
        }

        #region IListView Members

        /// <summary>
        /// The combo is shown only if the list holds at least one non-empty name. For a null or
        /// all-empty list it stays hidden and its DataSource is cleared.
        /// </summary>
        public void SetStates(List<string> states)
        {
            // Reset first so an earlier list never lingers. Example: {"", null} leaves the combo
            // hidden, while {"", "A"} shows it bound to the whole list, including the empty entry.
            StatesList.Visible = false;
            StatesList.DataSource = null;
            if (states != null)
            {
                foreach (var st in states)
                {
                    if (!String.IsNullOrEmpty(st))
                    {
                        StatesList.Visible = true;
                        StatesList.DataSource = states;
                        break;
                    }
                }
            }
        }

        public void SetCountries(ICollection<Country> countries)
        {
            CountriesBinding.DataSource = countries;
            cbCountries.DataSource = CountriesBinding;
            // Values are the wmo3 codes, which is what SetSelectedCountry matches on; the display
            // column comes from the presenter, so the presenter must already be attached.
            cbCountries.ValueMember = "wmo3";
            cbCountries.DisplayMember = _presenter.GetDisplayMember();
        }

        public void SetSelectedCountry(Country selectedCountry)
        {
            if (selectedCountry != null)
            {
                // A null country leaves the current selection unchanged.
                cbCountries.SelectedValue = selectedCountry.wmo3;
            }
        }

        public void SetCities(List<ILocation> locations)
        {
            LocationsGrid.BeginUpdate();
            // Assigning DataSource raises InitializeLayout, whose SetVisibility hides PCode; the
            // check below must therefore come after this assignment to have the final say on PCode
            // visibility.
            LocationsGrid.DataSource = locations;
            LocationsGrid.EndUpdate();
            LocationsGrid.DisplayLayout.Bands[0].Columns["PCode"].Hidden = true;
            // One location with a non-empty PCode is enough to show the column, so the loop stops
            // at the first one.
            foreach (ILocation l in locations)
            {
                if (!String.IsNullOrEmpty(l.PCode))
                {
                    LocationsGrid.DisplayLayout.Bands[0].Columns["PCode"].Hidden = false;
                    break;
                }
            }
        }

        #endregion

        private void showInContainingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the active row rather than the selected one, and casts its bound object to the
            // concrete Location type.
            Location location = (Location) LocationsGrid.Rows[LocationsGrid.ActiveRow.Index].ListObject;
            _presenter.ShowInFolder(location);
        }

        private void filter_TextChanged(object sender, EventArgs e)
        {
            // Waits 500 ms instead of filtering on every keystroke; the Tick handler does the
            // actual filtering.
            filterTimer.Interval = 500;
            filterTimer.Enabled = true;
        }

        private void filterTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so one arming yields one filter pass. The state argument is null when
            // the states combo has no selection or no data source.
            filterTimer.Enabled = false;
            SetCities(_presenter.FilterCities(filter.Text, (string) StatesList.SelectedItem));
        }

        private void StatesList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Clearing a non-empty box fires TextChanged, which arms filterTimer, so a filter pass
            // with empty text and the chosen state follows 500 ms later.
            filter.Text = "";
            List<ILocation> locations = _presenter.GetCitiesForState((string) StatesList.SelectedItem);
            SetCities(locations);
        }

        private void SetSelectedCity()
        {
            _presenter.PropagadeSelectedCity((Location) _last);
        }

        private void cbCountries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SelectedCountriesChanged();
        }

        private void SelectedCountriesChanged()
        {
            // The text is cleared before the presenter call, so any filter pass this arms runs
            // with empty text.
            filter.Text = "";
            _presenter.CountrySelected((Country) cbCountries.SelectedItem);
        }

        public void SetSelectedLocation(ILocation sel)
        {
            if (sel != null)
            {
                if (LocationsGrid.Rows.Count > 0)
                {
                    int i;
                    // Linear scan that compares IDs and casts each row's object to Location. The
                    // first match is selected and activated. With a null argument, an empty grid
                    // or no match, the grid is left as it is.
                    for (i = 0; i <= LocationsGrid.Rows.Count - 1; i++)
                    {
                        Location l = (Location) LocationsGrid.Rows[i].ListObject;
                        if (l.ID == sel.ID)
                        {
                            LocationsGrid.Rows[i].Selected = true;
                            LocationsGrid.Rows[i].Activate();
                            return;
                        }
                    }
                }
            }
        }

        private void LocationListView_Enter(object sender, EventArgs e)
        {
            _presenter.ViewIsEntered();
        }

        private void ultraGrid1_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            RowIsSelected(e);
        }

        private void RowIsSelected(Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Rows with a negative index are ignored, so _last and the presenter keep the previous
            // location.
            if (e.Cell.Row.Index >= 0)
            {
                _last = (ILocation) LocationsGrid.Rows[e.Cell.Row.Index].ListObject;
                SetSelectedCity();
            }
        }

        private void SetHAlignRight(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e, string column)
        {
            e.Layout.Bands[0].Columns[column].CellAppearance.TextHAlign = HAlign.Right;
        }

        private void LocationsGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            LocationsGrid.BeginUpdate();
            SetVisibility();
            SetDisplayOrder();
            SetColWidths();
            // Replaces the designer's EditAndSelectText, so a click selects the whole row instead
            // of editing the cell.
            LocationsGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            SetFormat(e);

            LocationsGrid.EndUpdate();
        }

        private void LocationsGrid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // From and To show GSTart and GEnd only when isWmo is true and the year is above 1950;
            // otherwise they are blank. Example: GSTart 1961 with an empty WmoId gives From =
            // 1961, while 1950 gives an empty From because the test is strictly greater.
            bool isAWmoCity = isWmo(e);
            if ((int) e.Row.Cells["GSTart"].Value > 1950 & isAWmoCity)
            {
                e.Row.Cells["From"].Value = e.Row.Cells["GSTart"].Value;
            }
            else
            {
                e.Row.Cells["From"].Value = "";
            }

            if ((int) e.Row.Cells["GEnd"].Value > 1950 & isAWmoCity)
            {
                e.Row.Cells["To"].Value = e.Row.Cells["GEnd"].Value;
            }
            else
            {
                e.Row.Cells["To"].Value = "";
            }
        }

        private static bool isWmo(Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            bool isAWmoCity;
            try
            {
                // True only when the WmoId cell holds null or an empty string; any exception from
                // the key lookup or the string cast, such as one from a non-string value, makes it
                // false.
                isAWmoCity = String.IsNullOrEmpty((string) e.Row.Cells["WmoId"].Value);
            }
            catch (Exception)
            {
                isAWmoCity = false;
            }
            return isAWmoCity;
        }

        private void SetSortComparerToDouble(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e, string column)
        {
            e.Layout.Bands[0].Columns[column].SortComparer = new DoubleComparer();
        }

        private void SetColumnsFormat(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e, string column,
                                      string format)
        {
            e.Layout.Bands[0].Columns[column].Format = format;
        }


        private void btnNew_Click(object sender, EventArgs e)
        {
            // The steps below run only after ShowInterpolation returns.
            CreateView createView = MeteoIoC.Resolve<CreateView>();
            createView.ShowInterpolation(this);
            SetHelpId message = new SetHelpId();
            // The help id is published through DomainEvents. Afterwards the presenter reloads the
            // cities model and pushes the selected country back into the view.
            message.Id = "4030";
            DomainEvents.Raise(message);
            _presenter.RefreshCitiesModel();
            _presenter.RefreshSelectedCountryInView();
        }

        public void ShowInterpolationButton(bool withInterpolation)
        {
            btnNew.Visible = withInterpolation;
        }

        private void CitiesBinding_CurrentChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// The CellClickAction set here is replaced by RowSelect in LocationsGrid_InitializeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListView));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.filter = new System.Windows.Forms.TextBox();
            this.cbCountries = new System.Windows.Forms.ComboBox();
            this.StatesList = new System.Windows.Forms.ComboBox();
            this.showInContainingFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CountriesBinding = new System.Windows.Forms.BindingSource(this.components);
            this.CitiesBinding = new System.Windows.Forms.BindingSource(this.components);
            this.filterTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.LocationsGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraCalcManager1 = new Infragistics.Win.UltraWinCalcManager.UltraCalcManager(this.components);
            this.reselectTimer = new System.Windows.Forms.Timer(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CountriesBinding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CitiesBinding)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocationsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalcManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.filter);
            this.groupBox5.Controls.Add(this.cbCountries);
            this.groupBox5.Controls.Add(this.StatesList);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // filter
            // 
            resources.ApplyResources(this.filter, "filter");
            this.filter.Name = "filter";
            this.filter.TextChanged += new System.EventHandler(this.filter_TextChanged);
            // 
            // cbCountries
            // 
            resources.ApplyResources(this.cbCountries, "cbCountries");
            this.cbCountries.FormattingEnabled = true;
            this.cbCountries.Name = "cbCountries";
            this.cbCountries.SelectionChangeCommitted += new System.EventHandler(this.cbCountries_SelectionChangeCommitted);
            // 
            // StatesList
            // 
            this.StatesList.FormattingEnabled = true;
            resources.ApplyResources(this.StatesList, "StatesList");
            this.StatesList.Name = "StatesList";
            this.StatesList.SelectionChangeCommitted += new System.EventHandler(this.StatesList_SelectionChangeCommitted);
            // 
            // showInContainingFolderToolStripMenuItem
            // 
            this.showInContainingFolderToolStripMenuItem.Name = "showInContainingFolderToolStripMenuItem";
            resources.ApplyResources(this.showInContainingFolderToolStripMenuItem, "showInContainingFolderToolStripMenuItem");
            this.showInContainingFolderToolStripMenuItem.Click += new System.EventHandler(this.showInContainingFolderToolStripMenuItem_Click);
            // 
            // CitiesBinding
            // 
            // No Sort here: CitiesBinding holds no list, and Mono's BindingSource throws on sorting one.
            this.CitiesBinding.CurrentChanged += new System.EventHandler(this.CitiesBinding_CurrentChanged);
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnNew);
            this.groupBox1.Controls.Add(this.LocationsGrid);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // LocationsGrid
            // 
            this.LocationsGrid.CalcManager = this.ultraCalcManager1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            this.LocationsGrid.DisplayLayout.Appearance = appearance5;
            this.LocationsGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            this.LocationsGrid.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            this.LocationsGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            this.LocationsGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.LocationsGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.LocationsGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.LocationsGrid.DisplayLayout.Override.ActiveCellAppearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.LocationsGrid.DisplayLayout.Override.ActiveRowAppearance = appearance2;
            this.LocationsGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.LocationsGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            appearance3.BorderColor = System.Drawing.Color.LightGray;
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.LocationsGrid.DisplayLayout.Override.CellAppearance = appearance3;
            this.LocationsGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.LocationsGrid.DisplayLayout.Override.CellPadding = 0;
            this.LocationsGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            this.LocationsGrid.DisplayLayout.Override.RowAlternateAppearance = appearance9;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            this.LocationsGrid.DisplayLayout.Override.RowAppearance = appearance4;
            this.LocationsGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.LocationsGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(213)))), ((int)(((byte)(226)))));
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            this.LocationsGrid.DisplayLayout.Override.SelectedRowAppearance = appearance10;
            this.LocationsGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.LocationsGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.LocationsGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.LocationsGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.LocationsGrid, "LocationsGrid");
            this.LocationsGrid.Name = "LocationsGrid";
            this.LocationsGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.LocationsGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.LocationsGrid_InitializeLayout);
            this.LocationsGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.LocationsGrid_InitializeRow);
            this.LocationsGrid.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ultraGrid1_ClickCell);
            // 
            // ultraCalcManager1
            // 
            this.ultraCalcManager1.ContainingControl = this;
            // 
            // ListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Name = "ListView";
            this.Enter += new System.EventHandler(this.LocationListView_Enter);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CountriesBinding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CitiesBinding)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LocationsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalcManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region custom layout
        private void SetDisplayOrder()
        {
            // index goes from 0 for Name to 10 for FileName. State gets position 2 but
            // SetVisibility hides it, so the visible order is Name, PCode, G, Tm, From, To, Lat,
            // Lon, DSource, FileName.
            int index = 0;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Name"].Header.VisiblePosition = index++;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = Resources.Standort;
            LocationsGrid.DisplayLayout.Bands[0].Columns["PCode"].Header.VisiblePosition = index++;
            LocationsGrid.DisplayLayout.Bands[0].Columns["PCode"].Header.Caption = Resources.zipcode;
            LocationsGrid.DisplayLayout.Bands[0].Columns["State"].Header.VisiblePosition = index++;
            LocationsGrid.DisplayLayout.Bands[0].Columns["State"].Header.Caption = Resources.Bundesland;
            LocationsGrid.DisplayLayout.Bands[0].Columns["G"].Header.VisiblePosition = index++;
            LocationsGrid.DisplayLayout.Bands[0].Columns["G"].Header.Caption = "[kWh/m²a]";
            LocationsGrid.DisplayLayout.Bands[0].Columns["Tm"].Header.VisiblePosition = index++;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Tm"].Header.Caption = "[°C]";
            LocationsGrid.DisplayLayout.Bands[0].Columns["From"].Header.Caption = Resources.Zeitraum_Von;
            LocationsGrid.DisplayLayout.Bands[0].Columns["From"].Header.VisiblePosition = index++;
            LocationsGrid.DisplayLayout.Bands[0].Columns["To"].Header.Caption = Resources.Zeitraum_Bis;
            LocationsGrid.DisplayLayout.Bands[0].Columns["To"].Header.VisiblePosition = index++;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Lat"].Header.VisiblePosition = index++;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Lat"].Header.Caption = Resources.Latitude;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Lon"].Header.VisiblePosition = index++;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Lon"].Header.Caption = Resources.Longitude;
            LocationsGrid.DisplayLayout.Bands[0].Columns["DSource"].Header.VisiblePosition = index++;
            LocationsGrid.DisplayLayout.Bands[0].Columns["DSource"].Header.Caption = Resources.Datasource;
            LocationsGrid.DisplayLayout.Bands[0].Columns["FileName"].Header.VisiblePosition = index;
            LocationsGrid.DisplayLayout.Bands[0].Columns["FileName"].Header.Caption = Resources.Filename;
        }

        private void SetFormat(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The grid's calc manager computes G from the hidden Gm column. Example: Gm 1234567
            // gives 1234.567, which the #### format shows as 1235; a G of 0 shows as an empty cell
            // under that format.
            e.Layout.Bands[0].Columns["G"].Formula = "[Gm]/1000";
            SetColumnsFormat(e, "G", "####");
            // Sorting on the numeric columns G, Tm, Lat and Lon goes through DoubleComparer.
            SetSortComparerToDouble(e, "G");
            SetHAlignRight(e, "G");

            // Example: Tm 12.34 shows as 12.3, and with the format below Lat 48.1372 shows as
            // 48.14.
            SetColumnsFormat(e, "Tm", "#,#0.0");
            SetSortComparerToDouble(e, "Tm");
            SetHAlignRight(e, "Tm");

            SetColumnsFormat(e, "Lat", "#,##0.00");
            SetSortComparerToDouble(e, "Lat");
            SetHAlignRight(e, "Lat");

            SetColumnsFormat(e, "Lon", "#,##0.00");
            SetSortComparerToDouble(e, "Lon");
            SetHAlignRight(e, "Lon");

            SetHAlignRight(e, "From");
            SetHAlignRight(e, "To");
            SetHAlignRight(e, "DSource");
            SetHAlignRight(e, "PCode");
        }

        private void SetColWidths()
        {
            // The designer sets AutoFitStyle.ResizeAllColumns, which scales columns to the grid
            // width, so these widths act as proportions rather than fixed sizes.
            LocationsGrid.DisplayLayout.Bands[0].Columns["To"].Width = 35;
            LocationsGrid.DisplayLayout.Bands[0].Columns["From"].Width = 35;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Lat"].Width = 55;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Lon"].Width = 55;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Tm"].Width = 35;
            LocationsGrid.DisplayLayout.Bands[0].Columns["G"].Width = 50;
        }

        private void SetVisibility()
        {
            // Gm feeds the G formula, and GEnd and the row's start year feed To and From, so these
            // columns stay in the band but are hidden.
            LocationsGrid.DisplayLayout.Bands[0].Columns["Gm"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Country"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["State"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["TZone"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["TStart"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["TEnd"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["GEnd"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["GStart"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Fm"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["WmoId"].Hidden = true;
            // Hidden on every layout; SetCities shows it again when any location has a postal
            // code.
            LocationsGrid.DisplayLayout.Bands[0].Columns["PCode"].Hidden = true;
            LocationsGrid.DisplayLayout.Bands[0].Columns["DSource"].Hidden = false;
            LocationsGrid.DisplayLayout.Bands[0].Columns["Alt"].Hidden = true;
        }

        #endregion
    }
}
