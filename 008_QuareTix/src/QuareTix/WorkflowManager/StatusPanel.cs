/*
 * Shows the project status from an IStatusReporter as a read-only grid of parts, plain rows and
 * collapsible groups, under a title panel with expand and collapse buttons. RefreshStatus
 * snapshots the shown content into lastContent, pulls fresh content from the reporter, carries
 * each group's expansion state across by part key and group Id, and rebuilds the grid with
 * DrawGrid. DrawGrid sizes the grid with EvaluateStatus, then walks the content with the shared
 * groupRowCount cursor through DrawSubRows and DrawGroup. Part headers are stored as cell error
 * text and drawn across the whole row by CustomPaintGrid, which depends on firstVisibleRow being
 * kept current by the scroll handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using QuareTix.TelriLor;

using Infragistics.Win.Misc;

namespace QuareTix.WorkflowManager
{
    /// <summary>
    /// The control is its own IUpdateStatus, so StatusInterface hands out this instance; callers
    /// refresh it through UpdateStatus and may hook ToggleStatusPannel to react when the panel is
    /// shown or hidden.
    /// </summary>
    public class StatusPanel : UserControl, IUpdateStatus
    {
        /// <summary>
        /// simple object to report status data
        /// </summary>
        private readonly IStatusReporter reporter;

        /// <summary>
        /// represents the internal data structure the status panel
        /// will display when drawing the content
        /// </summary>
        private Dictionary<string, List<IRow>> internalContent;

        /// <summary>
        /// saves the content of the last update cycle
        /// needed to save expansion status of groups
        /// </summary>
        private Dictionary<string, List<IRow>> lastContent;

        const int ColumnHeaderRowNbr = 1;
        /// <summary>
        /// Row 0 is the thin spacer row where drawing starts; each part header is placed after an
        /// increment, so the first header lands on row 1.
        /// </summary>
        const int ProjectNameRowNbr = 0;
        const int HeaderRowNbr = 2;                         //Row number of the grid title (headline)
        const int FirstGridColumnWidth = 20;           //With of the first grid cell (for image)

        /// <summary>
        /// group row count;
        /// </summary>
        private int groupRowCount;

        /// <summary>
        /// saves info of firstvisible row 
        /// </summary>
        private int firstVisibleRow = 0;

        private IContainer components = null;
        private DataGridView dataGrid;
        private ImageList imageList1;
        private UltraButton btnCollapse;
        private Panel pnlTitle;
        private UltraButton btnExpand;
        private PictureBox pictureBoxBackground;
        private Label labelPanel;

        public StatusPanel(IStatusReporter aReporterContent)
        {
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);

            // Normal and alternating rows, selected or not, share one background, so there is no
            // striping and a selected row looks like any other.
            dataGrid.BackgroundColor = ColorsPV.StripedTableAndBackgroundStatusPanel;
            this.dataGrid.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            this.dataGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Transparent;
            this.dataGrid.DefaultCellStyle.BackColor = ColorsPV.StripedTableAndBackgroundStatusPanel;
            this.dataGrid.AlternatingRowsDefaultCellStyle.BackColor = ColorsPV.StripedTableAndBackgroundStatusPanel;


            // The title background is composed on a bitmap the size of the title panel, with the
            // picture box image drawn right-aligned to the control width; for a control 400 wide
            // and an image 150 wide it starts at x 250.
            Bitmap bmp = new Bitmap(this.pnlTitle.Width, this.pnlTitle.Height);

            if (File.Exists(ConfigInfo.ImageStatusBackgroundPath))
            {
                this.pictureBoxBackground.Image = new Bitmap(ConfigInfo.ImageStatusBackgroundPath);
            }

            using (Graphics g = Graphics.FromImage(bmp))
            {
                Bitmap b1 = new Bitmap(this.pictureBoxBackground.Image);
                g.DrawImage(b1, new Point(this.Width - b1.Width, 0));
            }

            this.pnlTitle.BackgroundImage = bmp;

            this.pnlTitle.BackColor = ColorsPV.StripedTableAndBackgroundStatusPanel;

            this.labelPanel.BackColor = ColorsPV.StripedTableAndBackgroundStatusPanel;

            this.pictureBoxBackground.Visible = false;

            this.CreateButtonImage(btnExpand, ConfigInfo.ImagePfeilAufPath);
            this.CreateButtonImage(btnCollapse, ConfigInfo.ImagePfeilZuPath);

            // The reporter must be set before HideAndShowStatusPanel, which calls RefreshStatus
            // when the stored flag says the panel is visible; false applies that stored state
            // without flipping it, and ToggleStatusPannel is still unset so no callback runs.
            this.reporter = aReporterContent;
            this.HideAndShowStatusPanel(false);
        }

        /// <summary>
        /// returns the interface for the status panel
        /// so that it's possible to write status information
        /// </summary>
        public IUpdateStatus StatusInterface
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// action that is invoked whenever the status panel
        /// gets collapsed or expanded
        /// </summary>
        public Action ToggleStatusPannel { get; set; }

        /// <summary>
        /// copies the entries of newContent into copyContent,
        /// groups are copied together with their expansion state
        /// </summary>
        /// <param name="copyContent">receives the copied content</param>
        /// <param name="newContent">content that is copied</param>
        private void CopyState(
            IDictionary<string, List<IRow>> copyContent, 
            Dictionary<string, List<IRow>> newContent)
        {
            //this should not happen 
            if (newContent == null) { return; }

            //go over all "parts", key's are "Solarkollektorarray" and so on
            //copy the entries into a new list
            foreach (KeyValuePair<string, List<IRow>> kvp in newContent)
            {
                // Each part gets a new list of new row objects, so later expansion changes on the
                // live content leave the snapshot's states untouched; a group's Content is
                // assigned to its copy rather than rebuilt.
                List<IRow> list = new List<IRow>();

                foreach (var logEntry in kvp.Value)
                {
                    if (logEntry is Group)
                    {
                        var g = logEntry as Group;

                        Group groupCopy = new Group(g.Text1, g.Text2, g.IsExpanded, g.Id);
                        groupCopy.Content = g.Content;
                        list.Add(groupCopy);

                        continue;
                    }

                    // Any entry that is not a Group is reduced to a plain Row carrying only its
                    // two texts.
                    list.Add(new Row(logEntry.Text1, logEntry.Text2));
                }

                copyContent.Add(kvp.Key, list);
            }
        }

        public void UpdateStatus()
        {
            this.RefreshStatus();

            //update labels
            var resource = new System.ComponentModel.ComponentResourceManager(typeof(StatusPanel));
            resource.ApplyResources(labelPanel, labelPanel.Name);
        }

        /// <summary>
        /// saves the current content, takes the new content of the reporter
        /// and redraws the grid
        /// </summary>
        private void RefreshStatus()
        {
            // A fresh dictionary each cycle makes lastContent hold only the previous cycle's
            // content. On the first call internalContent is still null, CopyState returns at once
            // and lastContent stays empty, so nothing is transferred.
            this.lastContent = new Dictionary<string, List<IRow>>();

            this.CopyState(this.lastContent, this.internalContent);
            this.internalContent = this.reporter.StatusContent;

            //set all expansion states of internalContent equal to informations writen in last graphic Update
            this.TransferGroupExpandsState();

            this.DrawGrid();
        }

        /// <summary>
        /// calculates how many grid rows are needed for the content
        /// </summary>
        /// <returns></returns>
        private int EvaluateStatus(ICollection<KeyValuePair<string, List<IRow>>> aContent)
        {
            //one row for each part
            int rowCount = aContent.Count;

            foreach (KeyValuePair<string, List<IRow>> entry in aContent)
            {
                rowCount += entry.Value.Count;

                // Every group's children are counted whether or not it is expanded, so the grid
                // always has room for the fully expanded layout and collapsed groups leave blank
                // rows at the bottom. Example: part A with a header, a row and a group of two, and
                // part B with only a header, give 2 + 4 + 2 + 4 = 12 rows.
                rowCount = entry.Value.OfType<Group>()
                    .Aggregate(rowCount, (b, c) => b + c.Content.Count);
            }

            rowCount = rowCount + 4;            //  row for image to note title , row for projectname, row for blue banner, row for empty cell

            return rowCount;
        }

        /// <summary>
        /// this function calls paint function
        /// </summary>
        private void DrawGrid()
        {           
            this.dataGrid.Columns.Clear();
            this.dataGrid.Rows.Clear();
            this.firstVisibleRow = 0;

            // Three text columns are created and the image column is then inserted in front of
            // them, so the icon sits in column 0 and the texts in columns 1 and 2.
            this.dataGrid.ColumnCount = 3;

            //the row count scheme will be done by hand

            this.dataGrid.RowCount = this.EvaluateStatus(this.internalContent);

            //        * Column 1 | Column 2
            //
            // * Group One
            //  > Group Two
            //
            // * Groupe three
            
            DataGridViewImageColumn tableImage = new DataGridViewImageColumn();
            tableImage.DefaultCellStyle.NullValue = null;     
            this.dataGrid.Columns.Insert(0, tableImage);

            this.groupRowCount = ProjectNameRowNbr;
            this.SetColumnWidth();

       
            // Row 0 is only 6 pixels high; CustomPaintGrid corrects its vertical offset for this
            // when the grid is not scrolled.
            this.dataGrid.Rows[this.groupRowCount].Height = 6; // Set the first row (= empty row) size for better looking

            // With the EvaluateStatus example and A's group expanded: row 1 A header, row 2 its
            // row, row 3 the group, rows 4 and 5 its children, row 6 blank, row 7 B header, and
            // the cursor ends on row 8.
            foreach (var row in this.internalContent)
            {
                this.groupRowCount++;                                               //increase group counter, because of next (only top level)
                // The first entry of each part is its header, so every part's list needs at least
                // one entry. Its text goes into ErrorText rather than Value so CustomPaintGrid can
                // draw it across the whole row.
                this.dataGrid.Rows[this.groupRowCount].Cells[1].ErrorText = row.Value[0].Text1;
        
                this.MakeItBold(this.dataGrid.Rows[this.groupRowCount]);
                this.DrawSubRows(row.Value);

                this.groupRowCount++;
            }
        }

        private void DrawGroup(Group value)
        {
            this.BackToNormal(this.dataGrid.Rows[this.groupRowCount]);           // set default row drawing

            this.dataGrid.Rows[this.groupRowCount].Cells[0].Value = (!value.IsExpanded)
                ? Images.expand
                : Images.collapse;

            // The Tag marks the row as a group for the click and mouse-move handlers. It
            // references the group object in internalContent, so toggling it changes the content
            // the next refresh snapshots.
            this.dataGrid.Rows[this.groupRowCount].Cells[0].Tag = value;

            // if expanded show the lines of the group
            if (!value.IsExpanded) { return; }

            foreach (Row row in value.Content)
            {
                this.groupRowCount++;
                this.dataGrid.Rows[this.groupRowCount].Cells[1].Value = row.Text1;
                this.dataGrid.Rows[this.groupRowCount].Cells[2].Value = row.Text2;
            }
        }

        private void DrawSubRows(IList<IRow> toBeLoaded)
        {
            foreach (var row in from kvp in toBeLoaded
                                where toBeLoaded.IndexOf(kvp) != 0
                                select kvp)
            {
                this.groupRowCount++;
                this.dataGrid.Rows[this.groupRowCount].Cells[1].Value = row.Text1;
                this.dataGrid.Rows[this.groupRowCount].Cells[2].Value = row.Text2;

                if (!(row is Group))
                {
                    continue;
                }

                this.DrawGroup(row as Group);
            }
        }

        /// <summary>
        /// each button gets its image, a hover image and a pressed image,<br/>
        /// loaded from the given path and the files beside it
        /// named with the hover and pressed suffixes
        /// </summary>
        private void CreateButtonImage(UltraButtonBase button, string path)
        {
            FileInfo fi = new System.IO.FileInfo(path);
            string extension = fi.Extension;

            if (File.Exists(path))
            {
                button.Appearance.Image = new Bitmap(path);
            }

            // For an image path ending in .png, the hovered file is the same name with
            // SUFFIX_HOVERED_IMAGE inserted before .png, and the pressed file likewise; each image
            // is set only if its file exists, otherwise the designer appearance stays.
            var hovered = path.Replace(extension, ConfigInfo.SUFFIX_HOVERED_IMAGE + extension);

            if (File.Exists(hovered))
            {
                button.HotTrackAppearance.Image = new Bitmap(hovered);
            }

            var pressed = path.Replace(extension, ConfigInfo.SUFFIX_PRESSED_IMAGE + extension);
            if (File.Exists(pressed))
            {
                //unfortunatly there is no pressed and hover state in infragistic ultrabutton
                button.PressedAppearance.Image = new Bitmap(pressed);
            }
        }

        private void MakeItBold(DataGridViewBand row)
        {
            row.DefaultCellStyle.Font = new Font(this.dataGrid.Font, FontStyle.Bold);
        }

        private void BackToNormal(DataGridViewBand row)
        {
            row.DefaultCellStyle.Font = new Font(this.dataGrid.Font, FontStyle.Regular);
            row.DefaultCellStyle.ForeColor = ColorsPV.HeadersAndDiagram;
        }

        /// <summary>
        /// takes the lastContent and copies the lastContents expansion status into the next
        /// content
        /// </summary>
        private void TransferGroupExpandsState()
        {
            //nothing saved, nothing to transfer
            if (this.lastContent == null)
            {
                return;
            }
            
            //go over new content, and check if reference is this
            //if so, restore the saved expanded state of group, before content set to new
            foreach (var oldKvp in this.internalContent)
            {
                foreach (var newKvp in this.lastContent)
                {
                    if (oldKvp.Key != newKvp.Key) { continue; }

                    foreach (var o in oldKvp.Value)
                    {
                        foreach (var n in newKvp.Value)
                        {
                            if (!(n is Group) || !(o is Group))
                            {
                                continue;
                            }

                            var newGroup = n as Group;

                            if (newGroup.Id == (o as Group).Id)
                            {
                                (o as Group).IsExpanded = newGroup.IsExpanded;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both btnExpand and btnCollapse are wired to this handler, so either one toggles the
        /// panel.
        /// </summary>
        private void btnCollapse_Click(object sender, EventArgs e)
        {
            this.HideAndShowStatusPanel(true);
        }

        /// <summary>
        /// main button function to collapse and expand the status panel
        /// </summary>
        /// <param name="collapse">defines if it's an button expand or collapse click</param>
        private void HideAndShowStatusPanel(bool collapse)
        {
            if (collapse)
            {
                // Only a button click flips the stored flag; the state is held by the IniObj
                // instance, not by this control.
                IniObj.Instance.IsProjectStatus = !IniObj.Instance.IsProjectStatus;
            }

            if (null != this.ToggleStatusPannel)
            {
                this.ToggleStatusPannel();
            }

            // The collapse button shows only while the panel is hidden; the title panel, which
            // holds btnExpand, and the grid show only while it is visible.
            this.btnCollapse.Visible = !IniObj.Instance.IsProjectStatus;
            this.pnlTitle.Visible = IniObj.Instance.IsProjectStatus;
            this.dataGrid.Visible = IniObj.Instance.IsProjectStatus;

            if (IniObj.Instance.IsProjectStatus)
            {
                this.RefreshStatus();
            }
        }

        private void pictureBoxBackground_SizeChanged(object sender, EventArgs e)
        {
            // Wired to the title panel's Resize: the background is recomposed at the panel's new
            // size, with the image again right-aligned to the control width.
            Bitmap bmp = new Bitmap(this.pnlTitle.Width, this.pnlTitle.Height);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                Bitmap b1 = new Bitmap(this.pictureBoxBackground.Image);
                g.DrawImage(b1, new Point(this.Width - b1.Width, 0));
            }

            this.pnlTitle.BackgroundImage = bmp;
        }

        private void SetColumnWidth() 
        {
            if (null == this.dataGrid || this.dataGrid.Columns.Count <= 2)
            {
                return;
            }

            // Example: a control 320 wide leaves 300 pixels, split 120 and 180 between the two
            // text columns; before the first DrawGrid the grid has no columns and the guard above
            // returns.
            int tempWidth = this.Width - FirstGridColumnWidth;
            this.dataGrid.Columns[0].Width = FirstGridColumnWidth;

            this.dataGrid.Columns[1].Width = Convert.ToInt32(tempWidth * 0.4);
            this.dataGrid.Columns[2].Width = Convert.ToInt32(tempWidth * 0.6);
        }

        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //only react on one column
            if (e.ColumnIndex != 0) { return; }

            var tag = this.dataGrid.
                Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;

            //if the tag is null it's not a group and no further 
            //working is needed
            if (null == tag) { return; }

            var group = tag as Group;
            // The state is flipped on the object inside internalContent, so it survives the next
            // refresh through the snapshot.
            group.IsExpanded = !group.IsExpanded;

            this.groupRowCount = ProjectNameRowNbr;
            // The scroll position is saved before DrawGrid resets firstVisibleRow to 0, then
            // restored after the rebuild so the view stays where the user clicked.
            var current = this.firstVisibleRow;
      
            this.DrawGrid();

            this.dataGrid.FirstDisplayedScrollingRowIndex = current;
        }

        private void OnCellPaint(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Wired to CellMouseMove: the cursor becomes a hand only over a group's icon cell and
            // returns to default everywhere else.
            this.Cursor = Cursors.Default;

            //only react on one column
            if (e.ColumnIndex != 0) { return; }

            var tag = this.dataGrid.
                Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;

            //if the tag is null it's not a group and no further 
            //working is needed
            if (null == tag) { return; }

            this.Cursor = Cursors.Hand;
        }

        private void CustomPaintGrid(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Called for every cell of a header row; each call fills the whole row width and draws
            // the header text, and marking the event handled keeps the grid from painting over it.
            var row = this.dataGrid.Rows[e.RowIndex];
            var cell = row.Cells[1];

            //check if in "second column" error text is filled
            if (cell.ErrorText.IsEmpty()) { return; }

            //only let over the string
            if (e.RowIndex < this.firstVisibleRow) { return; }

            var rect = e.CellBounds;
            rect.X = 0;
            rect.Width = this.dataGrid.Width;

            int xOffset = this.dataGrid.Columns[0].Width;
            // The text position is in grid coordinates, from the row's distance to the first
            // visible row at RowTemplate.Height each. Unscrolled, row 0 is only 6 pixels, so one
            // template height is taken off and its real height added: row 1 gives 16 - 16 + 6 = 6,
            // row 7 gives 112 - 16 + 6 = 102.
            int yOffset = this.dataGrid.RowTemplate.Height * (e.RowIndex - this.firstVisibleRow);

            if (this.firstVisibleRow == 0)
            {
                yOffset = yOffset - this.dataGrid.RowTemplate.Height + this.dataGrid.Rows[0].Height;
            }

            // The background is filled across the full grid width to cover the cells under the
            // header, and the text starts at the right edge of the icon column.
            e.Graphics.FillRectangle(new SolidBrush(this.dataGrid.DefaultCellStyle.BackColor), rect);

            e.Graphics.DrawString(
                cell.ErrorText, 
                row.DefaultCellStyle.Font, 
                new SolidBrush(ColorsPV.HeadersAndDiagram),
                new PointF(xOffset, yOffset));

            e.Handled = true;
        }

        private void dataGridView1_Resize(object sender, EventArgs e)
        {
            this.SetColumnWidth();
        }

        private void OnScroll(object sender, ScrollEventArgs e)
        {
            this.firstVisibleRow = this.dataGrid.FirstDisplayedScrollingRowIndex;
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing each new selection, together with the transparent selection colours, keeps
            // rows from ever appearing selected.
            this.dataGrid.ClearSelection();
        }

        /// <summary>
        /// Used to turn of the flickering on screen repaint
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which makes Windows paint the control and its
                // children bottom to top with double buffering.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Dispose von nicht benötigten Ressourcen
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Für die Designerunterstützung benötigte Methode - Inhalt der Methode 
        /// nicht mit dem Code-Editor ändern
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusPanel));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnCollapse = new Infragistics.Win.Misc.UltraButton();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnExpand = new Infragistics.Win.Misc.UltraButton();
            this.pictureBoxBackground = new System.Windows.Forms.PictureBox();
            this.labelPanel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackground)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToResizeColumns = false;
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.dataGrid, "dataGrid");
            this.dataGrid.ColumnHeadersVisible = false;
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 16;
            this.dataGrid.RowTemplate.ReadOnly = true;
            this.dataGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid.TabStop = false;
            this.dataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellContentClick);
            this.dataGrid.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnCellPaint);
            this.dataGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CustomPaintGrid);
            this.dataGrid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScroll);
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGrid.Resize += new System.EventHandler(this.dataGridView1_Resize);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Radio_on");
            this.imageList1.Images.SetKeyName(1, "Radio_off");
            // 
            // btnCollapse
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Left;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "";
            this.btnCollapse.Appearance = appearance1;
            this.btnCollapse.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.btnCollapse.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "";
            this.btnCollapse.HotTrackAppearance = appearance2;
            this.btnCollapse.ImageList = this.imageList1;
            resources.ApplyResources(this.btnCollapse, "btnCollapse");
            this.btnCollapse.Name = "btnCollapse";
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "";
            this.btnCollapse.PressedAppearance = appearance3;
            this.btnCollapse.ShowFocusRect = false;
            this.btnCollapse.ShowOutline = false;
            this.btnCollapse.TabStop = false;
            this.btnCollapse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTitle.Controls.Add(this.btnExpand);
            this.pnlTitle.Controls.Add(this.pictureBoxBackground);
            this.pnlTitle.Controls.Add(this.labelPanel);
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Resize += new System.EventHandler(this.pictureBoxBackground_SizeChanged);
            // 
            // btnExpand
            // 
            resources.ApplyResources(this.btnExpand, "btnExpand");
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Left;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "";
            this.btnExpand.Appearance = appearance4;
            this.btnExpand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.btnExpand.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "";
            this.btnExpand.HotTrackAppearance = appearance5;
            this.btnExpand.ImageList = this.imageList1;
            this.btnExpand.Name = "btnExpand";
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "";
            this.btnExpand.PressedAppearance = appearance6;
            this.btnExpand.ShowFocusRect = false;
            this.btnExpand.ShowOutline = false;
            this.btnExpand.TabStop = false;
            this.btnExpand.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnExpand.Click += new System.EventHandler(this.btnCollapse_Click);
            // 
            // pictureBoxBackground
            // 
            resources.ApplyResources(this.pictureBoxBackground, "pictureBoxBackground");
            this.pictureBoxBackground.Name = "pictureBoxBackground";
            this.pictureBoxBackground.TabStop = false;
            // 
            // labelPanel
            // 
            resources.ApplyResources(this.labelPanel, "labelPanel");
            this.labelPanel.Name = "labelPanel";
            // 
            // StatusPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCollapse);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.pnlTitle);
            this.Name = "StatusPanel";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackground)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
