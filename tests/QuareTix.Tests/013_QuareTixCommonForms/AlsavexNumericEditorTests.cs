/*
 * Drives the numeric editor of a test form through focus changes. Run opens the form under the
 * invariant culture and picks the two editors by their maximum. Each test then calls Type, which
 * enters an editor, sets its text and leaves it for the other editor, before checking Value, Text
 * and the border colour.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using Xunit;

namespace QuareTix.Tests.CommonForms
{
    /// <summary>
    /// Drives the editors of Test_ALSAVEX_NumericEditor as a user does: the editor gets the focus,
    /// a value is typed, the focus moves on to the other editor. The small editor accepts -1 to 10.
    /// </summary>
    [Collection("WinForms")]
    public class AlsavexNumericEditorTests
    {
        static void Run(System.Action<AlsavexNumericEditor, AlsavexNumericEditor> test)
        {
            // The invariant culture makes "10.5" parse with a dot and fixes the "7.00" text the
            // tests expect.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            using (var form = new Test_ALSAVEX_NumericEditor())
            {
                form.Show();
                Application.DoEvents();
                var editors = form.Controls.OfType<AlsavexNumericEditor>().ToList();
                // Single throws unless exactly one editor has this maximum, so the form must hold
                // one editor of each kind.
                var small = editors.Single(e => e.CustomMaximum == 10.0);
                var large = editors.Single(e => e.CustomMaximum == 5000.0);
                test(small, large);
                form.Close();
            }
        }

        static void Type(AlsavexNumericEditor editor, string text, Control next)
        {
            // Entering first and leaving afterwards lets the editor see the focus change around
            // the new text; DoEvents delivers the queued focus messages.
            editor.FindForm().ActiveControl = editor;
            Application.DoEvents();
            editor.Text = text;
            editor.FindForm().ActiveControl = next;
            Application.DoEvents();
        }

        [Fact]
        public void ValueWithinTheCustomRangeIsKept()
        {
            Run((small, large) =>
            {
                // The maximum itself is inside: both bounds are inclusive.
                Type(small, "10", large);
                Assert.Equal(10.0, small.Value);
                Assert.NotEqual(Color.IndianRed, small.Appearance.BorderColor);
            });
        }

        [Fact]
        public void ValueOutsideTheCustomRangeGoesBackToTheValueOnEntry()
        {
            Run((small, large) =>
            {
                Type(small, "7", large);
                // 10.5 lies above the maximum of 10, so the value on this entry, 7 from the
                // previous call, comes back.
                Type(small, "10.5", large);
                Assert.Equal(7.0, small.Value);
                Assert.Equal("7.00", small.Text);
                Assert.Equal(Color.IndianRed, small.Appearance.BorderColor);
            });
        }

        [Fact]
        public void EnteringAgainRestoresTheBorderColourBeforeTheFailure()
        {
            Run((small, large) =>
            {
                var before = small.Appearance.BorderColor;
                Type(small, "-2", large);
                // This enters a second time while the border is already IndianRed. The later check
                // expects the colour from before the first failure, not this one.
                Type(small, "-2", large);
                Assert.Equal(Color.IndianRed, small.Appearance.BorderColor);
                Type(small, "3", large);
                Assert.Equal(before, small.Appearance.BorderColor);
            });
        }
    }
}
