/*
 * Hosts a fixed-size dialog in which the user sets a series count and a string count for one MPP
 * tracker by placing a single marker image in a grid. The lower grid has one column per series
 * count and one row per string count; each cell shows the product of the two and a colour from
 * ValidationMppTracker. The one-cell upper grid holds the marker instead whenever the tracker
 * reports IsFree. Clicks, drags and the second context menu item all end in
 * changePositionWithCursor, which updates the MppStringSizer view model, rebuilds both grids and
 * the two rulers drawn into picture boxes, recomputes the limits and the controller's inverter
 * result, and refreshes the constraint bars and labels. The shared field bottom holds whatever the
 * latest detectGridBottom call decided and steers several handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVexpress.Extensions;
using QuareTix.Common;
using System.Linq;
using QuareTix.PVexpress.Deklarationen.Helpers;
using QuareTix.MVVM.Utilities;
using QuareTix.Common.Utilities;
using QuareTix.PVexpress.Utilities;
using QuareTix.PVexpress.Interfaces;
using QuareTix.Properties;
using QuareTix.MVVM.Helpers;
using InverterWiring;
using MppLimits;
using PvSystemChecks;

namespace QuareTix.PVexpress.Forms
{
    /// <summary>
    /// Most handlers are wired to both grids in InitializeComponent, so they find the grid through
    /// detectGridBottom rather than through sender.
    /// </summary>
    public class FormVSedit : Form
    {
        #region Private Fields
        /// <summary>
        /// Created once in the constructor; every grid index is turned into a series or string
        /// count through it, and the Resize handler returns early while it is still null.
        /// </summary>
        private readonly MppStringSizer viewModel;
        /// <summary>
        /// A new timer is created on each set-value command; once assigned the field is never
        /// cleared, so every later windowsBlinkStop(false) restores blinkingCell.
        /// </summary>
        private Timer windowsBlink;

        /// <summary>
        /// Remembered first visible column of gridBottom, clamped on read to the last column: with
        /// 12 columns and a stored 15 it returns 11. The setter drops -1, which the grid reports
        /// when nothing is displayed, so the last real position survives a rebuild.
        /// </summary>
        private int horizontalIndex
        {
            get { return Math.Min(gridBottom.Columns.Count -1, gridBottomRightIndex); } 
            set { if (value != -1) gridBottomRightIndex = value; }
        }
        /// <summary>
        /// Same rule for rows, clamped to the last row of gridBottom.
        /// </summary>
        private int verticalIndex
        {
            get { return Math.Min(gridBottom.Rows.Count - 1, gridBottomRightRow); }
            set { if (value != -1) gridBottomRightRow = value; }
        }

        private int gridBottomRightIndex;
        private int gridBottomRightRow;

        /// <summary>
        /// Read only to circle OptInReihe on the horizontal ruler; taken from the view model at
        /// start and rebuilt after each change.
        /// </summary>
        private MppGrenzen someGrenzen;
        /// <summary>
        /// True from the set-value command until the next windowsBlinkStop(false); decides which
        /// context menu item is enabled.
        /// </summary>
        private bool canSwitch;
        /// <summary>
        /// Set by detectGridBottom to true when the cursor is over a gridUpper cell;
        /// changePositionWithCursor and SelectionChanged branch on it.
        /// </summary>
        private bool bottom;
        /// <summary>
        /// Last selected cell of the grid chosen by detectGridBottom; both context menu commands
        /// act on it.
        /// </summary>
        private DataGridViewCell detectedCell;
        /// <summary>
        /// When true, the next opening of the context menu is cancelled.
        /// </summary>
        private bool cursorOptimum;
        /// <summary>
        /// Value of blinkingCell before blinking starts; the timer toggles between it and null, and
        /// windowsBlinkStop writes it back.
        /// </summary>
        private object cellSave;
        /// <summary>
        /// Gives the status that colours each gridBottom cell; replaced after each change so it
        /// matches the updated tracker.
        /// </summary>
        private ValidationMppTracker validationMppTracker;
        private DataGridViewCell blinkingCell;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanelMain;
        private Panel panelButtons;
        private Button buttonOk;
        private TableLayoutPanel tableLayoutPanelInverter;
        private Label labelInverterHeader;
        private Panel panelInverterGrid;
        private Label labelModule;
        private DataGridView gridUpper;
        private Label labelInverterHint;
        private TableLayoutPanel panelGridHorizontalContainer;
        private PictureBox imageLinks;
        private PictureBox pictureBoxTop;
        private DataGridView gridBottom;
        private ImageList imageListFixedImage;
        private ContextMenuStrip contextMenuStripKontextGrid;
        private ToolStripMenuItem toolStripMenuItemSetValue;
        private ToolStripMenuItem toolStripMenuItemHints;
        private Label labelInverterType;
        private Label labelGeneratorHeader;
        private Label labelGeneratorHint;
        private Panel panelModuleCount;
        private Label labelModuleCount;
        private Label labelWarning;
        private Panel panelContent;
        private Panel panelGenerator;
        private TableLayoutPanel tableLayoutPanelGenerator;
        private Button buttonHelp;
        private PictureBox pictureBoxVerification;
        private Panel panelContraints;

        #endregion //private Fields

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public FormVSedit(MPPTracker anMpp)
        {
            // Must run first, because every later line configures controls it creates.
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            labelInverterHint.ForeColor = ColorsPV.BordersMainMenuFonts;
            labelWarning.ForeColor = ColorsPV.RedFont;

            viewModel = new MppStringSizer(anMpp);

            someGrenzen = viewModel.Limits;

            this.validationMppTracker = new ValidationMppTracker(anMpp);
            InverterConstraints constraints = new InverterConstraints(anMpp);
            // panelInverterSetting casts panelContraints.Controls[0], so this control has to be
            // that panel's first child.
            panelContraints.Controls.Add(constraints);

            // Builds both grids, sizes the grid panel, sets the menu items and fills the labels
            // from the new view model.
            InitAllCompontents();
        }

        #region Ereignisse

        #region CellPainting
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void viewPrototype_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.ColumnIndex == -1)||(e.RowIndex == -1)) return;

            // A selected cell gets a second frame inset 3 px on each side, e.g. a 29 x 30 cell
            // gets an inner 23 x 24 rectangle.
            Rectangle location = e.CellBounds;
            if (gridUpper.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
            {
                location = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 3, e.CellBounds.Width - 6, e.CellBounds.Height - 6);
            }

            using (var shadowPen = new Pen(new SolidBrush(gridBottom.GridColor)))
            using (var backGround = new SolidBrush(ColorsPV.BackGround))
            using (var myPen = new Pen(shadowPen.Brush))
            {
                e.Graphics.FillRectangle(backGround, e.CellBounds);
                e.Graphics.FillRectangle(backGround, location);
                e.Graphics.DrawRectangle(myPen, e.CellBounds);
                e.Graphics.DrawRectangle(myPen, location);

                // Text is centred by subtracting half its measured size from the cell centre; a
                // marker image, if present, is then drawn over it at the cell's top-left corner.
                SizeF sizeFont = e.Graphics.MeasureString(QuareTix.Properties.Resources.RS_Modul, GuiConfig.Instance.SmallFont);
                e.Graphics.DrawString(QuareTix.Properties.Resources.RS_Modul, GuiConfig.Instance.SmallFont, new SolidBrush(ColorsPV.Hints),
                             e.CellBounds.X + Convert.ToInt32(e.CellBounds.Width / 2 - sizeFont.Width / 2), e.CellBounds.Y + Convert.ToInt32(e.CellBounds.Height / 2 - sizeFont.Height / 2));

                if (e.Value != null)
                {
                    e.Graphics.DrawImage((Bitmap) e.Value, e.CellBounds.X, e.CellBounds.Y);
                }

                // Keeps the grid from painting its default content over this drawing.
                e.Handled = true;
            }
        }
        #endregion //Cell Painting

        #region Erzeuger
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void viewProduct_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.ColumnIndex == -1) || (e.RowIndex == -1)) return;

            // Example: a column for 12 in series and a row for 2 strings print 24 in the cell.
            Int32 actually = viewModel.ToSeriesCount(e.ColumnIndex) * viewModel.ToStringCount(e.RowIndex);
            Int32 status = validationMppTracker.IsInTolerance(viewModel.ToSeriesCount(e.ColumnIndex), viewModel.ToStringCount(e.RowIndex));

            Rectangle location = e.CellBounds;
            if (gridBottom.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
            {
                location = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 3, e.CellBounds.Width - 6, e.CellBounds.Height - 6);
            }

            using (var shadowPen = new Pen(new SolidBrush(gridBottom.GridColor)))
            using (var backGround = new SolidBrush(ColorsPV.BackGround))
            using (var myPen = new Pen(shadowPen.Brush))
            {
                e.Graphics.FillRectangle(backGround, e.CellBounds);
                // Status 2 fills green, 1 yellow and 0 red; any other value leaves only the
                // background.
                if (status == 2) e.Graphics.FillRectangle(ColorsPV.BrushGreen, location);
                if (status == 1) e.Graphics.FillRectangle(ColorsPV.BrushYellow, location);
                if (status == 0) e.Graphics.FillRectangle(ColorsPV.BrushRed, location);
                e.Graphics.DrawRectangle(myPen, e.CellBounds);
                e.Graphics.DrawRectangle(myPen, location);

                SizeF sizeFont = e.Graphics.MeasureString(actually.ToString(), GuiConfig.Instance.SmallFont);
                e.Graphics.DrawString(actually.ToString(), GuiConfig.Instance.SmallFont, new SolidBrush(ColorsPV.Hints),
                             e.CellBounds.X + Convert.ToInt32(e.CellBounds.Width / 2 - sizeFont.Width / 2), e.CellBounds.Y + Convert.ToInt32(e.CellBounds.Height / 2 - sizeFont.Height / 2));

                if (e.Value != null)
                {
                    e.Graphics.DrawImage((Bitmap) e.Value, e.CellBounds.X, e.CellBounds.Y);
                }

                e.Handled = true;
            }
        }
        #endregion //Erzeuger

        #region DragNDropW
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void viewProduct_DragDrop(object sender, DragEventArgs e)
        {
            // Drop coordinates arrive in screen space; subtracting the grid's display rectangle,
            // also in screen space, gives the client point that HitTest expects.
            Rectangle r = detectGridBottom().RectangleToScreen(detectGridBottom().DisplayRectangle);
            DataGridView.HitTestInfo hti = detectGridBottom().HitTest(e.X - r.X, e.Y - r.Y);

            if (!((hti.RowIndex != -1) && (hti.ColumnIndex != -1))) return;

            changePositionWithCursor(hti.RowIndex, hti.ColumnIndex); 
            
        }
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void grid_DragEnterW(object sender, DragEventArgs e)
        {
            // DragEnter and DragOver both allow Move; without it the drop is refused and DragDrop
            // is never raised.
            e.Effect = DragDropEffects.Move;
        }

        #endregion //DragNDropW

        #region DragNDropWithRectangle
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void Gridprototype_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        #endregion //DragNDropWithRectangle

        #region MouseDown
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void viewPrototype_MouseDown(object sender, MouseEventArgs e)
        {
            // This call also sets bottom, which the click or drag that follows relies on.
            DataGridView.HitTestInfo htInfo = detectGridBottom().HitTest(e.X, e.Y);

            if (!((htInfo.RowIndex != -1) && (htInfo.ColumnIndex != -1))) return;

            DataGridViewCell cell = detectGridBottom().Rows[htInfo.RowIndex].Cells[htInfo.ColumnIndex];
            cell.Selected = true;

            // Selection happens for any button; only a right click goes on to decide whether the
            // context menu may open.
            if (e.Button != MouseButtons.Right) return;
            
            cursorOptimum = false;

            // A right click on an empty cell outside switch mode blocks the menu; any other right
            // click resets the flag so it opens.
            if ((cell.Value == null) && (!canSwitch))
            {
                cursorOptimum = true;
            }
        }
        #endregion

        #region MouseMove
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void grid_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag that starts on a filled cell, in practice the marker, starts
            // a drag; any blinking is ended first and the saved value restored.
            if (e.Button != MouseButtons.Left) return;
            DataGridView.HitTestInfo htInfo = detectGridBottom().HitTest(e.X, e.Y);

            if (!((htInfo.RowIndex != -1) && (htInfo.ColumnIndex != -1))) return;

            windowsBlinkStop(false);

            DataGridViewCell cell = detectGridBottom().Rows[htInfo.RowIndex].Cells[htInfo.ColumnIndex];
            if (cell.Value == null) return;

            // DoDragDrop blocks until the drop ends; the DragDrop handler then moves the marker.
            this.DoDragDrop(cell.Value, DragDropEffects.Move);
        }
        #endregion //MouseMove

        #region Scroll
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void viewPrototype_Scroll(object sender, ScrollEventArgs e)
        {
            // The setters drop -1, so the last valid scroll position is kept for the next rebuild.
            horizontalIndex = gridBottom.FirstDisplayedScrollingColumnIndex;
            verticalIndex = gridBottom.FirstDisplayedScrollingRowIndex;

            // Only the ruler for the scrolled axis is redrawn; Refresh then repaints the cells.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                viewGeneratorHorizontal();
            }
            else
            {
                viewGeneratorVertikal();
            }
            gridBottom.Refresh();
        }
        #endregion //Scroll

        #region SelectinChanged
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void viewPrototype_SelectionChanged(object sender, EventArgs e)
        {
            // With nothing selected, detectedCell keeps its previous cell.
            if (detectGridBottom().SelectedCells.Count == 0) return;

            // Clears the grid that detectGridBottom did not pick, so only one grid keeps a
            // selection.
            if(! bottom ) gridUpper.ClearSelection();
            else  gridBottom.ClearSelection();

            detectedCell = detectGridBottom().SelectedCells[0];
        }
        #endregion //SelectinChanged

        #region CellClick
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            changePositionWithCursor(e.RowIndex, e.ColumnIndex);
        }
        #endregion //CellClick

        #endregion // Ereignisse

        #region Methoden
        /// <summary>
        /// Uses the context menu's SourceControl when set; otherwise hit-tests gridUpper at the
        /// cursor and falls back to gridBottom. Only that second branch updates bottom, so while
        /// SourceControl is set bottom keeps its earlier value.
        /// </summary>
        private DataGridView detectGridBottom()
        {
            DataGridView activ;

            if (contextMenuStripKontextGrid.SourceControl != null)
            {
                activ = (DataGridView) contextMenuStripKontextGrid.SourceControl;
            }
            else
            {
                Rectangle r = gridUpper.RectangleToScreen(gridUpper.DisplayRectangle);
                DataGridView.HitTestInfo htInfo =
                                  gridUpper.HitTest(Cursor.Position.X - r.X, Cursor.Position.Y - r.Y);

                if ((htInfo.RowIndex != -1) && (htInfo.ColumnIndex != -1))
                {
                    bottom = true;
                    activ = gridUpper;
                }
                else
                {
                    bottom = false;
                    activ = gridBottom;
                }
            }
            return activ;
        }
        #endregion public Methods

        #region private Methods
        /// <summary>
        /// True when (x, y) lies in the visible part of gridBottom. Example: imageLinks 150 px high
        /// and 30 px rows give 5 rows, so a first displayed row mapping to 10 strings admits y from
        /// 6 to 10; a 300 px pictureBoxTop with 30 px columns admits 10 columns, so a first column
        /// mapping to 8 admits x from 8 to 17.
        /// </summary>
        private bool detectLocation(int x, int y)
        {
            int lastVisibleY = viewModel.ToStringCount(gridBottom.FirstDisplayedScrollingRowIndex);
            int firstVisibleY = lastVisibleY - Convert.ToInt32(Math.Round(imageLinks.Height * 1d / gridBottom.RowTemplate.Height)) + 1;
            if (y > lastVisibleY || y < firstVisibleY) return false;

            int firstVisibleX = viewModel.ToSeriesCount(gridBottom.FirstDisplayedScrollingColumnIndex);
            int lastVisibleX = Math.Min(pictureBoxTop.Width / gridBottom.Columns[0].Width, gridBottom.Columns.Count) + firstVisibleX - 1;
            return x <= lastVisibleX && x >= firstVisibleX;
        }
        /// <summary>
        /// Order matters: panelsize runs after both grids are filled and redraws both rulers, which
        /// gridSetting skips when the tracker is free.
        /// </summary>
        private void InitAllCompontents()
        {
            gridSetting();
            gridInverter();
            panelsize();
            KontextMenuEnabled();
            writelabels();
        }
        /// <summary>
        /// Example: 16 columns of 30 px in a 400 px grid give min(480, 390) = 390; with a 29 px
        /// upper column and a 40 px left ruler gridUpper.Left becomes 407, putting it right of the
        /// visible bottom columns, and labelModule ends where gridUpper starts.
        /// </summary>
        private void panelInverter()
        {
            if (gridBottom.Columns.Count == 0 || gridUpper.Columns.Count == 0) return;

            int gridWidth = Math.Min(gridBottom.Columns.Count * gridBottom.Columns[0].Width, gridBottom.Width - 10);
            gridUpper.Left = gridWidth - gridUpper.Columns[0].Width + imageLinks.Width + 6;
            labelModule.Left = gridUpper.Left - labelModule.Width;
        }
        /// <summary>
        /// The upper grid always has one 29 px column and one row; it holds the marker only when
        /// the tracker is free, the case in which gridSetting leaves the lower grid empty.
        /// </summary>
        private void gridInverter()
        {
            gridUpper.Columns.Clear();
            gridUpper.Rows.Clear();
            DataGridViewImageColumn gridDesgin = new DataGridViewImageColumn();
            gridDesgin.Width = 29;
            gridDesgin.ImageLayout = DataGridViewImageCellLayout.Normal;
            gridDesgin.DefaultCellStyle.NullValue = null;
            gridUpper.Columns.Add(gridDesgin);
            gridUpper.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Transparent;
            gridUpper.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            gridUpper.CellBorderStyle = DataGridViewCellBorderStyle.Single;

            gridUpper.RowCount = 1;

            panelInverter();

            if (!viewModel.GetTracker().IsFree) return;

            DataGridViewCell cell = gridUpper.Rows[0].Cells[0];
            cell.Value = imageListFixedImage.Images[0];
            cell.ToolTipText = viewModel.GetTracker().GetHint();
        }

        /// <summary>
        /// Reads the controller's current wiring, so it has to run after RecalculateWr to show the
        /// new totals; the warning shows only when the module counts do not match.
        /// </summary>
        private void writelabels()
        {
            PvSystem pvSystem = InverterWiringController.GetInstance().Verschaltung;
            PvSystemSummary summary = new PvSystemSummary(pvSystem);

            labelModuleCount.Text = String.Format(QuareTix.Properties.Resources.RS_SSModulanzahl, pvSystem.Modulanzahl, summary.PowerDescription());
            labelWarning.Visible = !summary.ModuleCountMatches();
            labelWarning.Text = String.Format(QuareTix.Properties.Resources.RS_Warnung, QuareTix.Properties.Resources.RS_Ungleich, summary.TotalUsedModules(), QuareTix.Properties.Resources.RS_SSPVModule);
            labelWarning.Left = labelModuleCount.Left + labelModuleCount.Width;
        }
        /// <summary>
        /// One 30 px column per series count from GetMinSeries to GetMaxSeriesCount inclusive, e.g.
        /// 5 to 20 gives 16 columns.
        /// </summary>
        private void gridSetting()
        {
            gridBottom.Columns.Clear();
            gridBottom.Rows.Clear();
            //Die Tabelle mit Images von 30px füllen
            for (int i = viewModel.GetMinSeries(); i <= viewModel.GetMaxSeriesCount();i++)
            {
                DataGridViewImageColumn column = new DataGridViewImageColumn();
                column.Width = 30;
                column.ImageLayout = DataGridViewImageCellLayout.Normal;
                column.DefaultCellStyle.NullValue = null;
                gridBottom.Columns.Add(column);

            }
            //Der Hintergrund muss durchsichtig gezeichnet werden.
            gridBottom.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Transparent;
            gridBottom.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            gridBottom.CellBorderStyle = DataGridViewCellBorderStyle.Single;

            // There is one row for each possible parallel string count. ToStringCount maps a
            // row index to its string count.
            gridBottom.RowCount = viewModel.GetMaxStrings();

            // A free tracker leaves the lower grid without a marker and without a scroll or ruler
            // update here.
            if (viewModel.GetTracker().IsFree) return;

            // The marker sits at row GetFreeStrings and column GetSeriesSpareCount.
            DataGridViewCell gridEintrag = gridBottom.Rows[viewModel.GetFreeStrings()].Cells[viewModel.GetSeriesSpareCount()];
            gridEintrag.Value = imageListFixedImage.Images[0];
            gridEintrag.ToolTipText = viewModel.GetTracker().GetHint();

            // Restores the scroll position saved before the rebuild, clamped by the index getters.
            gridBottom.FirstDisplayedScrollingColumnIndex = horizontalIndex;
            gridBottom.FirstDisplayedScrollingRowIndex = verticalIndex;

            // If that view would hide the tracker's current position, scrolls the marker cell into
            // view instead.
            if (!detectLocation(viewModel.GetTracker().NumberInSeries, viewModel.GetTracker().Strings))
            {
                gridBottom.FirstDisplayedScrollingColumnIndex = viewModel.GetSeriesSpareCount();
                gridBottom.FirstDisplayedScrollingRowIndex = viewModel.GetFreeStrings();
            }
            
            viewGeneratorHorizontal();
            viewGeneratorVertikal();
        }
        /// <summary>
        /// The bottom branch asks the view model to reset and stops if it declines; otherwise the
        /// chosen cell is applied as the new layout. Either way the whole view is rebuilt from the
        /// view model.
        /// </summary>
        private void changePositionWithCursor(int row, int column)
        {
            if (bottom)
            {
                if (!viewModel.ResetIfOnlyOneMpp()) return;
            }
            else
                viewModel.ApplyLayout(row, column);

            // Layout is suspended so that clearing and refilling both grids does not lay them out
            // repeatedly.
            gridBottom.SuspendLayout();
            gridUpper.SuspendLayout();
            // Update für Bild
            InitAllCompontents();

            // Rebuilding cleared the rows, so the target cell is selected again in whichever grid
            // detectGridBottom now returns.
            detectGridBottom().Rows[row].Cells[column].Selected = true;
            gridBottom.ResumeLayout();
            gridUpper.ResumeLayout();
            
            //Berechnung der aktuellen Grenzen
            someGrenzen = GrenzenFactory.CreateGrenzenMpp(viewModel.GetTracker());
            validationMppTracker = new ValidationMppTracker(viewModel.GetTracker());
            //Nachziehen des Ergebnisses.
            InverterWiringController.GetInstance().RecalculateWr(false, GrenzenFactory.GetWr(viewModel.GetTracker()));

            panelInverterSetting();
            writelabels();
        }

        private void panelInverterSetting()
        {
            // Depends on the constructor having added InverterConstraints as the panel's first
            // child.
            InverterConstraints constraints = (InverterConstraints) panelContraints.Controls[0];
            constraints.PaintBars();
        }

        /// <summary>
        /// Draws the top ruler: a base line, one tick and number per visible series count, the
        /// circled optimum and the axis caption.
        /// </summary>
        private void viewGeneratorHorizontal()
        {
            if (gridBottom.Columns.Count == 0) return;

            Bitmap surface = new Bitmap(pictureBoxTop.Width, pictureBoxTop.Height);
            using (Graphics drawHorizontal = Graphics.FromImage(surface))
            {
                int columnWidth = gridBottom.Columns[0].Width;
                int horizontalStartIndex = viewModel.ToSeriesCount(gridBottom.FirstDisplayedScrollingColumnIndex);
                // If more than half the first visible column is scrolled away, numbering starts at
                // the next count so ticks line up with full columns.
                if (gridBottom.FirstDisplayedScrollingColumnHiddenWidth > columnWidth / 2) horizontalStartIndex++;
                // Example: 30 px columns, maximum 20, start 12 give 30 * 8 + 30 = 270 px of base
                // line.
                int endPostion = columnWidth * (viewModel.GetMaxSeriesCount() - horizontalStartIndex) + columnWidth;

                SolidBrush solidBrushDark = new SolidBrush(ColorsPV.BordersMainMenuFonts);
                Pen penDark = new Pen(solidBrushDark);

                Pen dark = penDark;
                penDark.Width = 1;
                ColorsPV.PenRed.Width = 1;

                drawHorizontal.Clear(Color.White);
                drawHorizontal.DrawLine(dark, 0, 0, endPostion, 0);

                String textModules = QuareTix.Properties.Resources.RS_ModuleInReihe;
                SizeF sizeModules = drawHorizontal.MeasureString(textModules, GuiConfig.Instance.SmallFont);
                int counterWidth = Convert.ToInt32(sizeModules.Width);
                // The caption goes right of the line end when it fits, otherwise right-aligned one
                // text row lower.
                drawHorizontal.DrawString(textModules, GuiConfig.Instance.SmallFont, solidBrushDark, (pictureBoxTop.Width >= endPostion + counterWidth) ? new Point(endPostion + 4, 0) : new Point(pictureBoxTop.Width - counterWidth, 14));

                for (int i = horizontalStartIndex; i <= viewModel.GetMaxSeriesCount(); i++)
                {
                    // Each tick sits at the centre of its column: count 13 with start 12 and 30 px
                    // columns lands at 45 px.
                    Int32 step = (i - horizontalStartIndex) * columnWidth + columnWidth / 2;
                    drawHorizontal.DrawLine(dark, new Point(step, 0), new Point(step, 3));
                    drawHorizontal.DrawString(i.ToString(), GuiConfig.Instance.SmallFont, solidBrushDark, new PointF(step - 6, 4));

                    // Only the count equal to OptInReihe gets the red ellipse and caption.
                    if (i != someGrenzen.OptInReihe) continue;

                    drawHorizontal.DrawEllipse(ColorsPV.PenRed, new Rectangle(step - 9, 4, 20, 10));
                    drawHorizontal.DrawString(QuareTix.Properties.Resources.RS_Optimum, GuiConfig.Instance.SmallFont, ColorsPV.BrushRed, new PointF(step - 12, 14));
                }

            }
            pictureBoxTop.Image = surface;
        }

        /// <summary>
        /// Draws the left ruler along the picture's right edge, one tick per string count up to
        /// that of the first displayed row.
        /// </summary>
        private void viewGeneratorVertikal()
        {
            Bitmap surface = new Bitmap(imageLinks.Width, imageLinks.Height);
            int pictureRightStart = imageLinks.Width - 1;
            using (Graphics drawSurface = Graphics.FromImage(surface))
            {
                int rowHeight = gridBottom.RowTemplate.Height;
                int verticalStartIndex = viewModel.ToStringCount(gridBottom.FirstDisplayedScrollingRowIndex);
                // Example: 30 px rows and a first row mapping to 4 strings give a 120 px line.
                int endPostion = rowHeight * verticalStartIndex;

                SolidBrush solidBrushDark = new SolidBrush(ColorsPV.BordersMainMenuFonts);
                Pen penDark = new Pen(solidBrushDark);
                Pen dark = penDark;
                penDark.Width = 1;

                drawSurface.Clear(Color.White);
                drawSurface.DrawLine(dark, pictureRightStart, 0, pictureRightStart, endPostion);

                for (int i = 1; i <= verticalStartIndex; i++)
                {
                    Int32 step = (i - 1) * rowHeight + rowHeight / 2;
                    drawSurface.DrawLine(dark, new Point(pictureRightStart, step), new Point(pictureRightStart - 3, step));
                    // Ticks run top-down at 15, 45, 75, 105 px for that example, but labels are
                    // mirrored: 1 is drawn at 99 px and 4 at 9 px, so the smallest count sits at
                    // the bottom next to its tick.
                    drawSurface.DrawString(i.ToString(), GuiConfig.Instance.SmallFont, solidBrushDark, new PointF(pictureRightStart - 15, endPostion - step - 6));
                }
            }
            imageLinks.Image = surface;
        }

        private void panelsize()
        {
            if (gridBottom.RowCount == 0) return;

            // The upper row may not grow past the container height minus the fixed lower ruler
            // row.
            Int32 identMax = panelGridHorizontalContainer.Height - Convert.ToInt32(panelGridHorizontalContainer.RowStyles[1].Height);
            // All rows plus 24 px, plus the first child control's height when visible; e.g. 8 rows
            // of 30 px give 264 px, capped by the limit above.
            Int32 identVertical = gridBottom.RowTemplate.Height * gridBottom.RowCount + 24;
            if (gridBottom.Controls[0].Visible) identVertical = identVertical + gridBottom.Controls[0].Height;
            panelGridHorizontalContainer.RowStyles[0].Height = Math.Min(identVertical, identMax);
            
            viewGeneratorVertikal();
            viewGeneratorHorizontal();
        }

        /// <summary>
        /// Stops blinking and restores the saved value only when switching ends; passing true just
        /// enters switch mode, and either way the menu items are updated.
        /// </summary>
        private void windowsBlinkStop(bool canswitchNow)
        {
            if (!canswitchNow && windowsBlink != null)
            {
                windowsBlink.Stop();
                blinkingCell.Value = cellSave;
            }
            canSwitch = canswitchNow;
            KontextMenuEnabled();
        }

        /// <summary>
        /// The cell then toggles every 500 ms via windowsBlink_Tick.
        /// </summary>
        private void windowsBlinkToUpper()
        {
            EventHandler tickHandler;
            windowsBlink = new Timer();
            windowsBlink.Interval = 500;
            tickHandler = new EventHandler(windowsBlink_Tick);
            windowsBlink.Tick += tickHandler;
            windowsBlink.Start();
        }


        private void windowsBlink_Tick(object sender, EventArgs e)
        {
            // Alternates between empty and the saved value, so the marker flashes in place.
            blinkingCell.Value = (blinkingCell.Value != null) ? null : cellSave;
        }

        private void KontextMenuEnabled()
        {
            // Items are in AddRange order: the set-value item works outside switch mode, the hints
            // item only inside it.
            contextMenuStripKontextGrid.Items[0].Enabled = (!canSwitch);
            contextMenuStripKontextGrid.Items[1].Enabled = canSwitch;
        }

        #endregion Private Methods

        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void ToolStripMenuItemSetValue_Click(object sender, EventArgs e)
        {
            // Entering switch mode before saving the value means a later stop can put the image
            // back.
            windowsBlinkStop(true);
            cellSave = detectedCell.Value;
            blinkingCell = detectedCell; 
            windowsBlinkToUpper();
        }

        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void ButtonPVVerification_Click(object sender, EventArgs e)
        {
            // Opens a modal check dialog for the inverter taken from the current tracker.
            FormUeberpruefung checkupDialog = new FormUeberpruefung(GrenzenFactory.GetWr(viewModel.GetTracker()));
            checkupDialog.ShowDialog();
        }

        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void linkLabel1_LinkClicked(object sender, EventArgs e)
        {
            new ConfigController().ShowHelp(HelpIDs.VerschaltungBearbeiten);

        }
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void FormVSedit_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            new ConfigController().ShowHelp(HelpIDs.VerschaltungBearbeiten);
        }
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void ContextMenuStripKontextGrid_Opening(object sender, CancelEventArgs e)
        {
            // Cancelled after a right click on an empty cell while not in switch mode.
            e.Cancel = cursorOptimum;
        }

        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void ToolStripMenuItemHints_Click(object sender, EventArgs e)
        {
            // Restores the blinking cell before the rebuild, which replaces all cells.
            windowsBlinkStop(false);

            
            // Moves the layout to the cell chosen before the menu opened.
            changePositionWithCursor(detectedCell.RowIndex, detectedCell.ColumnIndex);
        }

        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void FormVSedit_Resize(object sender, EventArgs e)
        {
            // The handler is wired to the container's Resize in InitializeComponent and can be
            // raised before the constructor has created viewModel.
            if (viewModel == null) return;
            panelsize();
            panelInverter();
            panelInverterSetting();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-built layout: both grids get 30 px read-only rows, hidden headers, single
        /// selection, drop support and the shared context menu, but only gridBottom gets Scroll,
        /// and each grid has its own CellPainting handler. The help button's Click and
        /// HelpRequested open the same help topic, and the OK button returns DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVSedit));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.panelContent = new Panel();
            this.panelGenerator = new Panel();
            this.panelGridHorizontalContainer = new TableLayoutPanel();
            this.imageLinks = new PictureBox();
            this.pictureBoxTop = new PictureBox();
            this.gridBottom = new DataGridView();
            this.contextMenuStripKontextGrid = new ContextMenuStrip(this.components);
            this.toolStripMenuItemSetValue = new ToolStripMenuItem();
            this.toolStripMenuItemHints = new ToolStripMenuItem();
            this.tableLayoutPanelGenerator = new TableLayoutPanel();
            this.pictureBoxVerification = new PictureBox();
            this.labelGeneratorHeader = new Label();
            this.labelGeneratorHint = new Label();
            this.panelModuleCount = new Panel();
            this.labelModuleCount = new Label();
            this.labelWarning = new Label();
            this.tableLayoutPanelInverter = new TableLayoutPanel();
            this.panelInverterGrid = new Panel();
            this.labelModule = new Label();
            this.gridUpper = new DataGridView();
            this.labelInverterType = new Label();
            this.labelInverterHint = new Label();
            this.labelInverterHeader = new Label();
            this.panelContraints = new Panel();
            this.panelButtons = new Panel();
            this.buttonHelp = new Button();
            this.buttonOk = new Button();
            this.imageListFixedImage = new ImageList(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelGenerator.SuspendLayout();
            this.panelGridHorizontalContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBottom)).BeginInit();
            this.contextMenuStripKontextGrid.SuspendLayout();
            this.tableLayoutPanelGenerator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerification)).BeginInit();
            this.panelModuleCount.SuspendLayout();
            this.tableLayoutPanelInverter.SuspendLayout();
            this.panelInverterGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpper)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelMain, StringTable.StringTable.GetString2(219978));
            this.tableLayoutPanelMain.Controls.Add(this.panelContent, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanelMain.Name = StringTable.StringTable.GetString2(220016);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelGenerator);
            this.panelContent.Controls.Add(this.tableLayoutPanelInverter);
            resources.ApplyResources(this.panelContent, StringTable.StringTable.GetString2(220054));
            this.panelContent.Name = StringTable.StringTable.GetString2(220070);
            // 
            // panelGenerator
            // 
            this.panelGenerator.Controls.Add(this.panelGridHorizontalContainer);
            this.panelGenerator.Controls.Add(this.tableLayoutPanelGenerator);
            resources.ApplyResources(this.panelGenerator, StringTable.StringTable.GetString2(220086));
            this.panelGenerator.Name = StringTable.StringTable.GetString2(220102);
            // 
            // panelGridHorizontalContainer
            // 
            resources.ApplyResources(this.panelGridHorizontalContainer, StringTable.StringTable.GetString2(220118));
            this.panelGridHorizontalContainer.Controls.Add(this.imageLinks, 1, 0);
            this.panelGridHorizontalContainer.Controls.Add(this.pictureBoxTop, 2, 1);
            this.panelGridHorizontalContainer.Controls.Add(this.gridBottom, 2, 0);
            this.panelGridHorizontalContainer.Name = StringTable.StringTable.GetString2(220170);
            this.panelGridHorizontalContainer.Resize += new EventHandler(this.FormVSedit_Resize);
            // 
            // imageLinks
            // 
            resources.ApplyResources(this.imageLinks, StringTable.StringTable.GetString2(220222));
            this.imageLinks.Name = StringTable.StringTable.GetString2(220244);
            this.imageLinks.TabStop = false;
            // 
            // pictureBoxTop
            // 
            this.panelGridHorizontalContainer.SetColumnSpan(this.pictureBoxTop, 2);
            resources.ApplyResources(this.pictureBoxTop, StringTable.StringTable.GetString2(220266));
            this.pictureBoxTop.Name = StringTable.StringTable.GetString2(220288);
            this.pictureBoxTop.TabStop = false;
            // 
            // gridBottom
            // 
            this.gridBottom.AllowDrop = true;
            this.gridBottom.AllowUserToAddRows = false;
            this.gridBottom.AllowUserToDeleteRows = false;
            this.gridBottom.AllowUserToResizeColumns = false;
            this.gridBottom.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(StringTable.StringTable.GetString2(220310), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gridBottom.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridBottom.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBottom.ColumnHeadersVisible = false;
            this.panelGridHorizontalContainer.SetColumnSpan(this.gridBottom, 2);
            this.gridBottom.ContextMenuStrip = this.contextMenuStripKontextGrid;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(StringTable.StringTable.GetString2(220354), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.gridBottom.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gridBottom, StringTable.StringTable.GetString2(220398));
            this.gridBottom.MultiSelect = false;
            this.gridBottom.Name = StringTable.StringTable.GetString2(220414);
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font(StringTable.StringTable.GetString2(220430), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.gridBottom.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridBottom.RowHeadersVisible = false;
            this.gridBottom.RowTemplate.Height = 30;
            this.gridBottom.RowTemplate.ReadOnly = true;
            this.gridBottom.CellClick += new DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridBottom.CellPainting += new DataGridViewCellPaintingEventHandler(this.viewProduct_CellPainting);
            this.gridBottom.Scroll += new ScrollEventHandler(this.viewPrototype_Scroll);
            this.gridBottom.SelectionChanged += new EventHandler(this.viewPrototype_SelectionChanged);
            this.gridBottom.DragDrop += new DragEventHandler(this.viewProduct_DragDrop);
            this.gridBottom.DragEnter += new DragEventHandler(this.grid_DragEnterW);
            this.gridBottom.DragOver += new DragEventHandler(this.Gridprototype_DragEnter);
            this.gridBottom.MouseDown += new MouseEventHandler(this.viewPrototype_MouseDown);
            this.gridBottom.MouseMove += new MouseEventHandler(this.grid_MouseMove);
            // 
            // contextMenuStripKontextGrid
            // 
            this.contextMenuStripKontextGrid.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemSetValue,
            this.toolStripMenuItemHints});
            this.contextMenuStripKontextGrid.Name = StringTable.StringTable.GetString2(220474);
            resources.ApplyResources(this.contextMenuStripKontextGrid, StringTable.StringTable.GetString2(220512));
            this.contextMenuStripKontextGrid.Opening += new CancelEventHandler(this.ContextMenuStripKontextGrid_Opening);
            // 
            // toolStripMenuItemSetValue
            // 
            this.toolStripMenuItemSetValue.Name = StringTable.StringTable.GetString2(220550);
            resources.ApplyResources(this.toolStripMenuItemSetValue, StringTable.StringTable.GetString2(220612));
            this.toolStripMenuItemSetValue.Click += new EventHandler(this.ToolStripMenuItemSetValue_Click);
            // 
            // toolStripMenuItemHints
            // 
            this.toolStripMenuItemHints.Name = StringTable.StringTable.GetString2(220674);
            resources.ApplyResources(this.toolStripMenuItemHints, StringTable.StringTable.GetString2(220728));
            this.toolStripMenuItemHints.Click += new EventHandler(this.ToolStripMenuItemHints_Click);
            // 
            // tableLayoutPanelGenerator
            // 
            resources.ApplyResources(this.tableLayoutPanelGenerator, StringTable.StringTable.GetString2(220782));
            this.tableLayoutPanelGenerator.Controls.Add(this.pictureBoxVerification, 2, 0);
            this.tableLayoutPanelGenerator.Controls.Add(this.labelGeneratorHeader, 1, 0);
            this.tableLayoutPanelGenerator.Controls.Add(this.labelGeneratorHint, 1, 1);
            this.tableLayoutPanelGenerator.Controls.Add(this.panelModuleCount, 2, 1);
            this.tableLayoutPanelGenerator.Name = StringTable.StringTable.GetString2(220834);
            // 
            // pictureBoxVerification
            // 
            this.pictureBoxVerification.Cursor = Cursors.Hand;
            this.pictureBoxVerification.Image = Images.meldungen_info;
            resources.ApplyResources(this.pictureBoxVerification, StringTable.StringTable.GetString2(220886));
            this.pictureBoxVerification.Name = StringTable.StringTable.GetString2(220912);
            this.pictureBoxVerification.TabStop = false;
            this.pictureBoxVerification.Click += new EventHandler(this.ButtonPVVerification_Click);
            // 
            // labelGeneratorHeader
            // 
            resources.ApplyResources(this.labelGeneratorHeader, StringTable.StringTable.GetString2(220938));
            this.labelGeneratorHeader.Name = StringTable.StringTable.GetString2(220954);
            // 
            // labelGeneratorHint
            // 
            resources.ApplyResources(this.labelGeneratorHint, StringTable.StringTable.GetString2(220970));
            this.labelGeneratorHint.Name = StringTable.StringTable.GetString2(220990);
            // 
            // panelModuleCount
            // 
            this.panelModuleCount.Controls.Add(this.labelModuleCount);
            this.panelModuleCount.Controls.Add(this.labelWarning);
            resources.ApplyResources(this.panelModuleCount, StringTable.StringTable.GetString2(221010));
            this.panelModuleCount.Name = StringTable.StringTable.GetString2(221026);
            // 
            // labelModuleCount
            // 
            resources.ApplyResources(this.labelModuleCount, StringTable.StringTable.GetString2(221042));
            this.labelModuleCount.Name = StringTable.StringTable.GetString2(221074);
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, StringTable.StringTable.GetString2(221106));
            this.labelWarning.Name = StringTable.StringTable.GetString2(221138);
            // 
            // tableLayoutPanelInverter
            // 
            resources.ApplyResources(this.tableLayoutPanelInverter, StringTable.StringTable.GetString2(221170));
            this.tableLayoutPanelInverter.Controls.Add(this.panelInverterGrid, 1, 3);
            this.tableLayoutPanelInverter.Controls.Add(this.labelInverterHeader, 1, 0);
            this.tableLayoutPanelInverter.Controls.Add(this.panelContraints, 1, 2);
            this.tableLayoutPanelInverter.Name = StringTable.StringTable.GetString2(221222);
            // 
            // panelInverterGrid
            // 
            this.tableLayoutPanelInverter.SetColumnSpan(this.panelInverterGrid, 2);
            this.panelInverterGrid.Controls.Add(this.labelModule);
            this.panelInverterGrid.Controls.Add(this.gridUpper);
            this.panelInverterGrid.Controls.Add(this.labelInverterType);
            this.panelInverterGrid.Controls.Add(this.labelInverterHint);
            resources.ApplyResources(this.panelInverterGrid, StringTable.StringTable.GetString2(221274));
            this.panelInverterGrid.Name = StringTable.StringTable.GetString2(221290);
            // 
            // labelModule
            // 
            resources.ApplyResources(this.labelModule, StringTable.StringTable.GetString2(221306));
            this.labelModule.Name = StringTable.StringTable.GetString2(221330);
            // 
            // gridUpper
            // 
            this.gridUpper.AllowDrop = true;
            this.gridUpper.AllowUserToAddRows = false;
            this.gridUpper.AllowUserToDeleteRows = false;
            this.gridUpper.AllowUserToResizeColumns = false;
            this.gridUpper.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridUpper, StringTable.StringTable.GetString2(221354));
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font(StringTable.StringTable.GetString2(221384), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.gridUpper.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridUpper.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUpper.ColumnHeadersVisible = false;
            this.gridUpper.ContextMenuStrip = this.contextMenuStripKontextGrid;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font(StringTable.StringTable.GetString2(221428), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.gridUpper.DefaultCellStyle = dataGridViewCellStyle5;
            this.gridUpper.MultiSelect = false;
            this.gridUpper.Name = StringTable.StringTable.GetString2(221472);
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font(StringTable.StringTable.GetString2(221502), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.gridUpper.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridUpper.RowHeadersVisible = false;
            this.gridUpper.RowTemplate.Height = 30;
            this.gridUpper.RowTemplate.ReadOnly = true;
            this.gridUpper.CellClick += new DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridUpper.CellPainting += new DataGridViewCellPaintingEventHandler(this.viewPrototype_CellPainting);
            this.gridUpper.SelectionChanged += new EventHandler(this.viewPrototype_SelectionChanged);
            this.gridUpper.DragDrop += new DragEventHandler(this.viewProduct_DragDrop);
            this.gridUpper.DragEnter += new DragEventHandler(this.grid_DragEnterW);
            this.gridUpper.DragOver += new DragEventHandler(this.Gridprototype_DragEnter);
            this.gridUpper.MouseDown += new MouseEventHandler(this.viewPrototype_MouseDown);
            this.gridUpper.MouseMove += new MouseEventHandler(this.grid_MouseMove);
            // 
            // labelInverterType
            // 
            resources.ApplyResources(this.labelInverterType, StringTable.StringTable.GetString2(221546));
            this.labelInverterType.Name = StringTable.StringTable.GetString2(221562);
            // 
            // labelInverterHint
            // 
            resources.ApplyResources(this.labelInverterHint, StringTable.StringTable.GetString2(221578));
            this.labelInverterHint.Name = StringTable.StringTable.GetString2(221602);
            // 
            // labelInverterHeader
            // 
            resources.ApplyResources(this.labelInverterHeader, StringTable.StringTable.GetString2(221626));
            this.tableLayoutPanelInverter.SetColumnSpan(this.labelInverterHeader, 2);
            this.labelInverterHeader.Name = StringTable.StringTable.GetString2(221644);
            // 
            // panelContraints
            // 
            this.tableLayoutPanelInverter.SetColumnSpan(this.panelContraints, 2);
            resources.ApplyResources(this.panelContraints, StringTable.StringTable.GetString2(221662));
            this.panelContraints.Name = StringTable.StringTable.GetString2(221682);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Controls.Add(this.buttonOk);
            resources.ApplyResources(this.panelButtons, StringTable.StringTable.GetString2(221702));
            this.panelButtons.Name = StringTable.StringTable.GetString2(221728);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, StringTable.StringTable.GetString2(221754));
            this.buttonHelp.Image = Images.help;
            this.buttonHelp.Name = StringTable.StringTable.GetString2(221772);
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.linkLabel1_LinkClicked);
            this.buttonHelp.HelpRequested += new HelpEventHandler(this.FormVSedit_HelpRequested);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, StringTable.StringTable.GetString2(221790));
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Name = StringTable.StringTable.GetString2(221818);
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // imageListFixedImage
            // 
            this.imageListFixedImage.ImageStream = ((ImageListStreamer)(resources.GetObject(StringTable.StringTable.GetString2(221846))));
            this.imageListFixedImage.TransparentColor = Color.White;
            this.imageListFixedImage.Images.SetKeyName(0, StringTable.StringTable.GetString2(221894));
            this.imageListFixedImage.Images.SetKeyName(1, StringTable.StringTable.GetString2(221926));
            this.imageListFixedImage.Images.SetKeyName(2, StringTable.StringTable.GetString2(221962));
            this.imageListFixedImage.Images.SetKeyName(3, StringTable.StringTable.GetString2(222014));
            // 
            // FormVSedit
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(222058));
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringTable.GetString2(222072);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.HelpRequested += new HelpEventHandler(this.FormVSedit_HelpRequested);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.panelGenerator.ResumeLayout(false);
            this.panelGenerator.PerformLayout();
            this.panelGridHorizontalContainer.ResumeLayout(false);
            this.panelGridHorizontalContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBottom)).EndInit();
            this.contextMenuStripKontextGrid.ResumeLayout(false);
            this.tableLayoutPanelGenerator.ResumeLayout(false);
            this.tableLayoutPanelGenerator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerification)).EndInit();
            this.panelModuleCount.ResumeLayout(false);
            this.panelModuleCount.PerformLayout();
            this.tableLayoutPanelInverter.ResumeLayout(false);
            this.tableLayoutPanelInverter.PerformLayout();
            this.panelInverterGrid.ResumeLayout(false);
            this.panelInverterGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpper)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
