// Stands in for the Infragistics WinForms controls: progress bar, activity indicator, formatted
// text editor, calc manager and small shared types, each built on System.Windows.Forms.
namespace Infragistics.Shared
{
    /// <summary>The step a spin button adds to a date/time value.</summary>
    public class DateTimeIncrement
    {
        public int Minutes { get; set; }
    }
}

namespace Infragistics.Win.Layout
{
    public enum GridBagLayoutAllowMoving { Default, None }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    using System.Windows.Forms;
    using Appearance = Infragistics.Win.Appearance;

    public enum ProgressBarStyle { Default, SegmentedPartial }

    public class UltraProgressBar : System.Windows.Forms.ProgressBar
    {
        private readonly AppearanceSlot appearance;

        public UltraProgressBar()
        {
            appearance = new AppearanceSlot(() => appearance.Value.ApplyTo(this));
        }

        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }

        public new ProgressBarStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                base.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
            }
        }

        private ProgressBarStyle style;

        /// <summary>Whether the percentage is written on the bar.</summary>
        public bool TextVisible { get; set; } = true;
    }
}

namespace Infragistics.Win.UltraActivityIndicator
{
    using System.Windows.Forms;

    /// <summary>Shows that work goes on: a marquee progress bar.</summary>
    public class UltraActivityIndicator : ProgressBar
    {
        public UltraActivityIndicator()
        {
            Style = ProgressBarStyle.Marquee;
        }

        public bool AnimationEnabled
        {
            get { return MarqueeAnimationSpeed > 0; }
            set { MarqueeAnimationSpeed = value ? AnimationSpeed : 0; }
        }

        /// <summary>Milliseconds between animation steps.</summary>
        public int AnimationSpeed
        {
            get { return animationSpeed; }
            set
            {
                animationSpeed = value;
                if (MarqueeAnimationSpeed > 0)
                {
                    MarqueeAnimationSpeed = value;
                }
            }
        }

        private int animationSpeed = 100;

        public int MarqueeMarkerWidth { get; set; }
    }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    using System.Windows.Forms;

    /// <summary>Shows and edits (formatted) text; here plain multi-line text.</summary>
    public class UltraFormattedTextEditor : TextBox
    {
        public UltraFormattedTextEditor()
        {
            Multiline = true;
        }
    }
}

namespace Infragistics.Win.UltraWinCalcManager
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>Formula engine for grids; no formulas are used, so it only keeps its settings.</summary>
    public class UltraCalcManager : Component, ISupportInitialize
    {
        public UltraCalcManager(IContainer container)
        {
            container.Add(this);
        }

        public Control ContainingControl { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
