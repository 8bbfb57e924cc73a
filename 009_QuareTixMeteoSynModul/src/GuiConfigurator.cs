/*
 * Applies one visual theme to Windows Forms controls. Fonts are built in code, while colors and
 * the map address come from application settings. ConfigureControls walks a whole control tree
 * through GetAllControls and passes each control, the root included, to ConfigureControl.
 * ConfigureControl styles each control by its runtime type and, for labels and panels, also by its
 * Name. A lazily created static instance, reached through Instance, is shared, and
 * GuiConfigInterface hands that same object out as IGuiConfigurator.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using QuareTix.Common;
using QuareTix.MeteoSynModul.Properties;

namespace QuareTix.MeteoSynModul
{
    class GuiConfigurator : IGuiConfigurator
    {
        /// <summary>
        /// Shared instance, created on the first read of Instance and not by the public
        /// constructor.
        /// </summary>
        private static GuiConfigurator cc;

        public GuiConfigurator()
        {
            
        }

        public CultureInfo CurrentCulture { get; set; }

        /// <summary>
        /// Creates the shared instance on first access and returns that same object afterwards; an
        /// object built with new is separate and is not stored here.
        /// </summary>
        public static GuiConfigurator Instance
        {
            get
            {
                if (cc == null)
                {
                    cc = new GuiConfigurator();
                    
                }
                return cc;

            }
        }

        /// <summary>
        /// Returns the static field directly, so it is null until Instance has been read at least
        /// once.
        /// </summary>
        public IGuiConfigurator GuiConfigInterface
        {
            get { return cc; }
        }

        /// <summary>
        /// Every read builds a new Tahoma 8 pt Font object, so two reads never return the same
        /// instance; the other font properties work the same way.
        /// </summary>
        public Font ALSAVEXFont
        {
            get
            {
                Font font = new Font("Tahoma", 8.0F);
                return font;
            }
        }

        public Font BoldFont
        {
            get
            {
                Font font = new Font("Tahoma", 8.0F, FontStyle.Bold);
                return font;
            }
        }

        public Font BigFont
        {
            get
            {
                Font font = new Font("Tahoma", 12.0F, FontStyle.Bold);
                return font;
            }
        }

        /// <summary>
        /// This 7 pt font goes to labels whose name starts with SmallLabel and to every LinkLabel.
        /// </summary>
        public Font SmallFont
        {
            get
            {
                Font font = new Font("Tahoma", 7.0F);
                return font;
            }
        }

        /// <summary>
        /// The colors are read from Settings on each access, so a changed setting shows up on the
        /// next read.
        /// </summary>
        public Color LightGrey
        {
            get
            {
                return Settings.Default.LightGrey;
              
            }
        }

        public Color BackColor
        {
            get
            {
                return Settings.Default.BackColor;
            }
        }

        public Color DarkBlue
        {
            get
            {
                return Settings.Default.DarkBlue;
            }
        }

        /// <summary>
        /// Forms first get the settings back color and a resizable border. ConfigureControl then
        /// reaches the form last, because GetAllControls yields the root after all its descendants.
        /// </summary>
        public void ConfigureControls(Control control)
        {
            if (control is Form)
            {
                Form form = (Form)control;
                form.BackColor = Settings.Default.BackColor;
                form.FormBorderStyle = FormBorderStyle.Sizable;
            }
            foreach (var c in GetAllControls(control))
            {
                ConfigureControl(c);
            }


        }

        /// <summary>
        /// The type checks are separate if statements, not else-if, so a control matching several
        /// types gets each matching block in the order written, and later blocks override earlier
        /// ones. For example, a LinkLabel is also a Label: it gets the standard font first and then
        /// SmallFont. A TabPage is also a Panel: the Panel name checks run before the TabPage block
        /// sets its back color.
        /// </summary>
        public void ConfigureControl(Control c)
        {
            if (c is Button)
            {
                Button b = (Button)c;
                b.FlatStyle = FlatStyle.Standard;
                b.BackColor = Settings.Default.BackColor;
                b.Cursor = Cursors.Hand;
                b.Font = ALSAVEXFont;
                b.Height = 25;

                // The image-before-text layout is set only when the button has both non-empty text
                // and an image; otherwise the designer's setting stays.
                if (b.Text != "" && b.Image != null)
                {
                    b.TextImageRelation = TextImageRelation.ImageBeforeText;
                }
            }

            if (c is CheckBox)
            {
                CheckBox cb = c as CheckBox;
                cb.Font = ALSAVEXFont;
            }

            if (c is ComboBox)
            {
                ComboBox cm = c as ComboBox;
                cm.DropDownStyle = ComboBoxStyle.DropDownList;
                cm.FlatStyle = FlatStyle.Standard;
                cm.Font = ALSAVEXFont;
            }

            if (c is ContextMenuStrip)
            {
                ContextMenuStrip cms = c as ContextMenuStrip;
                cms.Font = ALSAVEXFont;
            }

            if (c is GroupBox)
            {
                GroupBox g = c as GroupBox;
                g.Font = ALSAVEXFont;
                g.BackColor = Settings.Default.BackColor;
                g.FlatStyle = FlatStyle.Standard;
            }

            if (c is DataGridView)
            {
                DataGridView dgv = c as DataGridView;
                dgv.BackgroundColor = Settings.Default.BackColor;
                dgv.BorderStyle = BorderStyle.None;
                dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgv.RowHeadersDefaultCellStyle.SelectionBackColor = Settings.Default.LightGrey;
                dgv.RowHeadersDefaultCellStyle.BackColor = Settings.Default.LightGrey;
                dgv.RowHeadersDefaultCellStyle.ForeColor = Settings.Default.DarkBlue;
                dgv.RowHeadersDefaultCellStyle.SelectionForeColor = Settings.Default.DarkBlue;
                dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor = Settings.Default.SelectionBlue;
                dgv.AlternatingRowsDefaultCellStyle.BackColor = Settings.Default.LightGrey;
                dgv.RowHeadersDefaultCellStyle.ForeColor = Settings.Default.DarkBlue;
                dgv.AlternatingRowsDefaultCellStyle.SelectionForeColor = Settings.Default.DarkBlue;
                // With header visual styles left enabled, the themed renderer would ignore the
                // header colors set in this block.
                dgv.EnableHeadersVisualStyles = false;
                dgv.Font = ALSAVEXFont;
                dgv.DefaultCellStyle.SelectionBackColor = Settings.Default.SelectionBlue;
                dgv.DefaultCellStyle.SelectionForeColor = Color.Black;
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
                dgv.ColumnHeadersDefaultCellStyle.SelectionBackColor = Settings.Default.LightGrey;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = Settings.Default.LightGrey;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = Settings.Default.DarkBlue;
                dgv.ColumnHeadersDefaultCellStyle.SelectionForeColor = Settings.Default.DarkBlue;
                dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            }

            if (c is Label)
            {
                Label l = (Label)c;
                l.Font = ALSAVEXFont;
                // HeaderLabel must match exactly, while ProgLabel and SmallLabel match as
                // prefixes. A later match replaces the earlier font, so a label named
                // ProgLabelName ends up with BoldFont and dark blue text.
                if (l.Name == "HeaderLabel")
                {        
                    l.ForeColor = Settings.Default.DarkBlue;
                    l.Font = BigFont;
                    
                }

                if (l.Name.StartsWith("ProgLabel"))
                {
                    l.Font = BoldFont;
                    l.ForeColor = Settings.Default.DarkBlue;
                }

                if (l.Name.StartsWith("SmallLabel"))
                {
                    l.Font = SmallFont;
                }

            }

            if (c is LinkLabel)
            {
                LinkLabel l = (LinkLabel) c;
                l.Font = SmallFont;
                l.LinkColor = Settings.Default.DarkBlue;
            }

            if (c is NewProgressBar)
            {
                NewProgressBar npb = c as NewProgressBar;
                npb.BrushColor = Settings.Default.ProgressbarColor;
            }

            if (c is Panel)
            {
                Panel p = (Panel)c;
                // SelPanel is matched as a prefix and BottomPanel exactly; a panel matching
                // neither keeps its own back color.
                if (p.Name.StartsWith("SelPanel"))
                {
                    p.BackColor = Settings.Default.LightBlue;
                }

                if (p.Name == "BottomPanel")
                {
                    p.BackColor = Settings.Default.LightGrey;
                }

            }

            if (c is RadioButton)
            {
                RadioButton rb = c as RadioButton;
                rb.Font = ALSAVEXFont;
            }

            if (c is TabPage)
            {
                TabPage tb = c as TabPage;
                tb.UseVisualStyleBackColor = false;
                tb.BackColor = Settings.Default.BackColor;
                tb.Font = ALSAVEXFont;
            }

            if (c is TabControl)
            {
                TabControl tc = c as TabControl;
                tc.BackColor = Settings.Default.BackColor;
                tc.Font = ALSAVEXFont;
            }
            if (c is TextBox)
            {
                TextBox tb = c as TextBox;
                tb.Font = ALSAVEXFont;
            }

            if (c is TreeView)
            {
                TreeView tv = c as TreeView;
                tv.Font = ALSAVEXFont;
                tv.BackColor = Settings.Default.BackColor;
                tv.BorderStyle = BorderStyle.None; 
            }

            if (c is ToolStrip)
            {
                ToolStrip ts = c as ToolStrip;
                ts.Font = ALSAVEXFont;
                ts.BackColor = Settings.Default.LightGrey;
            }

            if (c is MenuStrip)
            {
                MenuStrip ms = c as MenuStrip;
                ms.BackColor = Settings.Default.MiddleBlue;
                ms.Font = ALSAVEXFont;
            }

            if (c is WebBrowser)
            {
                WebBrowser wb = c as WebBrowser;
                // The address is the MapUrl setting, then the two-letter UI language and a slash,
                // then the version string. For a German UI and version v, this gives MapUrl +
                // "de/" + v. If the result is not an absolute URI, the Uri constructor throws, the
                // exception leaves ConfigureControls, and the rest of the tree stays unstyled.
                Uri mapUrl = new Uri(Settings.Default.MapUrl + Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName + "/");
                string v = Info.GetVersionString();
                wb.Url = new Uri(mapUrl.ToString() + v);
                wb.ScriptErrorsSuppressed = true;
            }
        }

        /// <summary>
        /// Walks the tree depth-first in post-order, yielding each child's subtree before the
        /// control itself and the root last. For example, a form holding a panel that holds a
        /// button yields button, panel, form. The walk is lazy, so Controls is read only while the
        /// caller iterates.
        /// </summary>
        public IEnumerable<Control> GetAllControls(Control root)
        {
            foreach (Control control in root.Controls)
            {
                foreach (Control control1 in GetAllControls(control))
                {
                    yield return control1;
                }
            }
            yield return root;
        }
    }
}
