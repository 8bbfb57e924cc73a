/*
 * A WinForms control for choosing a location, by city or postal-code search within a selected
 * country or by clicking an embedded web map, and handing it to an InterpolationPresenter to
 * create data. AttachPresenter must run before the members that call _presenter, such as
 * SetCountries and ConfigGui. Searches lock the search inputs and show a busy image until the
 * presenter calls HideBusyImage or SearchSuccess. The chosen location is kept in
 * tbSelectedLocation.Tag until OK sends it to CreateWbv. The map page calls back into public
 * members through ObjectForScripting, while presenter messages reach the page as Script messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.MeteoSynModul.Properties;
using log4net;

namespace QuareTix.MeteoSynModul
{
    public class InterpolationView : UserControl, IView
    {
        public static ILog log = LogManager.GetLogger(typeof(InterpolationView));
        private InterpolationPresenter _presenter;
        /// <summary>
        /// One-shot guard for MapLoadCompleted. It is set at construction and by SetOnline, and
        /// cleared after the first call, so repeated map callbacks trigger CountrySelected only
        /// once per online switch.
        /// </summary>
        private bool _listenToMapLoadCompleted;

        private IContainer components;
        private ComboBox cbCountries;
        private GroupBox groupBox5;
        private GroupBox groupBox3;
        private Button btnPlzSearch;
        private BindingSource CountriesBinding;
        private TextBox tbSearch;
        private GroupBox groupBox2;
        private TextBox tbSelectedLocation;
        private TextBox tbPCode;
        private TextBox tbState;
        private Label label4;
        private Label label3;
        private Label label1;
        private WebBrowser mapBrowser;
        private ImportView importView;
        private Label lbProgress;
        private NewProgressBar progressBar;
        private PictureBox waitImg;
        private Button btnCheckConnection;
        private System.Windows.Forms.Timer timer1;
        private Button btnHelp;
        private Button btnCancel;
        private Button btnOk;
        private RadioButton rbCitySearch;
        private RadioButton rbPlz;
        private TextBox MessageContainer;
        private Button btnDatenEingabe;

        public InterpolationView()
        {
            _listenToMapLoadCompleted = true;
            InitializeComponent();
            // Every Script message on the bus is forwarded to the map page's JavaScript by
            // ExeCuteScript.
            MessageBus<Script>.Instance.MessageReceiver += ExeCuteScript;
            GuiConfigurator.Instance.ConfigureControls(this);

            // Exposes this control's public members to script running in the map page.
            mapBrowser.ObjectForScripting = this;
            // Notices raised anywhere in the program are shown in the read-only MessageContainer.
            DomainEvents.Register<Notice>(n => MessageNotifier(n.Message));
            importView.Visible = false;

            if (FeatureToggle.IsOn("freedataimport "))
            {
                btnDatenEingabe.Visible = true;
            }
        }

        private void MessageNotifier(string message)
        {
            try
            {
                // BeginInvoke marshals the update to the UI thread, since notices may arrive from
                // other threads. The text replaces any earlier message rather than appending to
                // it. Any exception, such as when no window handle exists yet, is discarded.
                BeginInvoke((MethodInvoker) (() => MessageContainer.Text = Environment.NewLine + message));
            }
            catch { }
        }

        public void AttachPresenter(InterpolationPresenter presenter)
        {
            _presenter = presenter;
        }

        /// <summary>
        /// Requires an attached presenter, because the display column comes from GetDisplayMember.
        /// The value member is wmo3, which is what SetSelectedCountry and btnOk_Click rely on.
        /// </summary>
        public void SetCountries(ICollection<Country> countries)
        {
            CountriesBinding.Sort = null;
            CountriesBinding.DataSource = countries;
            cbCountries.DataSource = CountriesBinding;
            cbCountries.ValueMember = "wmo3";
            cbCountries.DisplayMember = _presenter.GetDisplayMember();
            // No Sort by the display member: a List<Country> cannot sort, and Mono's BindingSource throws on trying;
            // the countries come ordered by that column from the database.
        }

        private void ExeCuteScript(object sender, MessageBusEventArgs<Script> e)
        {
            try
            {
                // The script call is silently dropped while the control is hidden or before a
                // document has loaded.
                if (Visible && mapBrowser.Document != null)
                {
                    mapBrowser.Document.InvokeScript(e.Message.Command, e.Message.Args);
                }
            }
            catch (InvalidCastException)
            {
                // we need a cast exception the external html 
                // (this happens if the html of external page is not parseable into an ActiveX Intance)
            }
        }

        public void SelectedLocation(string id)
        {
            _presenter.SelectedLocation(id);
            // Enables OK, since a location now exists.
            btnOk.Enabled = true;
        }

        private void ClearTextFields()
        {
            tbSelectedLocation.Text = string.Empty;
            tbPCode.Text = string.Empty;
            tbState.Text = string.Empty;

            // Clearing Tag makes btnOk_Click skip creation, so a location from an earlier search
            // can't be reused.
            tbSelectedLocation.Tag = null;
        }

        private void BtnPlzSearchClick(object sender, EventArgs e)
        {
            Search();
        }

        private void Search()
        {
            // Empty search text does nothing. The postal-code radio button selects
            // PostalCodeSearch; otherwise CitySearch runs, which is the default because
            // rbCitySearch starts checked.
            if (!string.IsNullOrEmpty(tbSearch.Text))
            {
                if (rbPlz.Checked)
                    PostalCodeSearch();
                else
                    CitySearch();
            }
        }

        private void CitySearch()
        {
            ClearTextFields();
            // Locks the country box, the search box and the search button until the presenter
            // calls HideBusyImage.
            ShowBusyImage();
            var country = (Country) cbCountries.SelectedItem;
            _presenter.CitySearch(country, tbSearch.Text);
        }

        private void PostalCodeSearch()
        {
            ClearTextFields();
            ShowBusyImage();
            var country = (Country)cbCountries.SelectedItem;
            _presenter.PostalCodeSearch(country, tbSearch.Text);
        }

        public void SetLocation(ILocation location)
        {
            EnableLocationFields();
            tbSelectedLocation.Text = location.Name;
            // The object stored in Tag is what btnOk_Click later casts to Location and completes.
            tbSelectedLocation.Tag = location;
        }

        public void MapLoadCompleted()
        {
            // Calls arriving before AttachPresenter are ignored and don't consume the one-shot
            // flag.
            if(_presenter != null && _listenToMapLoadCompleted)
            {
                _presenter.CountrySelected();
                _listenToMapLoadCompleted = false;
            }
        }

        public void NewMapLocationClicked(string newloc)
        {
            EnableLocationFields();
            _presenter.NewMapLocation(newloc);
            btnOk.Enabled = true;
            tbSelectedLocation.Focus();
        }

        public void SetSelectedCountry(string selectedCountry)
        {
            if (!string.IsNullOrEmpty(selectedCountry))
            {
                // Selects by wmo3 code. Null or empty leaves the current selection unchanged.
                cbCountries.SelectedValue = selectedCountry;
            }
        }

        public void ReportProcess(int progressPercentage, string s)
        {
            progressBar.Visible = true;
            progressBar.Value = progressPercentage;
            lbProgress.Text = s;
        }

        public void CreateCompleted()
        {
            progressBar.Visible = false;
            progressBar.Value = 0;
            lbProgress.Text = "";
        }

        public void SearchSuccess()
        {
            waitImg.Visible = false;
        }

        public void SetOffLine()
        {
            mapBrowser.Visible = false;
            btnCheckConnection.Visible = true;
        }

        public void SetOnline()
        {
            mapBrowser.Visible = true;
            btnCheckConnection.Visible = false;
            // Re-arms the flag so the next MapLoadCompleted asks the presenter for the country
            // again.
            _listenToMapLoadCompleted = true;

            if (FeatureToggle.IsOn("local"))
            {
               // With a German UI culture, for example, the language is "de" and the map loads
               // ".../map/lang/de/new".
               string lang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                string url = string.Format("http://maps.example/map/lang/{0}/new", lang);
                mapBrowser.Url = new Uri(url);
                mapBrowser.Refresh();
            }
        }

        private void BtnCheckConnectionClick(object sender, EventArgs e)
        {
            _presenter.ShowView();
        }

        private void TbSearchPhrase(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Search();
            }
        }

        /// <summary>
        /// DocumentCompleted starts this 4000 ms timer. Disabling it first makes each tick fire
        /// once, so CountrySelected runs four seconds after every page load, independently of the
        /// MapLoadCompleted guard.
        /// </summary>
        private void Timer1Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            _presenter.CountrySelected();
        }

        /// <summary>
        /// Undoes ShowBusyImage. SearchSuccess hides only the image and leaves the inputs locked.
        /// </summary>
        public void HideBusyImage()
        {
            waitImg.Visible = false;
            cbCountries.Enabled = true;
            btnPlzSearch.Enabled = true;
            tbSearch.Enabled = true;
        }

        private void ShowBusyImage()
        {
            waitImg.Visible = true;
            cbCountries.Enabled = false;
            btnPlzSearch.Enabled = false;
            tbSearch.Enabled = false;
        }

        private void mapBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            timer1.Enabled = true;
        }

        public void SetBrowserUri(string url)
        {
            var myUri = new Uri(url);
            mapBrowser.Url = myUri;
        }

        /// <summary>
        /// Only the first result is used, so the list must hold at least one entry. The state field
        /// is left untouched.
        /// </summary>
        public void SetPostalCodeSearchResult(IList<ILocation> foundLocations)
        {
            var dummyLocation = foundLocations[0];
            EnableLocationFields();
            tbSelectedLocation.Text = dummyLocation.Name;
            tbSelectedLocation.Tag = dummyLocation;
            tbPCode.Text = dummyLocation.PCode;
            btnOk.Enabled = true;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            DomainEvents.Raise(new ShowHelpId {Id = "4030"});
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _presenter.CloseParent();
        }

        /// <summary>
        /// Validation order: an empty name highlights the field and stops; a null Tag does nothing;
        /// a missing country shows a message. Otherwise the form's name, state and postal code
        /// overwrite the stored location's values before CreateWbv.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            log.Debug("start creating data");
            if (string.IsNullOrEmpty(tbSelectedLocation.Text))
            {
                log.Debug("SelectedLocation text is empty");
                tbSelectedLocation.Focus();
                tbSelectedLocation.BackColor = Color.LightBlue;
                return;
            }

            if (tbSelectedLocation.Tag != null)
            {
                // The cast requires the stored ILocation to be a Location; any other
                // implementation throws here.
                var location = (Location)tbSelectedLocation.Tag;
                var country = (Country) cbCountries.SelectedItem;
                if (country != null)
                {
                    // For example, a selected country whose wmo3 is "CHE" sets Country to "CHE";
                    // GStart and GEnd are always reset to 0.
                    location.Country = country.wmo3;
                    location.DSource = "Meteonorm 6.1 (i)";
                    location.GStart = 0;
                    location.GEnd = 0;
                    location.State = tbState.Text;
                    location.PCode = tbPCode.Text;
                    location.Name = tbSelectedLocation.Text;
                    log.Debug("call create wbv for loc" + location);
                    _presenter.CreateWbv(location);
                }
                else {
                    log.Debug("country is null");
                    MessageBox.Show(Resources.no_country_selected);
                }
            }
        }

        /// <summary>
        /// Resets the form to its start state: empty fields, location inputs disabled and OK off
        /// until a location is chosen. It also passes the current UI culture to the presenter.
        /// </summary>
        public void ConfigGui()
        {
            ClearTextFields();
            tbSearch.Text = string.Empty;
            btnOk.Enabled = false;
            DisableLocationFields();

            tbSelectedLocation.Text = "";
            tbPCode.Text = "";
            tbState.Text = "";

            _presenter.CultureInfo = Thread.CurrentThread.CurrentUICulture;
        }

        private void DisableLocationFields()
        {
            tbSelectedLocation.Enabled = false;
            tbState.Enabled = false;
            tbPCode.Enabled = false;
        }

        private void EnableLocationFields()
        {
            tbSelectedLocation.Enabled = true;
            tbState.Enabled = true;
            tbPCode.Enabled = true;
        }

        public void ClearMessageContainer()
        {
            MessageContainer.Text = "";
        }

        private void cbCountries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            _presenter.CountrySelected(cbCountries.SelectedItem as Country);
        }

        private void tbSelectedLocation_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release sends the edited name to the presenter, keeping the map popup text
            // in step with the field.
            _presenter.SetTextInPopup(tbSelectedLocation.Text);
        }

        public void RefreshMapBrowser()
        {
            mapBrowser.Refresh();
        }

        private void btnDatenEingabe_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the BindingSource and the timer, so both are released here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout comes from localized resources. The map starts at a fixed URL with script errors,
        /// the context menu and scroll bars suppressed. The timer interval is 4000 ms, and city
        /// search is the default mode.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(InterpolationView));
            cbCountries = new ComboBox();
            groupBox5 = new GroupBox();
            groupBox3 = new GroupBox();
            rbCitySearch = new RadioButton();
            rbPlz = new RadioButton();
            waitImg = new PictureBox();
            tbSearch = new TextBox();
            btnPlzSearch = new Button();
            CountriesBinding = new BindingSource(components);
            groupBox2 = new GroupBox();
            lbProgress = new Label();
            progressBar = new NewProgressBar();
            label4 = new Label();
            label3 = new Label();
            label1 = new Label();
            tbPCode = new TextBox();
            tbState = new TextBox();
            tbSelectedLocation = new TextBox();
            mapBrowser = new WebBrowser();
            importView = new ImportView();
            btnCheckConnection = new Button();
            timer1 = new System.Windows.Forms.Timer(components);
            btnHelp = new Button();
            btnCancel = new Button();
            btnOk = new Button();
            MessageContainer = new TextBox();
            btnDatenEingabe = new Button();
            groupBox5.SuspendLayout();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)waitImg).BeginInit();
            ((ISupportInitialize)CountriesBinding).BeginInit();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // cbCountries
            // 
            resources.ApplyResources(cbCountries, "cbCountries");
            cbCountries.FormattingEnabled = true;
            cbCountries.Name = "cbCountries";
            cbCountries.SelectionChangeCommitted += cbCountries_SelectionChangeCommitted;
            // 
            // groupBox5
            // 
            groupBox5.BackColor = SystemColors.Control;
            groupBox5.Controls.Add(cbCountries);
            resources.ApplyResources(groupBox5, "groupBox5");
            groupBox5.Name = "groupBox5";
            groupBox5.TabStop = false;
            // 
            // groupBox3
            // 
            groupBox3.BackColor = SystemColors.Control;
            groupBox3.Controls.Add(rbCitySearch);
            groupBox3.Controls.Add(rbPlz);
            groupBox3.Controls.Add(waitImg);
            groupBox3.Controls.Add(tbSearch);
            groupBox3.Controls.Add(btnPlzSearch);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // rbCitySearch
            // 
            resources.ApplyResources(rbCitySearch, "rbCitySearch");
            rbCitySearch.Checked = true;
            rbCitySearch.Name = "rbCitySearch";
            rbCitySearch.TabStop = true;
            rbCitySearch.UseVisualStyleBackColor = true;
            // 
            // rbPlz
            // 
            resources.ApplyResources(rbPlz, "rbPlz");
            rbPlz.Name = "rbPlz";
            rbPlz.UseVisualStyleBackColor = true;
            // 
            // waitImg
            // 
            resources.ApplyResources(waitImg, "waitImg");
            waitImg.Name = "waitImg";
            waitImg.TabStop = false;
            // 
            // tbSearch
            // 
            resources.ApplyResources(tbSearch, "tbSearch");
            tbSearch.Name = "tbSearch";
            tbSearch.KeyUp += TbSearchPhrase;
            // 
            // btnPlzSearch
            // 
            btnPlzSearch.AccessibleRole = AccessibleRole.None;
            resources.ApplyResources(btnPlzSearch, "btnPlzSearch");
            btnPlzSearch.Name = "btnPlzSearch";
            btnPlzSearch.UseVisualStyleBackColor = true;
            btnPlzSearch.Click += BtnPlzSearchClick;
            // 
            // CountriesBinding
            // 
            CountriesBinding.Sort = "";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(lbProgress);
            groupBox2.Controls.Add(progressBar);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(tbPCode);
            groupBox2.Controls.Add(tbState);
            groupBox2.Controls.Add(tbSelectedLocation);
            groupBox2.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // lbProgress
            // 
            resources.ApplyResources(lbProgress, "lbProgress");
            lbProgress.Name = "lbProgress";
            // 
            // progressBar
            // 
            resources.ApplyResources(progressBar, "progressBar");
            progressBar.Name = "progressBar";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // tbPCode
            // 
            resources.ApplyResources(tbPCode, "tbPCode");
            tbPCode.Name = "tbPCode";
            // 
            // tbState
            // 
            resources.ApplyResources(tbState, "tbState");
            tbState.Name = "tbState";
            // 
            // tbSelectedLocation
            // 
            resources.ApplyResources(tbSelectedLocation, "tbSelectedLocation");
            tbSelectedLocation.Name = "tbSelectedLocation";
            tbSelectedLocation.KeyUp += tbSelectedLocation_KeyUp;
            // 
            // mapBrowser
            // 
            resources.ApplyResources(mapBrowser, "mapBrowser");
            mapBrowser.IsWebBrowserContextMenuEnabled = false;
            mapBrowser.Name = "mapBrowser";
            mapBrowser.ScriptErrorsSuppressed = true;
            mapBrowser.ScrollBarsEnabled = false;
            mapBrowser.Url = new Uri("http://maps.example/map", UriKind.Absolute);
            mapBrowser.DocumentCompleted += mapBrowser_DocumentCompleted;
            // 
            // importView
            // 
            resources.ApplyResources(importView, "importView");
            importView.Name = "importView";
            // 
            // btnCheckConnection
            // 
            resources.ApplyResources(btnCheckConnection, "btnCheckConnection");
            btnCheckConnection.Name = "btnCheckConnection";
            btnCheckConnection.UseVisualStyleBackColor = true;
            btnCheckConnection.Click += BtnCheckConnectionClick;
            // 
            // timer1
            // 
            timer1.Interval = 4000;
            timer1.Tick += Timer1Tick;
            // 
            // btnHelp
            // 
            resources.ApplyResources(btnHelp, "btnHelp");
            btnHelp.Name = "btnHelp";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += btnHelp_Click;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.Name = "btnOk";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // MessageContainer
            // 
            resources.ApplyResources(MessageContainer, "MessageContainer");
            MessageContainer.Name = "MessageContainer";
            MessageContainer.ReadOnly = true;
            // 
            // btnDatenEingabe
            // 
            resources.ApplyResources(btnDatenEingabe, "btnDatenEingabe");
            btnDatenEingabe.Name = "btnDatenEingabe";
            btnDatenEingabe.UseVisualStyleBackColor = true;
            btnDatenEingabe.Click += btnDatenEingabe_Click;
            // 
            // InterpolationView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnDatenEingabe);
            Controls.Add(MessageContainer);
            Controls.Add(btnHelp);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(btnCheckConnection);
            Controls.Add(mapBrowser);
            Controls.Add(importView);
            Controls.Add(groupBox2);
            Controls.Add(groupBox5);
            Controls.Add(groupBox3);
            Name = "InterpolationView";
            groupBox5.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)waitImg).EndInit();
            ((ISupportInitialize)CountriesBinding).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
