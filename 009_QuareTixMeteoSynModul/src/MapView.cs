/*
 * A WinForms control that shows a map in an embedded browser beside country, state and location
 * pickers and a postal code search. User actions go to a MapPresenter, and the presenter sends
 * lists and selections back through the public setters. Because the control is the browser's
 * ObjectForScripting, the page's script can call its public methods, while messages on the Script
 * message bus run as script functions in the page. ListenToMapLoadCompleted is a one-shot flag: a
 * country change or going online sets it, and MapLoadCompleted clears it after applying the
 * country bounds and selected city. AttachPresenter must run first, because most handlers use
 * _presenter without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuareTix.MeteoSynModul
{
    public class MapView : UserControl, IView
    {
        private MapPresenter _presenter;
        /// <summary>
        /// MapLoadCompleted acts only while this is true and then clears it, so only one map load
        /// per country change or reconnect applies bounds.
        /// </summary>
        public bool ListenToMapLoadCompleted;

        private IContainer components;
        private ComboBox cbCountries;
        private TextBox search;
        private Label label2;
        private GroupBox groupBox1;
        private BindingSource CountriesBinding;
        private BindingSource CitiesBinding;
        private Timer filterTimer;
        private ComboBox cbStates;
        private ListBox LocationList;
        private TextBox tbPlzSearch;
        private Button btnPlzSearch;
        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private ContextMenuStrip LocationsContextMenu;
        private ToolStripMenuItem showInFolder;
        private WebBrowser mapBrowser;
        private PictureBox waitImg;
        private Button btnCheckConnection;
        private Timer timer1;
        private Button btnNew;

        public MapView()
        {
            ListenToMapLoadCompleted = true;
            InitializeComponent();
            // The handler may be raised off the UI thread, which ExeCuteScript handles;
            // btnNew_Click detaches it for a while.
            MessageBus<Script>.Instance.MessageReceiver += ExeCuteScript;
            GuiConfigurator.Instance.ConfigureControls(this);

            // This exposes the public methods of this control to the page's script as
            // window.external.
            mapBrowser.ObjectForScripting = this;

            // With the "local" toggle on, the browser loads the map page at once and shows script
            // errors instead of suppressing them.
            if (FeatureToggle.IsOn("local"))
            {
                mapBrowser.Url=new Uri("http://maps.example/map");
                mapBrowser.ScriptErrorsSuppressed = false;
            }
        }

        public void AttachPresenter(MapPresenter presenter)
        {
            _presenter = presenter;
            mapBrowser.ObjectForScripting = this;
        }

        /// <summary>
        /// The location string is parsed by MapBrowserLocation, and its city is handed to the
        /// presenter to mark nearby cities.
        /// </summary>
        public void GetNearest(string location)
        {
            var browserLocation = new MapBrowserLocation(location);                
            Location city = browserLocation.city;
            _presenter.MarkNearestCities(city);
        }

        public void InitMap()
        {
        }

        /// <summary>
        /// The text is wrapped in a Notice and raised as a domain event, not shown by this control.
        /// </summary>
        public void Notify(string message)
        {
            var m = new Notice();
            m.Message = message;
            DomainEvents.Raise(m);
        }

        public void SelectedLocation(string id)
        {
            _presenter.GetCity(id);
        }

        public void SetActualBorders(string jsBborder)
        {
            _presenter.SetActualBorders(jsBborder);
        }

        /// <summary>
        /// The same list feeds both the binding source and the list box; the "ID" value member is
        /// what SetSelectedLocation matches against.
        /// </summary>
        public void SetCities(IList<ILocation> cities)
        {
            CitiesBinding.DataSource = cities;

            LocationList.DataSource = cities;
            LocationList.ValueMember = "ID";
            LocationList.DisplayMember = "Name";
        }

        /// <summary>
        /// The combo box is bound through CountriesBinding with wmo3 as its value, which
        /// SetSelectedCountry selects by; the presenter chooses which property is displayed.
        /// </summary>
        public void SetCountries(List<Country> countries)
        {            
            CountriesBinding.DataSource = countries;
            cbCountries.DataSource = CountriesBinding;
            cbCountries.ValueMember = "wmo3";
            cbCountries.DisplayMember = _presenter.GetDisplayMember();
        }

        /// <summary>
        /// The box is hidden and unbound first, then shown only if some entry is non-empty; ["",
        /// ""] leaves it hidden, while ["", "North"] shows both entries.
        /// </summary>
        public void SetStates(List<string> states)
        {
            cbStates.Visible = false;
            cbStates.DataSource = null;

            if (states == null) return;

            for (int i = 0; i < states.Count; i++)
            {
                if (!string.IsNullOrEmpty(states[i]))
                {
                    cbStates.Visible = true;
                    cbStates.DataSource = states;
                    return;
                }
            }
        }

        /// <summary>
        /// The steps run in order: apply the country bounds, clear the flag so later load events
        /// are ignored, then push the list's current city.
        /// </summary>
        public void MapLoadCompleted()
        {
            if (_presenter == null)
                return;

            if (!ListenToMapLoadCompleted) return;

            _presenter.SetBoundingForSelectedCountry();
            ListenToMapLoadCompleted = false;
            SetSelectedCity();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            PostalCodeSearch();
        }

        /// <summary>
        /// The inputs stay disabled until HideBusyImage runs, which SearchSuccess calls.
        /// </summary>
        private void PostalCodeSearch()
        {
            ShowBusyImage();

            var country = (Country)cbCountries.SelectedItem;
            _presenter.PostalCodeSearch(country, tbPlzSearch.Text);
        }

        /// <summary>
        /// When raised from another thread, the call is queued onto the UI thread with BeginInvoke;
        /// in both paths the script runs only if a document is loaded and the control is visible,
        /// otherwise the message is dropped.
        /// </summary>
        private void ExeCuteScript(object sender, MessageBusEventArgs<Script> e)
        {
            if (InvokeRequired)
            {
                MethodInvoker method = () =>
                {
                    if (mapBrowser.Document != null)
                    {
                        if (Visible)
                        {
                            mapBrowser.Document.InvokeScript(e.Message.Command, e.Message.Args);
                        }
                    }


                };

                BeginInvoke(method);
                return;
            }

            if (mapBrowser.Document != null)
            {
                if (Visible)
                {
                    mapBrowser.Document.InvokeScript(e.Message.Command, e.Message.Args);
                }
            }
        }

        private void LocationListChanged(object sender, EventArgs e)
        {
            SetSelectedCity();
        }

        private void SearchTextChanged(object sender, EventArgs e)
        {
            // This overrides the designer's 200 ms interval, so filtering waits at least 500 ms
            // after typing.
            filterTimer.Interval = 500;
            filterTimer.Enabled = true;
        }

        private void FilterTimerTick(object sender, EventArgs e)
        {
            // Disabling first makes each arming produce a single filter pass.
            filterTimer.Enabled = false;

            // Setting the text to "ok" raises TextChanged and re-arms the timer, so a second pass
            // filters with "ok".
            if (search.Text == "SmokeTest")
            {
                search.Text = "ok";
            }

            //set for local use
            if (search.Text == "#local")
            {
                mapBrowser.Url = new Uri("http://maps.example/map");
            }

            // The selected state is null when none is chosen.
            SetCities(_presenter.FilterCities(search.Text, (string)cbStates.SelectedItem));
        }


        private void StatesList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var cities = _presenter.GetCitiesForState((string)cbStates.SelectedItem);
            SetCities(cities);
        }

        private void LocationList_KeyUp(object sender, KeyEventArgs e)
        {
            SetSelectedCity();
        }

        private void SetSelectedCity()
        {
            // An empty list returns early, so the presenter is never given a selection from it.
            if (LocationList.Items.Count <= 0) return;

            var location = (Location)LocationList.SelectedItem;
            _presenter.SetSelectedCity(location);
        }

        public void SetSelectedCountry(Country c)
        {
            // This works because wmo3 is the combo's ValueMember.
            cbCountries.SelectedValue = c.wmo3;
        }

        public void SetInterpolationMode()
        {
            groupBox1.Hide();
        }

        public void SetMapMode()
        {
            groupBox1.Show();
        }

        private void LocationsContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void showInFolder_Click(object sender, EventArgs e)
        {
            _presenter.ShowInFolder((ILocation)LocationList.SelectedItem);
        }

        private void cbCountries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Setting the flag lets the next map load apply this country's bounds; clearing the
            // search text also re-arms the filter timer through TextChanged.
            ListenToMapLoadCompleted = true;
            search.Text = ""; 
            var country = (Country)cbCountries.SelectedItem;
            _presenter.CountrySelected(country.wmo3);            
        }

        public void SetSelectedLocation(ILocation selected)
        {
            // A null selected also throws here, and that exception is swallowed too.
            try
            {
                LocationList.SelectedValue = selected.ID;
            }
            catch (Exception)
            {
                //nothing to do, location not in city list
            }
        }

        public void SearchSuccess()
        {
            HideBusyImage();
        }

        public void SetOffLine()
        {
            mapBrowser.Visible = false;
            btnCheckConnection.Visible = true;
        }

        private void btnCheckConnection_Click(object sender, EventArgs e)
        {
            _presenter.ShowView();
        }

        public void SetOnline()
        {
            mapBrowser.Visible = true;
            btnCheckConnection.Visible = false;
            // Re-arming the flag lets the next completed map load apply bounds and the selected
            // city again.
            ListenToMapLoadCompleted = true;
        }

        private void LocationList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void MapView_Enter(object sender, EventArgs e)
        {
            _presenter.ViewIsEntered();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {            
            if (e.KeyCode == Keys.Return)
            {
                PostalCodeSearch();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off, so each start gives one bounds update, skipped while no
            // presenter is attached.
            timer1.Enabled = false;
            if (_presenter != null)
            _presenter.SetBoundingForSelectedCountry();
        }

        public void HideBusyImage()
        {
            waitImg.Visible = false;
            cbCountries.Enabled = true;
            cbStates.Enabled = true;
            btnPlzSearch.Enabled = true;
            tbPlzSearch.Enabled = true;
        }

        private void ShowBusyImage()
        {
            tbPlzSearch.Enabled = false;
            cbCountries.Enabled = false;
            cbStates.Enabled = false;
            waitImg.Visible = true;
            btnPlzSearch.Enabled = false;
        }

        private void mapBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
          
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // While ShowInterpolation runs, script messages are not run on this map; afterwards
            // the subscription returns and the presenter re-pushes cities, country and location.
            MessageBus<Script>.Instance.MessageReceiver -= ExeCuteScript;

            var cv = MeteoIoC.Resolve<CreateView>();            
            cv.ShowInterpolation(this);

            MessageBus<Script>.Instance.MessageReceiver += ExeCuteScript;

            _presenter.RefreshCitiesModel();
            _presenter.SetSelectedCountryInView();
            _presenter.SetSelectedLocationInView();

            // A SetHelpId event with id "4000" is raised after the view returns.
            var help = new SetHelpId();
            help.Id = "4000";
            DomainEvents.Raise(help);
        }

        public void ShowInterpolationButton(bool withInterpolation)
        {
            if (withInterpolation)
            {
                btnNew.Visible = true;
            }
            else
            {
                btnNew.Visible = false;
            }
        }

        private void cbCountries_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void MapView_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// components owns the context menu, both binding sources and both timers, so disposing it
        /// releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and text come from the resource file through ApplyResources, and every event
        /// handler above is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MapView));
            this.cbCountries = new ComboBox();
            this.search = new TextBox();
            this.label2 = new Label();
            this.groupBox1 = new GroupBox();
            this.btnNew = new Button();
            this.LocationList = new ListBox();
            this.LocationsContextMenu = new ContextMenuStrip(this.components);
            this.showInFolder = new ToolStripMenuItem();
            this.groupBox3 = new GroupBox();
            this.waitImg = new PictureBox();
            this.tbPlzSearch = new TextBox();
            this.btnPlzSearch = new Button();
            this.cbStates = new ComboBox();
            this.CountriesBinding = new BindingSource(this.components);
            this.CitiesBinding = new BindingSource(this.components);
            this.filterTimer = new Timer(this.components);
            this.groupBox5 = new GroupBox();
            this.mapBrowser = new WebBrowser();
            this.btnCheckConnection = new Button();
            this.timer1 = new Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.LocationsContextMenu.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.waitImg)).BeginInit();
            ((ISupportInitialize)(this.CountriesBinding)).BeginInit();
            ((ISupportInitialize)(this.CitiesBinding)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbCountries
            // 
            resources.ApplyResources(this.cbCountries, "cbCountries");
            this.cbCountries.FormattingEnabled = true;
            this.cbCountries.Name = "cbCountries";
            this.cbCountries.SelectedIndexChanged += new EventHandler(this.cbCountries_SelectedIndexChanged);
            this.cbCountries.SelectionChangeCommitted += new EventHandler(this.cbCountries_SelectionChangeCommitted);
            // 
            // search
            // 
            resources.ApplyResources(this.search, "search");
            this.search.Name = "search";
            this.search.TextChanged += new EventHandler(this.SearchTextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnNew);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.LocationList);
            this.groupBox1.Controls.Add(this.search);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // LocationList
            // 
            this.LocationList.ContextMenuStrip = this.LocationsContextMenu;
            this.LocationList.FormattingEnabled = true;
            resources.ApplyResources(this.LocationList, "LocationList");
            this.LocationList.Name = "LocationList";
            this.LocationList.Click += new EventHandler(this.LocationListChanged);
            this.LocationList.SelectedIndexChanged += new EventHandler(this.LocationList_SelectedIndexChanged);
            this.LocationList.KeyUp += new KeyEventHandler(this.LocationList_KeyUp);
            // 
            // LocationsContextMenu
            // 
            this.LocationsContextMenu.Items.AddRange(new ToolStripItem[] {
            this.showInFolder});
            this.LocationsContextMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.LocationsContextMenu, "LocationsContextMenu");
            this.LocationsContextMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.LocationsContextMenu_ItemClicked);
            // 
            // showInFolder
            // 
            this.showInFolder.Name = "showInFolder";
            resources.ApplyResources(this.showInFolder, "showInFolder");
            this.showInFolder.Click += new EventHandler(this.showInFolder_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.waitImg);
            this.groupBox3.Controls.Add(this.tbPlzSearch);
            this.groupBox3.Controls.Add(this.btnPlzSearch);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // waitImg
            // 
            resources.ApplyResources(this.waitImg, "waitImg");
            this.waitImg.Name = "waitImg";
            this.waitImg.TabStop = false;
            // 
            // tbPlzSearch
            // 
            resources.ApplyResources(this.tbPlzSearch, "tbPlzSearch");
            this.tbPlzSearch.Name = "tbPlzSearch";
            this.tbPlzSearch.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            // 
            // btnPlzSearch
            // 
            this.btnPlzSearch.AccessibleRole = AccessibleRole.None;
            resources.ApplyResources(this.btnPlzSearch, "btnPlzSearch");
            this.btnPlzSearch.Name = "btnPlzSearch";
            this.btnPlzSearch.UseVisualStyleBackColor = true;
            this.btnPlzSearch.Click += new EventHandler(this.button1_Click);
            // 
            // cbStates
            // 
            this.cbStates.FormattingEnabled = true;
            resources.ApplyResources(this.cbStates, "cbStates");
            this.cbStates.Name = "cbStates";
            this.cbStates.SelectionChangeCommitted += new EventHandler(this.StatesList_SelectionChangeCommitted);
            // 
            // filterTimer
            // 
            this.filterTimer.Interval = 200;
            this.filterTimer.Tick += new EventHandler(this.FilterTimerTick);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = SystemColors.Control;
            this.groupBox5.Controls.Add(this.cbCountries);
            this.groupBox5.Controls.Add(this.cbStates);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // mapBrowser
            // 
            resources.ApplyResources(this.mapBrowser, "mapBrowser");
            this.mapBrowser.Name = "mapBrowser";
            this.mapBrowser.ScrollBarsEnabled = false;
            this.mapBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.mapBrowser_DocumentCompleted);
            // 
            // btnCheckConnection
            // 
            resources.ApplyResources(this.btnCheckConnection, "btnCheckConnection");
            this.btnCheckConnection.Name = "btnCheckConnection";
            this.btnCheckConnection.UseVisualStyleBackColor = true;
            this.btnCheckConnection.Click += new EventHandler(this.btnCheckConnection_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // MapView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnCheckConnection);
            this.Controls.Add(this.mapBrowser);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Name = "MapView";
            this.Load += new EventHandler(this.MapView_Load);
            this.Enter += new EventHandler(this.MapView_Enter);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.LocationsContextMenu.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.waitImg)).EndInit();
            ((ISupportInitialize)(this.CountriesBinding)).EndInit();
            ((ISupportInitialize)(this.CitiesBinding)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
