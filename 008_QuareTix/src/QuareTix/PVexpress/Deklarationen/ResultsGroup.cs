/*
 * Data holders for showing results. Diagramm carries one chart's table, captions, chart type and
 * size. ResultsGroup bundles a grid table with its diagrams under a resource-key name.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using Infragistics.UltraChart.Shared.Styles;

namespace QuareTix.PVexpress.Deklarationen
{
    public class Diagramm
    {
        public string BeschriftungXAchse;
        public string BeschriftungYAchse;
        public ChartType ChartType;
        public int ColumnSpacing;
        public DataTable Data;
        public int Height;
        public List<string> Legende;
        public string Titel;
        public int Width;

        public Diagramm(DataTable data, string titel, string beschriftungYAchse, string beschriftungXAchse)
        {
            // An empty input table is replaced by a placeholder with two double columns and two
            // rows of empty values, so the chart always receives a table with rows and columns.
            if (data.Rows.Count == 0 || data.Columns.Count == 0)
            {
                data = new DataTable();
                data.Columns.Add("Name", typeof (double));
                data.Columns.Add("Value", typeof (double));
                data.Rows.Add();
                data.Rows.Add();
            }
            Data = data;
            Titel = titel;
            BeschriftungYAchse = beschriftungYAchse;
            BeschriftungXAchse = beschriftungXAchse;
            // A new chart always starts as an area chart with no column spacing and outside any
            // report; the four-argument constructor leaves Width, Height and Legende at their
            // defaults.
            ChartType = ChartType.AreaChart;
            ColumnSpacing = 0;
            IsPartOfReport = false;
        }

        public Diagramm(DataTable data, string titel, string beschriftungYAchse, string beschriftungXAchse, int width,
                        int height)
            : this(data, titel, beschriftungYAchse, beschriftungXAchse)
        {
            Width = width;
            Height = height;
        }

        public bool IsPartOfReport { get; set; }
    }

    public class ResultsGroup
    {
        private readonly string _name;
        private List<Diagramm> _diagramme;
        private DataTable _grid;

        public ResultsGroup(string name, DataTable grid, List<Diagramm> diagramme)
        {
            _name = name;
            Grid = grid;
            Diagramme = diagramme;
        }

        public List<Diagramm> Diagramme
        {
            get { return _diagramme; }
            set { _diagramme = value; }
        }

        public DataTable Grid
        {
            get { return _grid; }
            set { _grid = value; }
        }

        public string Name
        {
            // _name is a resource key looked up in Resources.Culture on each read;
            // ResourceManager.GetString returns null when the key is missing.
            get { return Properties.Resources.ResourceManager.GetString(_name, Properties.Resources.Culture); }
        }
    }
}
