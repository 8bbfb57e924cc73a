/*
 * Holds one process-wide set of colors, pens and brushes in static fields behind static get/set
 * properties, with no validation or change notification. InitializePaintColors builds a SolidBrush
 * and a Pen from each of the red, green and yellow fill colors, so those three colors must be
 * assigned before it is called. A later change to a fill color leaves the existing brush and pen
 * on the old color until InitializePaintColors runs again.
 */
using System.Linq;
using System.Drawing;

namespace QuareTix.PVSOL.Configuration
{
    public class ColorsPV
    {
        /// <summary>
        /// Each Color field starts as default(Color), which is Color.Empty, until its setter
        /// assigns it; nothing in this class gives any of them another value.
        /// </summary>
        private static Color _bordersMainMenuFonts;
        private static Color _menuBar;
        private static Color _seperatorInMainform;
        private static Color _stripedTableAndBackgroundStatusPanel;
        private static Color _headersAndDiagram;
        private static Color _borderAndHeaderWiring;
        private static Color _back;
        private static Color _selection;
        private static Color _redFillColor;
        private static Color _redFont;
        private static Color _greenFont;
        private static Color _greenFillColor;
        private static Color _yellowFont;
        private static Color _yellowFillColor;
        private static Color _hints;
        private static Color _bottomPanelsBordersToolBars;
        private static Color _mainMenuForeColor;
        private static Color _borderColor;
        private static Color _splashFontColor;
        /// <summary>
        /// The pen and brush fields stay null until InitializePaintColors or their setters assign
        /// them, so drawing code that reads them earlier gets null.
        /// </summary>
        private static Pen _pen_red;
        private static Pen _pen_green;
        private static Brush _brush_red;
        private static Brush _brush_green;
        private static Brush _brush_yellow;
        private static Pen _pen_yellow;

        /// <summary>
        /// Initialize the paint pens and brushes from the fill colors.
        /// </summary>
        public static void InitializePaintColors()
        {
            // The fill color properties are read at this moment, so the brush keeps whatever
            // RedFillColor holds now; set the fill colors first, then call this method.
            BrushRed = new SolidBrush(RedFillColor);
            // Pen(Brush) gives a pen of width 1 that draws with the brush just created, so each
            // pen and brush pair paints in the same fill color.
            PenRed = new Pen(BrushRed);

            BrushGreen = new SolidBrush(GreenFillColor);
            PenGreen = new Pen(BrushGreen);

            BrushYellow = new SolidBrush(YellowFillColor);
            PenYellow = new Pen(BrushYellow);
        }

        #region NotYetLoadedFromIniFileHardcoded

        public static Color BordersMainMenuFonts
        {
            get { return _bordersMainMenuFonts; }
            set { _bordersMainMenuFonts = value; }
        }

        public static Color MenuBar
        {
            get { return _menuBar; }
            set { _menuBar = value; }
        }

        public static Color SeperatorInMainform
        {
            get { return _seperatorInMainform; }
            set { _seperatorInMainform = value; }
        }

        public static Color StripedTableAndBackgroundStatusPanel
        {
            get { return _stripedTableAndBackgroundStatusPanel; }
            set { _stripedTableAndBackgroundStatusPanel = value; }
        }

        public static Color HeadersAndDiagram
        {
            get { return _headersAndDiagram; }
            set { _headersAndDiagram = value; }
        }

        public static Color BorderAndHeaderWiring
        {
            get { return _borderAndHeaderWiring; }
            set { _borderAndHeaderWiring = value; }
        }

        /// <summary>
        /// BackGround reads and writes the field _back; the names differ, so search for both when
        /// tracing where the background color is set.
        /// </summary>
        public static Color BackGround
        {
            get { return _back; }
            set { _back = value; }
        }

        public static Color Selection
        {
            get { return _selection; }
            set { _selection = value; }
        }

        /// <summary>
        /// Setting this after InitializePaintColors does not change BrushRed or PenRed; the same
        /// holds for GreenFillColor and YellowFillColor and their pens and brushes.
        /// </summary>
        public static Color RedFillColor
        {
            get { return _redFillColor; }
            set { _redFillColor = value; }
        }

        public static Color RedFont
        {
            get { return _redFont; }
            set { _redFont = value; }
        }

        public static Color GreenFont
        {
            get { return _greenFont; }
            set { _greenFont = value; }
        }

        public static Color GreenFillColor
        {
            get { return _greenFillColor; }
            set { _greenFillColor = value; }
        }

        public static Color YellowFont
        {
            get { return _yellowFont; }
            set { _yellowFont = value; }
        }

        public static Color YellowFillColor
        {
            get { return _yellowFillColor; }
            set { _yellowFillColor = value; }
        }

        public static Color Hints
        {
            get { return _hints; }
            set { _hints = value; }
        }

        public static Color BottomPanelsBordersToolBars
        {
            get { return _bottomPanelsBordersToolBars; }
            set { _bottomPanelsBordersToolBars = value; }
        }

        public static Color MainMenuForeColor
        {
            get { return _mainMenuForeColor; }
            set { _mainMenuForeColor = value; }
        }

        public static Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        public static Color SplashFontColor
        {
            get { return _splashFontColor; }
            set { _splashFontColor = value; }
        }

        public static Color[] CustomChartPalette
        {
            get
            {
                // Builds a new array on every read, holding three entries that all equal
                // HeadersAndDiagram as it is at that moment. A caller can change its copy without
                // affecting others, and a later change to HeadersAndDiagram shows only in the next
                // read.
                return new Color[] {HeadersAndDiagram, HeadersAndDiagram, HeadersAndDiagram};
            }
        }

        #endregion

        #region PaintingColors

        /// <summary>
        /// Paint Pen and Brush objects.
        /// </summary>
        public static Pen PenRed
        {
            // These setters let a caller replace a pen or brush directly, bypassing
            // InitializePaintColors, so the object then need not match its fill color property.
            get { return _pen_red; }
            set { _pen_red = value; }
        }

        public static Pen PenGreen
        {
            get { return _pen_green; }
            set { _pen_green = value; }
        }

        public static Brush BrushRed
        {
            get { return _brush_red; }
            set { _brush_red = value; }
        }

        public static Brush BrushGreen
        {
            get { return _brush_green; }
            set { _brush_green = value; }
        }

        public static Brush BrushYellow
        {
            get { return _brush_yellow; }
            set { _brush_yellow = value; }
        }

        public static Pen PenYellow
        {
            get { return _pen_yellow; }
            set { _pen_yellow = value; }
        }

        #endregion
    }
}
