/*
 * Lists the visible languages of a Sprachliste, preselects the one currently chosen, and writes
 * the selection back through SetLanguage when OK is clicked or an entry is double-clicked, then
 * closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;

namespace QuareTix.PVexpress.Forms
{
    /// <summary>
    /// First-start dialog: the user picks the program's language from the offered ones.
    /// </summary>
    public class SprachenDialog : Form
    {
        private readonly Sprachliste sprachliste;
        private readonly ListBox languageBox;

        public SprachenDialog(Sprachliste sprachliste)
        {
            this.sprachliste = sprachliste;
            Text = "Language / Sprache";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 220);

            languageBox = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Sprache", IntegralHeight = false };
            foreach (SprachObjekt sprache in sprachliste.VisibleLanguageList)
            {
                languageBox.Items.Add(sprache);
                // Codes are compared exactly; if several entries match, the last one stays
                // selected.
                if (sprache.SpracheKuerzel == sprachliste.ChosenLanguage)
                {
                    languageBox.SelectedItem = sprache;
                }
            }
            // Without a match the first entry is preselected; an empty list leaves nothing
            // selected, and OK then closes without setting a language.
            if (languageBox.SelectedIndex < 0 && languageBox.Items.Count > 0)
            {
                languageBox.SelectedIndex = 0;
            }
            languageBox.DoubleClick += OnOkClick;

            Button okButton = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The button also carries DialogResult.OK, but the handler still runs on click, so the
            // language is set before the dialog closes.
            okButton.Click += OnOkClick;
            AcceptButton = okButton;

            Controls.Add(languageBox);
            Controls.Add(okButton);
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            SprachObjekt chosen = languageBox.SelectedItem as SprachObjekt;
            if (chosen != null)
            {
                sprachliste.SetLanguage(chosen.SpracheKuerzel);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
