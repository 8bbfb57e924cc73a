// Stands in for the Infragistics WinForms controls: label, buttons and group box of
// Infragistics.Win.Misc, built on the System.Windows.Forms Label, Button and GroupBox.
namespace Infragistics.Win.Misc
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Appearance = Infragistics.Win.Appearance;

    /// <summary>
    /// Imitates the Infragistics label, buttons and group box on WinForms controls, copying
    /// Appearance objects onto the base controls' colours, alignment and images whenever an
    /// appearance, the hover state or the pressed state changes.
    /// </summary>
    public enum GroupBoxBorderStyle { Default, None, RectangleSolid, Rounded4, HeaderSolid, ButtonPanel, DerivedVisualStudio }

    public class UltraLabel : Label
    {
        private readonly AppearanceSlot appearance;

        public UltraLabel()
        {
            appearance = new AppearanceSlot(ApplyAppearance);
        }

        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }

        /// <summary>Space between the border and the text, as width (left/right) and height (top/bottom).</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
        }

        public bool WrapText { get; set; } = true;

        public TextRenderingMode TextRenderingMode
        {
            get { return UseCompatibleTextRendering ? TextRenderingMode.GDIPlus : TextRenderingMode.GDI; }
            set { UseCompatibleTextRendering = value == TextRenderingMode.GDIPlus; }
        }

        private void ApplyAppearance()
        {
            var a = appearance.Value;
            a.ApplyTo(this);
            TextAlign = Appearance.ToContentAlignment(a.TextHAlign, a.TextVAlign, TextAlign);
            ImageAlign = Appearance.ToContentAlignment(a.ImageHAlign, a.ImageVAlign, ImageAlign);
            Image = a.GetImage(ImageList);
        }
    }

    public class UltraButtonBase : Button
    {
        private readonly AppearanceSlot appearance, hotTrackAppearance, pressedAppearance;
        private bool hot, pressed;

        public UltraButtonBase()
        {
            appearance = new AppearanceSlot(ApplyAppearance);
            hotTrackAppearance = new AppearanceSlot(ApplyAppearance);
            pressedAppearance = new AppearanceSlot(ApplyAppearance);
        }

        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }

        /// <summary>Applied over Appearance while the mouse is over the button.</summary>
        public Appearance HotTrackAppearance { get { return hotTrackAppearance.Value; } set { hotTrackAppearance.Value = value; } }

        /// <summary>Applied over Appearance while the button is held down.</summary>
        public Appearance PressedAppearance { get { return pressedAppearance.Value; } set { pressedAppearance.Value = value; } }

        public UIElementButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                FlatStyle = value == UIElementButtonStyle.Flat || value == UIElementButtonStyle.Borderless || value == UIElementButtonStyle.FlatBorderless
                    ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = value == UIElementButtonStyle.Borderless || value == UIElementButtonStyle.FlatBorderless ? 0 : 1;
            }
        }

        private UIElementButtonStyle buttonStyle;

        /// <summary>Size the image is drawn in; an empty size keeps the image's own size.</summary>
        public Size ImageSize { get; set; }

        public bool ShowFocusRect { get; set; } = true;

        public bool ShowOutline { get; set; } = true;

        public DefaultableBoolean UseHotTracking { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public bool AcceptsFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        protected override bool ShowFocusCues => ShowFocusRect && base.ShowFocusCues;

        protected override void OnMouseEnter(EventArgs e)
        {
            hot = true;
            ApplyAppearance();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hot = false;
            ApplyAppearance();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            ApplyAppearance();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            ApplyAppearance();
            base.OnMouseUp(e);
        }

        private Color? plainBackColor, plainForeColor;

        private void ApplyAppearance()
        {
            var a = appearance.Value;
            if (hot || pressed)
            {
                // Remember the plain colours so they come back when the mouse leaves.
                plainBackColor = plainBackColor ?? BackColor;
                plainForeColor = plainForeColor ?? ForeColor;
            }
            else if (plainBackColor.HasValue)
            {
                BackColor = plainBackColor.Value;
                ForeColor = plainForeColor.Value;
                plainBackColor = plainForeColor = null;
            }

            a.ApplyTo(this);
            var image = a.GetImage(ImageList);
            if (hot && hotTrackAppearance.HasValue)
            {
                hotTrackAppearance.Value.ApplyTo(this);
                image = hotTrackAppearance.Value.GetImage(ImageList) ?? image;
            }

            if (pressed && pressedAppearance.HasValue)
            {
                pressedAppearance.Value.ApplyTo(this);
                image = pressedAppearance.Value.GetImage(ImageList) ?? image;
            }

            TextAlign = Appearance.ToContentAlignment(a.TextHAlign, a.TextVAlign, TextAlign);
            ImageAlign = Appearance.ToContentAlignment(a.ImageHAlign, a.ImageVAlign, ImageAlign);
            Image = image != null && !ImageSize.IsEmpty && image.Size != ImageSize ? new Bitmap(image, ImageSize) : image;
        }
    }

    public class UltraButton : UltraButtonBase
    {
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private readonly AppearanceSlot appearance, contentAreaAppearance;

        public UltraGroupBox()
        {
            appearance = new AppearanceSlot(ApplyAppearance);
            contentAreaAppearance = new AppearanceSlot(ApplyAppearance);
        }

        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }

        /// <summary>Look of the area inside the border, where the child controls are.</summary>
        public Appearance ContentAreaAppearance { get { return contentAreaAppearance.Value; } set { contentAreaAppearance.Value = value; } }

        public GroupBoxBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                Invalidate();
            }
        }

        private GroupBoxBorderStyle borderStyle;

        /// <summary>
        /// UseAppStyling is only stored in this stub and changes nothing, unlike the real control,
        /// which takes its look from application styling when it is true.
        /// </summary>
        public bool UseAppStyling { get; set; } = true;

        /// <summary>
        /// Only the None border style is drawn differently in this stub; every other style gets the
        /// standard WinForms frame, while the real control draws rounded, header-only and other
        /// frames for them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (borderStyle == GroupBoxBorderStyle.None)
            {
                // No frame: only the caption, if any.
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(0, 0), ForeColor);
                return;
            }

            base.OnPaint(e);
        }

        private void ApplyAppearance()
        {
            appearance.Value.ApplyTo(this);
            // ContentAreaAppearance is applied to the whole group box in this stub, caption and
            // frame included, unlike the real control, which limits it to the area inside the
            // border.
            if (contentAreaAppearance.HasValue)
            {
                contentAreaAppearance.Value.ApplyTo(this);
            }
        }
    }
}
