/*
 * Shows a strip of image buttons for the steps of a workflow, plus back and next buttons, and
 * turns clicks into navigation requests. The constructor loads each button's normal, hover and
 * pressed images from configured file paths. It then tags every step button with a page name and
 * registers the step buttons in a dictionary keyed by that tag. The host uses those ids to flag
 * buttons as visible or enabled, calls ArrangeButtons to line up the visible ones, and calls
 * ActivateButton to highlight the current page. Clicks call the GoToNextPage, GoToPreviousPage and
 * GoToSelectedItem delegates, so the host must assign them before the user can click. Back and
 * next disable themselves when clicked, and only SetStatusBtnBack and SetStatusBtnNext turn them
 * on again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.IO;
using System.Text;
using QuareTix.Common;
using Infragistics.Win.Misc;
using QuareTix.PVexpress;
using Configuration = QuareTix.PVSOL.Configuration;

namespace QuareTix.WorkflowManager
{
    public class UcBtnPanel : UserControl, IUcBtnPanel
    {
        #region Member declaration

        /// <summary>
        /// Horizontal gap in pixels that ArrangeButtons leaves between neighbouring visible step
        /// buttons.
        /// </summary>
        private const int BORDER2 = 15;

        /// <summary>
        /// Holds only the step buttons, keyed by their Tag string; btnNext and btnBack are never
        /// added. ArrangeButtons places buttons in the order this dictionary enumerates them.
        /// </summary>
        private readonly Dictionary<string, PanelButtons.ToggleButtonHost> _buttons;

        #endregion Member declaration

        #region Constructor

        ///<summary>
        ///Creates a new instance of a UcBtnPanel
        ///</summary>
        public UcBtnPanel()
        {
            // Must run first, because it creates every button field used below.
            InitializeComponent();
            _buttons = new Dictionary<string, PanelButtons.ToggleButtonHost>();

            //Configuration
            GuiConfig.Instance.ConfigureControls(this);

            // Every UltraButton found in the control, including back and next, ends up 50 pixels
            // high, whatever the designer resources or the configuration set before.
            var buttons = GuiConfig.GetAllControls(this).OfType<UltraButton>();
            foreach (var button in buttons)
            {
                button.Height = 50;
            }

            // The bitmap takes the control's size as it stands after InitializeComponent. The
            // header image is drawn unscaled at offset (3, 0), and the whole bitmap is then
            // stretched to fit. Unlike the other image paths, this one is not checked first, so
            // the header file must exist or construction fails.
            var bmp = new Bitmap(Width, Height);
            using (var gs = Graphics.FromImage(bmp))
            {
                var capp = new Bitmap(Configuration.ConfigInfo.ImageHeaderPath);
                gs.DrawImage(capp, new Point(3, 0));
            }
            BackgroundImage = bmp;
            BackgroundImageLayout = ImageLayout.Stretch;

            // When the company logo file is missing, the image from the designer resources stays
            // in place.
            btnLogo.Visible = Configuration.ProgramInfo.CompanyLogoVisible;
            if (File.Exists(Configuration.ConfigInfo.ImageCompanyTopPath))
                btnLogo.Image = new Bitmap(Configuration.ConfigInfo.ImageCompanyTopPath);

            //Zuweisung der Images zu den Buttons
            AddImageToButton(btnNext, Configuration.ConfigInfo.ImageNextPath);

            AddImageToButton(btnBack, Configuration.ConfigInfo.ImageBackPath);

            // btnStart and btnWelcome use the same image set.
            AddImageToButton(btnStart, Configuration.ConfigInfo.ImageWelcomePath);

            AddImageToButton(btnWelcome, Configuration.ConfigInfo.ImageWelcomePath);
            AddImageToButton(btnProject, Configuration.ConfigInfo.ImageProjectSelection);
            AddImageToButton(btnModules, Configuration.ConfigInfo.ImageModulPath);
            AddImageToButton(btnProjectData, Configuration.ConfigInfo.ImageProjectdataPath);
            AddImageToButton(btnSimulation, Configuration.ConfigInfo.ImageSimulationPath);
            AddImageToButton(btnInverters, Configuration.ConfigInfo.ImageModulVerschaltungPath);
            AddImageToButton(btnResults, Configuration.ConfigInfo.ImageResultsPath);
            AddImageToButton(btnConsumption, Configuration.ConfigInfo.ImageVerbrauchPath);
            AddImageToButton(btnExtraGenerator, Configuration.ConfigInfo.ImageZusatzgeneratorPath);
            AddImageToButton(btnCluster, Configuration.ConfigInfo.ImageBatterieWrPath);
            // The three economy buttons share one image set and one tooltip text.
            AddImageToButton(btnEconomyPageOne, Configuration.ConfigInfo.ImageEconomyPath);
            AddImageToButton(btnEconomyPageTwo, Configuration.ConfigInfo.ImageEconomyPath);
            AddImageToButton(btnEconomyPageThree, Configuration.ConfigInfo.ImageEconomyPath);
            AddImageToButton(btnCable, Configuration.ConfigInfo.ImageCablePath);


            //Zentrale Vergabe der Order (wichtig! Verwendung in der Forms-Darstellung von Schaltflächen)
            btnNext.Tag = "btnNext";
            // The step buttons' tags are the names of their workflow pages (MainPagesEnum, the keys
            // of PageCatalog's page list) and serve as ids for the dictionary, ActivateButton and
            // GoToSelectedItem. btnNext and btnBack keep their own names.
            btnBack.Tag = "btnBack";
            btnStart.Tag = MainPagesEnum.ucWelcome.ToString();
            btnWelcome.Tag = MainPagesEnum.ucWelcomePicture.ToString();
            btnProject.Tag = MainPagesEnum.ucSystem.ToString();
            btnProjectData.Tag = MainPagesEnum.ucProject.ToString();
            btnConsumption.Tag = MainPagesEnum.ucVerbrauch.ToString();
            btnExtraGenerator.Tag = MainPagesEnum.ucZusatzgenerator.ToString();
            btnCluster.Tag = MainPagesEnum.ucClusters.ToString();
            btnModules.Tag = MainPagesEnum.ucPvField.ToString();
            btnInverters.Tag = MainPagesEnum.ucInverters.ToString();
            btnCable.Tag = MainPagesEnum.ucCable.ToString();
            btnEconomyPageOne.Tag = MainPagesEnum.ucEconomy.ToString();
            btnEconomyPageTwo.Tag = MainPagesEnum.ucEconomyNA.ToString();
            btnEconomyPageThree.Tag = MainPagesEnum.ucEconomyOffGrid.ToString();
            btnSimulation.Tag = MainPagesEnum.ucSimulation.ToString();
            btnResults.Tag = MainPagesEnum.ucResults.ToString();

            // All step buttons start flagged as visible. Add throws on a duplicate key, so the
            // tags must stay distinct. This registration order, not the tag order above, sets the
            // left-to-right order used by ArrangeButtons; for example, btnProjectData comes before
            // btnProject.
            _buttons.Add(btnStart.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnStart, ButtonVisible = true });
            _buttons.Add(btnWelcome.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnWelcome, ButtonVisible = true });
            _buttons.Add(btnProjectData.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnProjectData, ButtonVisible = true });
            _buttons.Add(btnProject.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnProject, ButtonVisible = true });
            _buttons.Add(btnConsumption.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnConsumption, ButtonVisible = true });
            _buttons.Add(btnModules.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnModules, ButtonVisible = true });
            _buttons.Add(btnInverters.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnInverters, ButtonVisible = true });
            _buttons.Add(btnCable.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnCable, ButtonVisible = true });
            _buttons.Add(btnExtraGenerator.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnExtraGenerator, ButtonVisible = true });
            _buttons.Add(btnCluster.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnCluster, ButtonVisible = true });
            _buttons.Add(btnEconomyPageOne.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnEconomyPageOne, ButtonVisible = true });
            _buttons.Add(btnEconomyPageTwo.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnEconomyPageTwo, ButtonVisible = true });
            _buttons.Add(btnSimulation.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnSimulation, ButtonVisible = true });
            _buttons.Add(btnEconomyPageThree.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnEconomyPageThree, ButtonVisible = true });
            _buttons.Add(btnResults.Tag.ToString(), new PanelButtons.ToggleButtonHost { Button = btnResults, ButtonVisible = true });
        }

        #endregion Constructor

        #region Method definition

        ///<summary>Sets Tooltips</summary>
        private void SetTooltips()
        {
            // Replaces the tooltips from the designer resources with texts from
            // Properties.Resources, and runs again on every ActivateButton call.
            toolTip.SetToolTip(btnNext, Properties.Resources.RS_Weiter);
            toolTip.SetToolTip(btnBack, Properties.Resources.RS_Zurueck);
            toolTip.SetToolTip(btnStart, Properties.Resources.RS_Willkommen);
            toolTip.SetToolTip(btnWelcome, Properties.Resources.RS_Willkommen);
            toolTip.SetToolTip(btnProject, Properties.Resources.RS_ArtDerAnlage);
            toolTip.SetToolTip(btnProjectData, Properties.Resources.RS_Projektdaten);
            toolTip.SetToolTip(btnConsumption, Properties.Resources.RS_Verbrauch);
            toolTip.SetToolTip(btnExtraGenerator, Properties.Resources.RS_Zusatzgenerator);
            toolTip.SetToolTip(btnCluster, Properties.Resources.RS_Clusters);
            toolTip.SetToolTip(btnModules, Properties.Resources.RS_PVModule);
            toolTip.SetToolTip(btnInverters, Properties.Resources.RS_WechselrichterPlural);
            toolTip.SetToolTip(btnCable, Properties.Resources.RS_Kabels);
            toolTip.SetToolTip(btnEconomyPageOne, Properties.Resources.RS_Wirtschaftlichkeit);
            toolTip.SetToolTip(btnEconomyPageTwo, Properties.Resources.RS_Wirtschaftlichkeit);
            toolTip.SetToolTip(btnEconomyPageThree, Properties.Resources.RS_Wirtschaftlichkeit);
            toolTip.SetToolTip(btnSimulation, Properties.Resources.RS_Simulation);
            toolTip.SetToolTip(btnResults, Properties.Resources.RS_Ergebnisse);
        }

        ///<summary>
        ///Macht die Schaltfläche sichtbar oder unsichtbar
        ///</summary>
        ///<param name="id">Kennung (Tag) der Schaltfläche</param>
        ///<param name="isVisible">Sichtbarkeit der Schaltfläche</param>
        public void SetButtonVisibility(string id, bool isVisible)
        {
            // Only records the flag on the host; positions change when ArrangeButtons next runs.
            // An id that is not a registered step tag, such as "btnNext", throws
            // KeyNotFoundException.
            _buttons[id].ButtonVisible = isVisible;
        }

        /// <summary>
        /// Same lookup rules as SetButtonVisibility; ArrangeButtons ignores this flag.
        /// </summary>
        public void SetButtonEnabled(string id, bool isEnabled)
        {
            _buttons[id].ButtonEnabled = isEnabled;
        }

        /// <summary>
        /// ImageBackgroundDisabled serves as a stash for the normal image of the highlighted
        /// button. Each call first restores any stashed image, then stashes and swaps in the
        /// pressed image for the button whose tag matches. As a result, at most one button stays
        /// highlighted. An id that matches nothing just clears the highlight.
        /// </summary>
        public void ActivateButton(string id)
        {
            SetTooltips();

            foreach (var button in GuiConfig.GetAllControls(this).OfType<UltraButton>())
            {
                // A non-null stash marks the button highlighted by an earlier call; putting its
                // image back and turning hot tracking on again undoes that highlight.
                if (button.Appearance.ImageBackgroundDisabled != null)
                {
                    button.Appearance.Image = button.Appearance.ImageBackgroundDisabled;
                    button.Appearance.ImageBackgroundDisabled = null;
                    button.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
                }

                // Every UltraButton here is tagged in the constructor, so Tag is not null. The
                // comparison is ordinal and case-sensitive.
                if (button.Tag.ToString().Equals(id))
                {
                    button.Appearance.ImageBackgroundDisabled = (Image)button.Appearance.Image;
                    button.Appearance.Image = button.PressedAppearance.Image;
                    // With hot tracking off, hovering no longer swaps out the pressed image while
                    // the button is current.
                    button.UseHotTracking = Infragistics.Win.DefaultableBoolean.False;
                }
            }
        }

        ///<summary>
        ///Ordnet die Schaltflächen, wenn einige ausgebelendet werden
        ///</summary>
        public void ArrangeButtons()
        {
            // The first visible button keeps its own location as the anchor. Each later one goes
            // to the right of the one before it, on the same Y. Example: the first at (100, 5)
            // with width 50 puts the second at (165, 5), and a 50-wide second puts the third at
            // (230, 5). Hidden buttons are left where they are.
            IEnumerable<KeyValuePair<string, PanelButtons.ToggleButtonHost>> kvps = _buttons.Where(kv => kv.Value.ButtonVisible);
            List<UltraButton> buttons = kvps.Select(kv => kv.Value.Button).ToList();
            // With no visible buttons there is nothing to place; with one, the loop below does not
            // run.
            if (!buttons.Any()) return;

            for (int i = 1; i < buttons.Count; i++)
            {
                UltraButton bt = buttons[i];
                bt.Location = new Point(buttons[i - 1].Location.X + buttons[i - 1].Width + BORDER2,
                                        buttons[i - 1].Location.Y);
            }
        }

        /// <summary>
        /// Turns on again the back button that btnBack_Click disabled.
        /// </summary>
        public void SetStatusBtnBack(bool isEnabled)
        {
            btnBack.Enabled = isEnabled;
        }

        /// <summary>
        /// Turns on again the next button that btnNext_Click disabled.
        /// </summary>
        public void SetStatusBtnNext(bool isEnabled)
        {
            btnNext.Enabled = isEnabled;
        }

        #region Events

        ///<summary>
        ///Weiter
        ///</summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // A disabled button raises no Click, so further clicks are ignored until the host
            // calls SetStatusBtnNext(true).
            btnNext.Enabled = false;
            GoToNextPage();
        }

        ///<summary>
        ///Wählt anhand des Schaltflächen-Tags die zu öffnende Seite
        ///</summary>
        private void BtnModulesClick(object sender, EventArgs e)
        {
            // Shared handler for every step button: its Tag is the page id passed to the host.
            GoToSelectedItem(((UltraButton) sender).Tag.ToString());
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Stays disabled until the host calls SetStatusBtnBack(true).
            btnBack.Enabled = false;
            GoToPreviousPage();
        }

        ///<summary>
        ///Weist den Buttons jeweils ein Image zu
        ///</summary>
        ///<param name="button">Button</param>
        ///<param name="path">Pfad</param>
        private void AddImageToButton(UltraButtonBase button, String path)
        {
            // The hover and pressed file names come from inserting a suffix before the extension.
            // For example, "next.png" gives "next_on.png" for hover and "next_pressed.png" for
            // pressed. Each file is optional; when one is missing, that appearance keeps the image
            // from the designer resources.
            var myFile = new FileInfo(path);
            string ext = myFile.Extension;
            if (File.Exists(path)) button.Appearance.Image = new Bitmap(path);
            string temp = path.Replace(ext, "_on" + ext);
            if (File.Exists(temp)) button.HotTrackAppearance.Image = new Bitmap(temp);
            temp = path.Replace(ext, "_pressed" + ext);
            if (File.Exists(temp)) button.PressedAppearance.Image = new Bitmap(temp);
        }

        #endregion Events

        #endregion Method definition

        #region IUcBtnPanel Members

        /// <summary>
        /// The host assigns these callbacks; the private getters mean only this control invokes
        /// them. An unassigned callback makes the matching click handler throw.
        /// </summary>
        public GoToFixPageEvent GoToNextPage { private get; set; }
        public GoToFixPageEvent GoToPreviousPage { private get; set; }
        public GoToPageEvent GoToSelectedItem { private get; set; }

        #endregion IUcBtnPanel Members

        /// <summary>
        /// The components container owns the tooltip, so disposing it also releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip;
        private PictureBox btnLogo;
        private UltraButton btnBack;
        private UltraButton btnNext;
        private UltraButton btnStart;
        private UltraButton btnProjectData;
        private UltraButton btnModules;
        private UltraButton btnInverters;
        private UltraButton btnCable;
        private UltraButton btnEconomyPageOne;
        private UltraButton btnSimulation;
        private UltraButton btnEconomyPageTwo;
        private UltraButton btnResults;
        private UltraButton btnConsumption;
        private UltraButton btnExtraGenerator;
        private UltraButton btnCluster;
        private UltraButton btnEconomyPageThree;
        private UltraButton btnWelcome;
        private UltraButton btnProject;

        /// <summary>
        /// Builds the buttons with normal, hover and pressed appearances from the designer
        /// resources, some of which the constructor then replaces with configured files. btnBack
        /// and btnNext get their own click handlers, and every step button is wired to
        /// BtnModulesClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcBtnPanel));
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            this.toolTip = new ToolTip(this.components);
            this.btnBack = new UltraButton();
            this.btnNext = new UltraButton();
            this.btnStart = new UltraButton();
            this.btnProjectData = new UltraButton();
            this.btnModules = new UltraButton();
            this.btnInverters = new UltraButton();
            this.btnCable = new UltraButton();
            this.btnEconomyPageOne = new UltraButton();
            this.btnSimulation = new UltraButton();
            this.btnEconomyPageTwo = new UltraButton();
            this.btnResults = new UltraButton();
            this.btnConsumption = new UltraButton();
            this.btnExtraGenerator = new UltraButton();
            this.btnCluster = new UltraButton();
            this.btnEconomyPageThree = new UltraButton();
            this.btnWelcome = new UltraButton();
            this.btnProject = new UltraButton();
            this.btnLogo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            appearance1.BackColor = Color.Transparent;
            appearance1.BackColor2 = Color.Transparent;
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance1.Image = resources.GetObject("appearance1.Image");
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.btnBack.Appearance = appearance1;
            this.btnBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnBack.Cursor = Cursors.Hand;
            appearance2.BorderColor = Color.Transparent;
            appearance2.Image = resources.GetObject("appearance2.Image");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.btnBack.HotTrackAppearance = appearance2;
            this.btnBack.ImageSize = new Size(23, 23);
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            appearance3.BorderColor = Color.Transparent;
            appearance3.Image = resources.GetObject("appearance3.Image");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.btnBack.PressedAppearance = appearance3;
            this.btnBack.ShowFocusRect = false;
            this.btnBack.ShowOutline = false;
            this.btnBack.TabStop = false;
            this.toolTip.SetToolTip(this.btnBack, resources.GetString("btnBack.ToolTip"));
            this.btnBack.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            appearance4.BackColor = Color.Transparent;
            appearance4.Image = resources.GetObject("appearance4.Image");
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.btnNext.Appearance = appearance4;
            this.btnNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnNext.Cursor = Cursors.Hand;
            appearance5.BorderColor = Color.Transparent;
            appearance5.Image = resources.GetObject("appearance5.Image");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            this.btnNext.HotTrackAppearance = appearance5;
            this.btnNext.ImageSize = new Size(23, 23);
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            appearance6.BorderColor = Color.Transparent;
            appearance6.Image = resources.GetObject("appearance6.Image");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            this.btnNext.PressedAppearance = appearance6;
            this.btnNext.ShowFocusRect = false;
            this.btnNext.ShowOutline = false;
            this.btnNext.TabStop = false;
            this.toolTip.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
            this.btnNext.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnStart
            // 
            appearance7.BackColor = Color.Transparent;
            appearance7.BackColor2 = Color.Transparent;
            appearance7.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance7.Image = Images.start;
            appearance7.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            this.btnStart.Appearance = appearance7;
            this.btnStart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnStart.Cursor = Cursors.Hand;
            appearance8.BorderColor = Color.Transparent;
            appearance8.Image = resources.GetObject("appearance8.Image");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            this.btnStart.HotTrackAppearance = appearance8;
            this.btnStart.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            appearance9.BorderColor = Color.Transparent;
            appearance9.Image = resources.GetObject("appearance9.Image");
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            this.btnStart.PressedAppearance = appearance9;
            this.btnStart.ShowFocusRect = false;
            this.btnStart.ShowOutline = false;
            this.toolTip.SetToolTip(this.btnStart, resources.GetString("btnStart.ToolTip"));
            this.btnStart.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnStart.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnProjectData
            // 
            this.btnProjectData.AcceptsFocus = false;
            appearance10.BackColor = Color.Transparent;
            appearance10.BackColor2 = Color.Transparent;
            appearance10.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance10.Image = resources.GetObject("appearance10.Image");
            appearance10.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            this.btnProjectData.Appearance = appearance10;
            this.btnProjectData.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnProjectData.Cursor = Cursors.Hand;
            appearance11.BorderColor = Color.Transparent;
            appearance11.Image = resources.GetObject("appearance11.Image");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            this.btnProjectData.HotTrackAppearance = appearance11;
            this.btnProjectData.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnProjectData, "btnProjectData");
            this.btnProjectData.Name = "btnProjectData";
            appearance12.BorderColor = Color.Transparent;
            appearance12.Image = resources.GetObject("appearance12.Image");
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            this.btnProjectData.PressedAppearance = appearance12;
            this.btnProjectData.ShowFocusRect = false;
            this.btnProjectData.ShowOutline = false;
            this.btnProjectData.TabStop = false;
            this.toolTip.SetToolTip(this.btnProjectData, resources.GetString("btnProjectData.ToolTip"));
            this.btnProjectData.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnProjectData.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnModules
            // 
            appearance13.BackColor = Color.Transparent;
            appearance13.BackColor2 = Color.Transparent;
            appearance13.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance13.Image = resources.GetObject("appearance13.Image");
            appearance13.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "FontData|";
            this.btnModules.Appearance = appearance13;
            this.btnModules.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnModules.Cursor = Cursors.Hand;
            appearance14.BorderColor = Color.Transparent;
            appearance14.Image = resources.GetObject("appearance14.Image");
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            this.btnModules.HotTrackAppearance = appearance14;
            this.btnModules.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnModules, "btnModules");
            this.btnModules.Name = "btnModules";
            appearance15.BorderColor = Color.Transparent;
            appearance15.Image = resources.GetObject("appearance15.Image");
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            this.btnModules.PressedAppearance = appearance15;
            this.btnModules.ShowFocusRect = false;
            this.btnModules.ShowOutline = false;
            this.btnModules.TabStop = false;
            this.toolTip.SetToolTip(this.btnModules, resources.GetString("btnModules.ToolTip"));
            this.btnModules.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnModules.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnInverters
            // 
            appearance16.BackColor = Color.Transparent;
            appearance16.BackColor2 = Color.Transparent;
            appearance16.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance16.Image = resources.GetObject("appearance16.Image");
            appearance16.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            this.btnInverters.Appearance = appearance16;
            this.btnInverters.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnInverters.Cursor = Cursors.Hand;
            appearance17.BorderColor = Color.Transparent;
            appearance17.Image = resources.GetObject("appearance17.Image");
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            this.btnInverters.HotTrackAppearance = appearance17;
            this.btnInverters.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnInverters, "btnInverters");
            this.btnInverters.Name = "btnInverters";
            appearance18.BorderColor = Color.Transparent;
            appearance18.Image = resources.GetObject("appearance18.Image");
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            resources.ApplyResources(appearance18, "appearance18");
            appearance18.ForceApplyResources = "FontData|";
            this.btnInverters.PressedAppearance = appearance18;
            this.btnInverters.ShowFocusRect = false;
            this.btnInverters.ShowOutline = false;
            this.btnInverters.TabStop = false;
            this.toolTip.SetToolTip(this.btnInverters, Properties.Resources.RS_WechselrichterPlural);
            this.btnInverters.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnInverters.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnCable
            // 
            appearance19.BackColor = Color.Transparent;
            appearance19.BackColor2 = Color.Transparent;
            appearance19.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance19.Image = resources.GetObject("appearance19.Image");
            appearance19.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
            resources.ApplyResources(appearance19, "appearance19");
            appearance19.ForceApplyResources = "FontData|";
            this.btnCable.Appearance = appearance19;
            this.btnCable.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnCable.Cursor = Cursors.Hand;
            appearance20.BorderColor = Color.Transparent;
            appearance20.Image = resources.GetObject("appearance20.Image");
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            resources.ApplyResources(appearance20, "appearance20");
            appearance20.ForceApplyResources = "FontData|";
            this.btnCable.HotTrackAppearance = appearance20;
            this.btnCable.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnCable, "btnCable");
            this.btnCable.Name = "btnCable";
            appearance21.BorderColor = Color.Transparent;
            appearance21.Image = resources.GetObject("appearance21.Image");
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            resources.ApplyResources(appearance21, "appearance21");
            appearance21.ForceApplyResources = "FontData|";
            this.btnCable.PressedAppearance = appearance21;
            this.btnCable.ShowFocusRect = false;
            this.btnCable.ShowOutline = false;
            this.btnCable.TabStop = false;
            this.toolTip.SetToolTip(this.btnCable, resources.GetString("btnCable.ToolTip"));
            this.btnCable.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCable.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnEconomyPageOne
            // 
            appearance22.BackColor = Color.Transparent;
            appearance22.BackColor2 = Color.Transparent;
            appearance22.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance22.Image = resources.GetObject("appearance22.Image");
            appearance22.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance22.FontData, "appearance22.FontData");
            resources.ApplyResources(appearance22, "appearance22");
            appearance22.ForceApplyResources = "FontData|";
            this.btnEconomyPageOne.Appearance = appearance22;
            this.btnEconomyPageOne.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnEconomyPageOne.Cursor = Cursors.Hand;
            appearance23.BorderColor = Color.Transparent;
            appearance23.Image = resources.GetObject("appearance23.Image");
            resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
            resources.ApplyResources(appearance23, "appearance23");
            appearance23.ForceApplyResources = "FontData|";
            this.btnEconomyPageOne.HotTrackAppearance = appearance23;
            this.btnEconomyPageOne.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnEconomyPageOne, "btnEconomyPageOne");
            this.btnEconomyPageOne.Name = "btnEconomyPageOne";
            appearance24.BorderColor = Color.Transparent;
            appearance24.Image = resources.GetObject("appearance24.Image");
            resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
            resources.ApplyResources(appearance24, "appearance24");
            appearance24.ForceApplyResources = "FontData|";
            this.btnEconomyPageOne.PressedAppearance = appearance24;
            this.btnEconomyPageOne.ShowFocusRect = false;
            this.btnEconomyPageOne.ShowOutline = false;
            this.btnEconomyPageOne.TabStop = false;
            this.toolTip.SetToolTip(this.btnEconomyPageOne, resources.GetString("btnEconomyPageOne.ToolTip"));
            this.btnEconomyPageOne.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnEconomyPageOne.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnSimulation
            // 
            appearance25.BackColor = Color.Transparent;
            appearance25.BackColor2 = Color.Transparent;
            appearance25.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance25.Image = resources.GetObject("appearance25.Image");
            appearance25.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance25.FontData, "appearance25.FontData");
            resources.ApplyResources(appearance25, "appearance25");
            appearance25.ForceApplyResources = "FontData|";
            this.btnSimulation.Appearance = appearance25;
            this.btnSimulation.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnSimulation.Cursor = Cursors.Hand;
            appearance26.BorderColor = Color.Transparent;
            appearance26.Image = resources.GetObject("appearance26.Image");
            resources.ApplyResources(appearance26.FontData, "appearance26.FontData");
            resources.ApplyResources(appearance26, "appearance26");
            appearance26.ForceApplyResources = "FontData|";
            this.btnSimulation.HotTrackAppearance = appearance26;
            this.btnSimulation.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnSimulation, "btnSimulation");
            this.btnSimulation.Name = "btnSimulation";
            appearance27.BorderColor = Color.Transparent;
            appearance27.Image = resources.GetObject("appearance27.Image");
            resources.ApplyResources(appearance27.FontData, "appearance27.FontData");
            resources.ApplyResources(appearance27, "appearance27");
            appearance27.ForceApplyResources = "FontData|";
            this.btnSimulation.PressedAppearance = appearance27;
            this.btnSimulation.ShowFocusRect = false;
            this.btnSimulation.ShowOutline = false;
            this.btnSimulation.TabStop = false;
            this.toolTip.SetToolTip(this.btnSimulation, resources.GetString("btnSimulation.ToolTip"));
            this.btnSimulation.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSimulation.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnEconomyPageTwo
            // 
            appearance28.BackColor = Color.Transparent;
            appearance28.BackColor2 = Color.Transparent;
            appearance28.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance28.Image = resources.GetObject("appearance28.Image");
            appearance28.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance28.FontData, "appearance28.FontData");
            resources.ApplyResources(appearance28, "appearance28");
            appearance28.ForceApplyResources = "FontData|";
            this.btnEconomyPageTwo.Appearance = appearance28;
            this.btnEconomyPageTwo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnEconomyPageTwo.Cursor = Cursors.Hand;
            appearance29.BorderColor = Color.Transparent;
            appearance29.Image = resources.GetObject("appearance29.Image");
            resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
            resources.ApplyResources(appearance29, "appearance29");
            appearance29.ForceApplyResources = "FontData|";
            this.btnEconomyPageTwo.HotTrackAppearance = appearance29;
            this.btnEconomyPageTwo.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnEconomyPageTwo, "btnEconomyPageTwo");
            this.btnEconomyPageTwo.Name = "btnEconomyPageTwo";
            appearance30.BorderColor = Color.Transparent;
            appearance30.Image = resources.GetObject("appearance30.Image");
            resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
            resources.ApplyResources(appearance30, "appearance30");
            appearance30.ForceApplyResources = "FontData|";
            this.btnEconomyPageTwo.PressedAppearance = appearance30;
            this.btnEconomyPageTwo.ShowFocusRect = false;
            this.btnEconomyPageTwo.ShowOutline = false;
            this.btnEconomyPageTwo.TabStop = false;
            this.toolTip.SetToolTip(this.btnEconomyPageTwo, resources.GetString("btnEconomyPageTwo.ToolTip"));
            this.btnEconomyPageTwo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnEconomyPageTwo.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnResults
            // 
            appearance31.BackColor = Color.Transparent;
            appearance31.BackColor2 = Color.Transparent;
            appearance31.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance31.Image = resources.GetObject("appearance31.Image");
            appearance31.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
            resources.ApplyResources(appearance31, "appearance31");
            appearance31.ForceApplyResources = "FontData|";
            this.btnResults.Appearance = appearance31;
            this.btnResults.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnResults.Cursor = Cursors.Hand;
            appearance32.BorderColor = Color.Transparent;
            appearance32.Image = resources.GetObject("appearance32.Image");
            resources.ApplyResources(appearance32.FontData, "appearance32.FontData");
            resources.ApplyResources(appearance32, "appearance32");
            appearance32.ForceApplyResources = "FontData|";
            this.btnResults.HotTrackAppearance = appearance32;
            this.btnResults.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnResults, "btnResults");
            this.btnResults.Name = "btnResults";
            appearance33.BorderColor = Color.Transparent;
            appearance33.Image = resources.GetObject("appearance33.Image");
            resources.ApplyResources(appearance33.FontData, "appearance33.FontData");
            resources.ApplyResources(appearance33, "appearance33");
            appearance33.ForceApplyResources = "FontData|";
            this.btnResults.PressedAppearance = appearance33;
            this.btnResults.ShowFocusRect = false;
            this.btnResults.ShowOutline = false;
            this.btnResults.TabStop = false;
            this.toolTip.SetToolTip(this.btnResults, resources.GetString("btnResults.ToolTip"));
            this.btnResults.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnResults.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnConsumption
            // 
            this.btnConsumption.AcceptsFocus = false;
            appearance34.BackColor = Color.Transparent;
            appearance34.BackColor2 = Color.Transparent;
            appearance34.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance34.Image = resources.GetObject("appearance34.Image");
            appearance34.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance34.FontData, "appearance34.FontData");
            resources.ApplyResources(appearance34, "appearance34");
            appearance34.ForceApplyResources = "FontData|";
            this.btnConsumption.Appearance = appearance34;
            this.btnConsumption.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnConsumption.Cursor = Cursors.Hand;
            appearance35.BorderColor = Color.Transparent;
            appearance35.Image = resources.GetObject("appearance35.Image");
            resources.ApplyResources(appearance35.FontData, "appearance35.FontData");
            resources.ApplyResources(appearance35, "appearance35");
            appearance35.ForceApplyResources = "FontData|";
            this.btnConsumption.HotTrackAppearance = appearance35;
            this.btnConsumption.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnConsumption, "btnConsumption");
            this.btnConsumption.Name = "btnConsumption";
            appearance36.BorderColor = Color.Transparent;
            appearance36.Image = resources.GetObject("appearance36.Image");
            resources.ApplyResources(appearance36.FontData, "appearance36.FontData");
            resources.ApplyResources(appearance36, "appearance36");
            appearance36.ForceApplyResources = "FontData|";
            this.btnConsumption.PressedAppearance = appearance36;
            this.btnConsumption.ShowFocusRect = false;
            this.btnConsumption.ShowOutline = false;
            this.btnConsumption.TabStop = false;
            this.toolTip.SetToolTip(this.btnConsumption, resources.GetString("btnConsumption.ToolTip"));
            this.btnConsumption.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnConsumption.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnExtraGenerator
            // 
            appearance37.BackColor = Color.Transparent;
            appearance37.BackColor2 = Color.Transparent;
            appearance37.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance37.Image = resources.GetObject("appearance37.Image");
            appearance37.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance37.FontData, "appearance37.FontData");
            resources.ApplyResources(appearance37, "appearance37");
            appearance37.ForceApplyResources = "FontData|";
            this.btnExtraGenerator.Appearance = appearance37;
            this.btnExtraGenerator.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnExtraGenerator.Cursor = Cursors.Hand;
            appearance38.BorderColor = Color.Transparent;
            appearance38.Image = resources.GetObject("appearance38.Image");
            resources.ApplyResources(appearance38.FontData, "appearance38.FontData");
            resources.ApplyResources(appearance38, "appearance38");
            appearance38.ForceApplyResources = "FontData|";
            this.btnExtraGenerator.HotTrackAppearance = appearance38;
            this.btnExtraGenerator.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnExtraGenerator, "btnExtraGenerator");
            this.btnExtraGenerator.Name = "btnExtraGenerator";
            appearance39.BorderColor = Color.Transparent;
            appearance39.Image = resources.GetObject("appearance39.Image");
            resources.ApplyResources(appearance39.FontData, "appearance39.FontData");
            resources.ApplyResources(appearance39, "appearance39");
            appearance39.ForceApplyResources = "FontData|";
            this.btnExtraGenerator.PressedAppearance = appearance39;
            this.btnExtraGenerator.ShowFocusRect = false;
            this.btnExtraGenerator.ShowOutline = false;
            this.btnExtraGenerator.TabStop = false;
            this.toolTip.SetToolTip(this.btnExtraGenerator, resources.GetString("btnExtraGenerator.ToolTip"));
            this.btnExtraGenerator.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnExtraGenerator.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnCluster
            // 
            appearance40.BackColor = Color.Transparent;
            appearance40.BackColor2 = Color.Transparent;
            appearance40.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance40.Image = resources.GetObject("appearance40.Image");
            appearance40.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance40.FontData, "appearance40.FontData");
            resources.ApplyResources(appearance40, "appearance40");
            appearance40.ForceApplyResources = "FontData|";
            this.btnCluster.Appearance = appearance40;
            this.btnCluster.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnCluster.Cursor = Cursors.Hand;
            appearance41.BorderColor = Color.Transparent;
            appearance41.Image = resources.GetObject("appearance41.Image");
            resources.ApplyResources(appearance41.FontData, "appearance41.FontData");
            resources.ApplyResources(appearance41, "appearance41");
            appearance41.ForceApplyResources = "FontData|";
            this.btnCluster.HotTrackAppearance = appearance41;
            this.btnCluster.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnCluster, "btnCluster");
            this.btnCluster.Name = "btnCluster";
            appearance42.BorderColor = Color.Transparent;
            appearance42.Image = resources.GetObject("appearance42.Image");
            resources.ApplyResources(appearance42.FontData, "appearance42.FontData");
            resources.ApplyResources(appearance42, "appearance42");
            appearance42.ForceApplyResources = "FontData|";
            this.btnCluster.PressedAppearance = appearance42;
            this.btnCluster.ShowFocusRect = false;
            this.btnCluster.ShowOutline = false;
            this.btnCluster.TabStop = false;
            this.toolTip.SetToolTip(this.btnCluster, resources.GetString("btnCluster.ToolTip"));
            this.btnCluster.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCluster.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnEconomyPageThree
            // 
            appearance43.BackColor = Color.Transparent;
            appearance43.BackColor2 = Color.Transparent;
            appearance43.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance43.Image = resources.GetObject("appearance43.Image");
            appearance43.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance43.FontData, "appearance43.FontData");
            resources.ApplyResources(appearance43, "appearance43");
            appearance43.ForceApplyResources = "FontData|";
            this.btnEconomyPageThree.Appearance = appearance43;
            this.btnEconomyPageThree.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnEconomyPageThree.Cursor = Cursors.Hand;
            appearance44.BorderColor = Color.Transparent;
            appearance44.Image = resources.GetObject("appearance44.Image");
            resources.ApplyResources(appearance44.FontData, "appearance44.FontData");
            resources.ApplyResources(appearance44, "appearance44");
            appearance44.ForceApplyResources = "FontData|";
            this.btnEconomyPageThree.HotTrackAppearance = appearance44;
            this.btnEconomyPageThree.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnEconomyPageThree, "btnEconomyPageThree");
            this.btnEconomyPageThree.Name = "btnEconomyPageThree";
            appearance45.BorderColor = Color.Transparent;
            appearance45.Image = resources.GetObject("appearance45.Image");
            resources.ApplyResources(appearance45.FontData, "appearance45.FontData");
            resources.ApplyResources(appearance45, "appearance45");
            appearance45.ForceApplyResources = "FontData|";
            this.btnEconomyPageThree.PressedAppearance = appearance45;
            this.btnEconomyPageThree.ShowFocusRect = false;
            this.btnEconomyPageThree.ShowOutline = false;
            this.btnEconomyPageThree.TabStop = false;
            this.toolTip.SetToolTip(this.btnEconomyPageThree, resources.GetString("btnEconomyPageThree.ToolTip"));
            this.btnEconomyPageThree.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnEconomyPageThree.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnWelcome
            // 
            appearance46.BackColor = Color.Transparent;
            appearance46.BackColor2 = Color.Transparent;
            appearance46.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance46.Image = Images.start;
            appearance46.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance46.FontData, "appearance46.FontData");
            resources.ApplyResources(appearance46, "appearance46");
            appearance46.ForceApplyResources = "FontData|";
            this.btnWelcome.Appearance = appearance46;
            this.btnWelcome.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnWelcome.Cursor = Cursors.Hand;
            appearance47.BorderColor = Color.Transparent;
            appearance47.Image = resources.GetObject("appearance47.Image");
            resources.ApplyResources(appearance47.FontData, "appearance47.FontData");
            resources.ApplyResources(appearance47, "appearance47");
            appearance47.ForceApplyResources = "FontData|";
            this.btnWelcome.HotTrackAppearance = appearance47;
            this.btnWelcome.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnWelcome, "btnWelcome");
            this.btnWelcome.Name = "btnWelcome";
            appearance48.BorderColor = Color.Transparent;
            appearance48.Image = resources.GetObject("appearance48.Image");
            resources.ApplyResources(appearance48.FontData, "appearance48.FontData");
            resources.ApplyResources(appearance48, "appearance48");
            appearance48.ForceApplyResources = "FontData|";
            this.btnWelcome.PressedAppearance = appearance48;
            this.btnWelcome.ShowFocusRect = false;
            this.btnWelcome.ShowOutline = false;
            this.btnWelcome.TabStop = false;
            this.toolTip.SetToolTip(this.btnWelcome, resources.GetString("btnWelcome.ToolTip"));
            this.btnWelcome.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnWelcome.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnProject
            // 
            this.btnProject.AcceptsFocus = false;
            appearance49.BackColor = Color.Transparent;
            appearance49.BackColor2 = Color.Transparent;
            appearance49.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance49.Image = resources.GetObject("appearance49.Image");
            appearance49.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            resources.ApplyResources(appearance49.FontData, "appearance49.FontData");
            resources.ApplyResources(appearance49, "appearance49");
            appearance49.ForceApplyResources = "FontData|";
            this.btnProject.Appearance = appearance49;
            this.btnProject.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnProject.Cursor = Cursors.Hand;
            appearance50.BorderColor = Color.Transparent;
            appearance50.Image = resources.GetObject("appearance50.Image");
            resources.ApplyResources(appearance50.FontData, "appearance50.FontData");
            resources.ApplyResources(appearance50, "appearance50");
            appearance50.ForceApplyResources = "FontData|";
            this.btnProject.HotTrackAppearance = appearance50;
            this.btnProject.ImageSize = new Size(41, 41);
            resources.ApplyResources(this.btnProject, "btnProject");
            this.btnProject.Name = "btnProject";
            appearance51.BorderColor = Color.Transparent;
            appearance51.Image = resources.GetObject("appearance51.Image");
            resources.ApplyResources(appearance51.FontData, "appearance51.FontData");
            resources.ApplyResources(appearance51, "appearance51");
            appearance51.ForceApplyResources = "FontData|";
            this.btnProject.PressedAppearance = appearance51;
            this.btnProject.ShowFocusRect = false;
            this.btnProject.ShowOutline = false;
            this.btnProject.TabStop = false;
            this.toolTip.SetToolTip(this.btnProject, resources.GetString("btnProject.ToolTip"));
            this.btnProject.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnProject.Click += new EventHandler(this.BtnModulesClick);
            // 
            // btnLogo
            // 
            resources.ApplyResources(this.btnLogo, "btnLogo");
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.TabStop = false;
            // 
            // UcBtnPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.btnLogo);
            this.Controls.Add(this.btnProject);
            this.Controls.Add(this.btnEconomyPageThree);
            this.Controls.Add(this.btnCluster);
            this.Controls.Add(this.btnExtraGenerator);
            this.Controls.Add(this.btnConsumption);
            this.Controls.Add(this.btnResults);
            this.Controls.Add(this.btnEconomyPageTwo);
            this.Controls.Add(this.btnSimulation);
            this.Controls.Add(this.btnEconomyPageOne);
            this.Controls.Add(this.btnCable);
            this.Controls.Add(this.btnInverters);
            this.Controls.Add(this.btnModules);
            this.Controls.Add(this.btnProjectData);
            this.Controls.Add(this.btnWelcome);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.DoubleBuffered = true;
            this.Name = "UcBtnPanel";
            ((System.ComponentModel.ISupportInitialize)(this.btnLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
