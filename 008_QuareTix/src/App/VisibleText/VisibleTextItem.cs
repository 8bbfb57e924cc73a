/*
 * Holds a text value together with a visibility flag that the text setter keeps in step. Assigning
 * Wert recomputes Visible from whether the text is empty, and each constructor then sets Visible
 * explicitly.
 */
using QuareTix.Common;

namespace App.VisibleText
{
    class VisibleTextItem : QuareTix.TelriLor.IVisibleText
    {
        private string wert;
        private bool visible;

        public VisibleTextItem()
        {
            Wert = string.Empty;
            Visible = false;
        }

        public VisibleTextItem(string text)
        {
            Wert = text;
            // This overrides the value that the Wert setter just derived, so an item built from an
            // empty string is still visible.
            Visible = true;
        }

        public bool Visible
        {
            get
            {
                return this.visible;
            }
            set
            {
                this.visible = value;
            }
        }

        public string Wert
        {
            get
            {
                return this.wert;
            }
            set
            {
                this.wert = value;
                // Visible is recomputed on every assignment, so any earlier direct change to
                // Visible is lost when the text changes.
                this.Visible = !this.wert.IsEmpty();
            }
        }
    }
}
