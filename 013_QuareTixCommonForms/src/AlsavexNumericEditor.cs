/*
 * Range-checks a numeric editor when focus leaves it, not while the user types. The limits are two
 * fields set through properties, and each setter also refreshes a hover tooltip that shows the
 * range. On Enter the editor remembers the current value and restores the saved border color. On
 * Leave, an out-of-range value is swapped back to that remembered value, a warning pops up and the
 * border turns red.
 */
namespace QuareTix.Common.Forms
{
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class AlsavexNumericEditor : UltraNumericEditor
    {
        private double customMaximum;

        private double customMinimum;

        private readonly ToolTip rangeToolTip;

        /// <summary>
        /// Holds the value captured on Enter, which Leave restores when the typed value is out of
        /// range; it starts as the minimum, which is 0 at construction.
        /// </summary>
        private double lastValidValue;

        /// <summary>
        /// Holds the border color saved just before the first red highlight, and Enter puts it
        /// back; it stays Color.Empty until an out-of-range leave happens.
        /// </summary>
        private Color originalBorderColor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlsavexNumericEditor()
        {
            // Both custom bounds are still 0 here, so the tooltip set below reads "0 to 0" until
            // the properties are assigned.
            base.ResetMaxValue();
            base.ResetMinValue();
            this.rangeToolTip = new ToolTip()
            {
                AutoPopDelay = 5000,
                InitialDelay = 400,
                ReshowDelay = 2000
            };
            this.rangeToolTip.SetToolTip(this, this.GetRangeText());
            this.lastValidValue = this.CustomMinimum;
            base.Enter += new EventHandler(this.OnEditorEnter);
            base.Leave += new EventHandler(this.OnEditorLeave);
        }

        public double CustomMaximum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.customMaximum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Setting a bound does not re-check the current value; it only resets the base
                // maximum and rebuilds the hover text.
                this.customMaximum = value;
                base.ResetMaxValue();
                this.rangeToolTip.SetToolTip(this, this.GetRangeText());
            }
        }

        public double CustomMinimum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.customMinimum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.customMinimum = value;
                base.ResetMinValue();
                this.rangeToolTip.SetToolTip(this, this.GetRangeText());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetRangeText()
        {
            return "Range for the value of this field is: " + this.CustomMinimum + " to " + this.CustomMaximum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEditorEnter(object sender, EventArgs e)
        {
            this.lastValidValue = Convert.ToDouble(base.Value);
            base.Appearance.BorderColor = this.originalBorderColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEditorLeave(object sender, EventArgs e)
        {
            Debug.WriteLine("valueis " + Convert.ToDouble(base.Value));
            // The bounds are inclusive: with -1 to 10, a value of 10 passes, while 10.5 brings
            // back the value held at Enter.
            if (Convert.ToDouble(base.Value) > this.CustomMaximum || Convert.ToDouble(base.Value) < this.CustomMinimum)
            {
                // The warning shows to the left of and above the editor for 2000 ms.
                new ToolTip().Show("Please enter value within the allowed range.", this, base.Bounds.X - base.Bounds.Width, base.Bounds.Y - 10, 2000);
                base.Value = this.lastValidValue;
                // The color is saved only when the border is not already red, so repeated failures
                // don't store red as the original.
                if (base.Appearance.BorderColor != Color.IndianRed)
                {
                    this.originalBorderColor = base.Appearance.BorderColor;
                }
                base.Appearance.BorderColor = Color.IndianRed;
            }
        }
    }
}
