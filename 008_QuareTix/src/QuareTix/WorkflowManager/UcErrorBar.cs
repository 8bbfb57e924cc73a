/*
 * A WinForms user control shows a list of error objects in a DataGridView, one row per error, with
 * an icon column, a type-text column and a message column. SetErrorMessages copies new errors into
 * the internal list and then calls ErrorViewRefresh, which sorts that list and rebuilds every row.
 * SetBlink starts a 500 ms timer whose ticks alternate: the first tick marks error, warning and
 * no-simulation rows bold and red, and the second tick resets them and stops the timer. The image
 * list is refilled in the constructor in a fixed order, because the rows pick their icon by the
 * error type's integer value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using QuareTix.Common;
using QuareTix.PVSOL.Configuration;
using QuareTix.TelriLor;

namespace QuareTix.WorkflowManager
{
    public class UcErrorBar : UserControl, IErrorBar
    {
        /// <summary>
        /// ist eine Liste mit Fehlern, die den DataGridView angezeigt werden
        /// </summary>
        private readonly ErrorList _errorList;

        /// <summary>
        /// Timer zum blinken der Frames
        /// </summary>
        private readonly Timer _blinky;

        /// <summary>
        /// Wird gesetzt wenn errorFrames blinken sollen
        /// <para>
        /// Schalstet die Farbe der Frames um
        /// </para>
        /// </summary>
        private bool _blinkyState;
        private IContainer _components;
        private ImageList _errorImgList;
        private DataGridView _gridErrorList;
        private DataGridViewTextBoxColumn _errCode;
        private DataGridViewTextBoxColumn _dummyCol;

        #region Constructor

        /// <summary>
        /// Konstruktor für die Kapselung der Fehlerliste, die als Abbild für die Anzeige im DataGridView benutzt wird.
        /// </summary>
        public UcErrorBar()
        {
            _blinkyState = true;
            _components = null;
            _errorList = new ErrorList();
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            _gridErrorList.BackgroundColor = ColorsPV.StripedTableAndBackgroundStatusPanel;
            // Transparent selection colours, together with OnSelectionChanged clearing the
            // selection, keep a clicked row from looking highlighted.
            _gridErrorList.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Transparent;
            _gridErrorList.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            _gridErrorList.AlternatingRowsDefaultCellStyle.SelectionForeColor = Color.Transparent;
            _gridErrorList.DefaultCellStyle.SelectionForeColor = Color.Transparent;
            // Cell and header backgrounds take the grid's background colour, so the rows blend
            // into the panel.
            _gridErrorList.AlternatingRowsDefaultCellStyle.BackColor = _gridErrorList.BackgroundColor;
            _gridErrorList.DefaultCellStyle.BackColor = _gridErrorList.BackgroundColor;
            _gridErrorList.ColumnHeadersDefaultCellStyle.Font = GuiConfig.Instance.BoldFont;
            _gridErrorList.ColumnHeadersDefaultCellStyle.ForeColor = ColorsPV.HeadersAndDiagram;
            _gridErrorList.ColumnHeadersDefaultCellStyle.BackColor = _gridErrorList.BackgroundColor;

            // This column is inserted at index 0, which shifts the designer columns to 1 (type
            // text) and 2 (message); ErrorViewRefresh and OnBlinkyTick address the cells by these
            // indices.
            var dgvImgCol = new DataGridViewImageColumn
                                {
                                    HeaderText = string.Format("{0}    ", Properties.Resources.RS_Meldungen),
                                    Width = 40,
                                    DefaultCellStyle = {BackColor = _gridErrorList.BackgroundColor}
                                };
            // With NullValue set to null, an image cell without a value shows nothing instead of
            // the column's default placeholder image.
            dgvImgCol.DefaultCellStyle.NullValue = null;           

            _gridErrorList.Columns.Insert(0, dgvImgCol);

            // One blink takes two ticks, an on tick and an off tick, so about one second.
            _blinky = new Timer { Interval = 500 };
            _blinky.Tick += OnBlinkyTick;
            
            // The designer images are discarded, and the load order sets the indices: 0 error, 1
            // and 2 the same no-simulation image, 3 warning, 4 info. An ErrorType whose integer
            // value is outside 0 to 4 would have no image.
            _errorImgList.Images.Clear();
            _errorImgList.Images.Add(new Bitmap(ConfigInfo.ImageFehlerPath));
            _errorImgList.Images.Add(new Bitmap(ConfigInfo.ImageKeineSimulationPath));
            _errorImgList.Images.Add(new Bitmap(ConfigInfo.ImageKeineSimulationPath));
            _errorImgList.Images.Add(new Bitmap(ConfigInfo.ImageWarnungPath));
            _errorImgList.Images.Add(new Bitmap(ConfigInfo.ImageInfoPath));
            
            // The list is still empty here, so the grid starts with zero rows.
            ErrorViewRefresh();
        }
        #endregion

        #region IErrorBar Members

        /// <summary>
        /// Interface zum Starten des Blinkens
        /// </summary>
        public void SetBlink()
        {
            // A call while a blink is running does not restart the timer.
            if (_blinky.Enabled) 
                return;

            _blinky.Start();
        }

        /// <summary>
        /// Ersetzt die interne Fehlerliste durch die Erweiterte Fehlerliste
        /// </summary>
        /// <param name="fehlerCode"></param>
        public void SetErrorMessages(List<ErrorObj> fehlerCode)
        {
            // ColumnHeaderTitleChanged also writes the current header text, so it runs on every
            // call, even when the errors are the same.
            if (ColumnHeaderTitleChanged())
            {
                _errorList.Clear();         //force reload of data
            }

            if (_errorList.Equals(fehlerCode))
                return;

            // The contents are replaced in the same ErrorList instance, which is the one the grid
            // is built from.
            _errorList.Clear();
            _errorList.AddRange(fehlerCode);
            ErrorViewRefresh();
        }
        #endregion

        #region Event - Methods

        /// <summary>
        /// Hebt die ausgewählte Zeile des Grids auf
        /// </summary>
        /// <param name="b"></param>
        /// <param name="c"></param>
        private void OnSelectionChanged(object b, EventArgs c)
        {
            _gridErrorList.ClearSelection();
        }

        #endregion

        #region User-Methods

        /// <summary>
        /// Methode für die Befüllung des DataGridViews mit Fehlermeldungen
        /// </summary>
        private void ErrorViewRefresh()
        {
            // The list is sorted in place before the rows are created, so row j always shows
            // _errorList[j].
            _gridErrorList.Rows.Clear();
            _errorList.Sort();
            _gridErrorList.RowCount = _errorList.Count;
            for (int j = 0; j < _errorList.Count; j++)
            {
                _gridErrorList.Rows[j].Cells[0].Value = null;
                // The type's integer value picks the icon; for example, a type with value 3 gets
                // the fourth image loaded, the one from the warning path.
                _gridErrorList.Rows[j].Cells[0].Value = _errorImgList.Images[(int)_errorList[j].Typ];
                // This text is the one OnBlinkyTick compares to decide which rows blink.
                _gridErrorList.Rows[j].Cells[1].Value = _errorList[j].Typ.TypAusgabe();
                _gridErrorList.Rows[j].Cells[2].Value = _errorList[j].ErrorText;
                _gridErrorList.Rows[j].Cells[2].ToolTipText = _errorList[j].ErrorText;
            }
            _gridErrorList.Refresh();
        }

        /// <summary>
        /// Methode, die bei jedem Interval aufgerufen wird, um den errorframe zum blinken zu bringen.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="c"></param>
        private void OnBlinkyTick(object b, EventArgs c)
        {
            // The state flag alternates. When it is true, the rows are highlighted; when it is
            // false, they are reset and the timer stops.
            if (_blinkyState)
            {
                _blinkyState = false;
                for (int j = 0; j < _gridErrorList.RowCount; j++)
                {
                    DataGridViewRow temp = _gridErrorList.Rows[j];

                    // The casts to object make == compare references, so a row matches only when
                    // its cell holds the same string instance that TypAusgabe returns here. Info
                    // rows never match.
                    if (temp.Cells[1].Value == (object)ErroTypeEnumExtension.TypAusgabe(ErrorType.Fehler) ||
                        temp.Cells[1].Value == (object)ErroTypeEnumExtension.TypAusgabe(ErrorType.Warnung) ||
                        temp.Cells[1].Value == (object)ErroTypeEnumExtension.TypAusgabe(ErrorType.KeineSimulation))
                    {
                        temp.DefaultCellStyle.Font = GuiConfig.Instance.BoldFont;
                        temp.DefaultCellStyle.ForeColor = ColorsPV.RedFont;
                    }
                }
            }
            else
            {
                _blinkyState = true;
                // Stopping on the reset tick ends each blink after one on/off cycle, so SetBlink
                // must be called again for the next one.
                _blinky.Stop();

                for (int j = 0; j < _gridErrorList.RowCount; j++)
                {
                    DataGridViewRow temp = _gridErrorList.Rows[j];

                    if (temp.Cells[1].Value == (object)ErroTypeEnumExtension.TypAusgabe(ErrorType.Fehler) ||
                        temp.Cells[1].Value == (object)ErroTypeEnumExtension.TypAusgabe(ErrorType.Warnung) ||
                        temp.Cells[1].Value == (object)ErroTypeEnumExtension.TypAusgabe(ErrorType.KeineSimulation))
                    {
                        // The reset applies AlsavexFont and black to the matched rows only; all
                        // other rows keep their style.
                        temp.DefaultCellStyle.Font = GuiConfig.Instance.AlsavexFont;
                        temp.DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Prüft ob sich der Spaltentitel der Meldungen geändert hat (z.B. durch einen Sprachwechsel)
        /// </summary>
        /// <returns>titleChanged</returns>
        private bool ColumnHeaderTitleChanged()
        {
            // The old header is read before the current resource text is written, and the two are
            // compared to detect the change.
            var oldHeaderTitle = _gridErrorList.Columns[0].HeaderText;
            // get new titles
            _gridErrorList.Columns[0].HeaderText = string.Format("{0}    ", Properties.Resources.RS_Meldungen);
            // find out what has changed

            var titleChanged = oldHeaderTitle != _gridErrorList.Columns[0].HeaderText;
            return titleChanged;
        }
        #endregion

        #region User-Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the components created with it in InitializeComponent, such as
            // _errorImgList.
            if (disposing && (_components != null))
                _components.Dispose();
           
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcErrorBar));
            this._errorImgList = new System.Windows.Forms.ImageList(this._components);
            this._gridErrorList = new System.Windows.Forms.DataGridView();
            this._errCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dummyCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridErrorList)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorImgList
            // 
            this._errorImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_errorImgList.ImageStream")));
            this._errorImgList.TransparentColor = System.Drawing.Color.Transparent;
            this._errorImgList.Images.SetKeyName(0, "ico_error.png");
            this._errorImgList.Images.SetKeyName(1, "ico_no_data_1.gif");
            this._errorImgList.Images.SetKeyName(2, "ico_no_data_2.gif");
            this._errorImgList.Images.SetKeyName(3, "ico_warning.png");
            // 
            // _gridErrorList
            // 
            this._gridErrorList.AllowUserToAddRows = false;
            this._gridErrorList.AllowUserToDeleteRows = false;
            this._gridErrorList.AllowUserToResizeColumns = false;
            this._gridErrorList.AllowUserToResizeRows = false;
            this._gridErrorList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._gridErrorList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._gridErrorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridErrorList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._errCode,
            this._dummyCol});
            this._gridErrorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridErrorList.EnableHeadersVisualStyles = false;
            this._gridErrorList.Location = new System.Drawing.Point(0, 0);
            this._gridErrorList.MultiSelect = false;
            this._gridErrorList.Name = "_gridErrorList";
            this._gridErrorList.ReadOnly = true;
            this._gridErrorList.RowHeadersVisible = false;
            this._gridErrorList.RowTemplate.ReadOnly = true;
            this._gridErrorList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._gridErrorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this._gridErrorList.Size = new System.Drawing.Size(952, 73);
            this._gridErrorList.TabIndex = 0;
            this._gridErrorList.TabStop = false;
            this._gridErrorList.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // _errCode
            // 
            this._errCode.HeaderText = "";
            this._errCode.MinimumWidth = 100;
            this._errCode.Name = "_errCode";
            this._errCode.ReadOnly = true;
            this._errCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._errCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _dummyCol
            // 
            this._dummyCol.HeaderText = "";
            this._dummyCol.Name = "_dummyCol";
            this._dummyCol.ReadOnly = true;
            this._dummyCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dummyCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._dummyCol.Width = 5;
            // 
            // UcErrorBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._gridErrorList);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UcErrorBar";
            this.Size = new System.Drawing.Size(952, 73);
            ((System.ComponentModel.ISupportInitialize)(this._gridErrorList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
