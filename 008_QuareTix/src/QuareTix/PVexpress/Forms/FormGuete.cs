/*
 * Shows one system's quality as rows of caption, progress bar and percent, each added through
 * AddRow into a three-column table. The points object rates each criterion; only a PunkteObj adds
 * the four count and partial-dimensioning rows, and the final row compares the total to the
 * maximum points. ClientSize is computed from the row count, so every row must exist before it is
 * set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Properties;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.PVexpress.Forms
{
    /// <summary>
    /// The quality of one proposed wiring (FormVerschaltung, hovering its quality bar), written
    /// from its caller and the scoring it shows: for each criterion the points object scores, the
    /// share reached (1 = best), and the system's points of the maximum.
    /// </summary>
    public class FormGuete : Form
    {
        private readonly TableLayoutPanel table;

        public FormGuete(AutomaticPvSystem system, AnlagenWrPunkteObj points)
        {
            table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoSize = true, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            AddRow("Dimensionierungsfaktor", points.ProzentDimFak(system.GesDimensionierungsfaktor));
            AddRow("Wirkungsgradverlust", points.ProzentWirkungsgradverlust(system.Wirkungsgradverlust));
            // Any other points object gives null here, leaving three rows instead of seven.
            PunkteObj detail = points as PunkteObj;
            if (detail != null)
            {
                AddRow("Anzahl Wechselrichter", detail.ProzentAnzahlWR(system.GesAnzahlAutomatic));
                AddRow("Anzahl Wechselrichtertypen", detail.ProzentAnzahlWRTyp(system.AnzahlWrTypen));
                AddRow("Anzahl Verschaltungen", detail.ProzentAnzahlVerschaltungen(system.Count));
                AddRow("Teildimensionierung", detail.ProzentTeilDim(system.DiffTeilDim));
            }
            // MaxPoints of 0 passes -1, shown as '-' with an empty bar; 45 of 60 points give 0.75,
            // shown as 75 %.
            AddRow("Punkte " + system.Punkte + " / " + points.MaxPoints,
                points.MaxPoints == 0 ? -1 : 1.0 * system.Punkte / points.MaxPoints);

            var okButton = new Button { Dock = DockStyle.Bottom, Text = Resources.RS_Ok, DialogResult = DialogResult.OK };
            // The Fill table goes in before the Bottom button: docking starts from the last
            // control added, so the button takes its strip and the table fills the rest.
            Controls.Add(table);
            Controls.Add(okButton);
            AcceptButton = okButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            // 28 per row plus 40: seven rows give 236, three rows 124.
            ClientSize = new Size(420, 40 + 28 * table.RowCount);
        }

        /// <summary>A share below 0 means the criterion cannot be rated (its range is empty).</summary>
        private void AddRow(string caption, double share)
        {
            // RowCount++ yields the old count, which is the zero-based index of the new row.
            int row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            var bar = new ProgressBar { Minimum = 0, Maximum = 100, Dock = DockStyle.Fill };
            // Shares above 1 fill the bar fully, yet the text label stays unclamped: 1.2 gives a
            // full bar and '120 %'.
            bar.Value = share < 0 ? 0 : (int)Math.Round(Math.Min(1, share) * 100);
            table.Controls.Add(bar, 1, row);
            table.Controls.Add(new Label { Text = share < 0 ? "-" : Math.Round(share * 100) + " %", AutoSize = true, Anchor = AnchorStyles.Left }, 2, row);
        }
    }
}
