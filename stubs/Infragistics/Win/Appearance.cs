// Stands in for the Infragistics WinForms controls: Appearance and the shared enums of
// Infragistics.Win. An Appearance holds the colours, font and images the code sets; each control
// applies them to itself through System.Windows.Forms.
namespace Infragistics.Win
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public enum DefaultableBoolean { Default, True, False }

    public enum Alpha { Default, UseAlphaLevel, Transparent }

    public enum GradientStyle { Default, Vertical, Horizontal, Elliptical }

    public enum GradientAlignment { Default, Element }

    public enum ImageBackgroundStyle { Default, Centered, Stretched }

    /// <summary>
    /// Infragistics' HAlign also has Center, but this one has only Default, Left and Right.
    /// TextHAlignAsString therefore throws on "Center", since Enum.Parse finds no such name.
    /// </summary>
    public enum HAlign { Default, Left, Right }

    /// <summary>
    /// Infragistics' VAlign also has Bottom, which is missing here. TextVAlignAsString therefore
    /// throws on "Bottom".
    /// </summary>
    public enum VAlign { Default, Top, Middle }

    public enum TextTrimming { Default, Word, EllipsisCharacter }

    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Etched, Rounded1, Rounded1Etched, Rounded4, Rounded4Thick }

    public enum UIElementButtonStyle
    {
        Default, Flat, Borderless, FlatBorderless, Button3D, ButtonSoft, WindowsXPCommandButton, WindowsVistaButton,
        Office2007ScrollbarButton, Office2010Button, VS2010SpinButton
    }

    public enum ButtonDisplayStyle { Always, OnMouseEnter }

    public enum SpinButtonDisplayStyle { Default, OnRight }

    public enum ButtonAlignment { Default, Left }

    public enum HeaderStyle { Default, Standard, WindowsXPCommand, WindowsVista, XPThemed }

    public enum TextRenderingMode { Default, GDI, GDIPlus }

    public enum EmbeddableElementDisplayStyle { Default, Office2007, ScenicRibbon }

    public enum DropDownStyle { Default, DropDown }

    /// <summary>Font settings of an Appearance, filled from the form's resources; the controls keep their own font.</summary>
    public class FontData
    {
    }

    public class Appearance
    {
        private Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty;
        private Color borderColor = Color.Empty, borderColor2 = Color.Empty, borderColor3DBase = Color.Empty;
        private object image;
        private Cursor cursor;
        private HAlign textHAlign, imageHAlign;
        private VAlign textVAlign, imageVAlign;

        public Appearance()
        {
            FontData = new FontData();
        }

        /// <summary>Raised whenever a setting changes, so the controls showing it apply it again.</summary>
        public event EventHandler Changed;

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }

        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }

        public Alpha BackColorAlpha { get; set; }

        /// <summary>
        /// Only stored: setting it raises no Changed and ApplyTo ignores it. Infragistics uses it
        /// to paint the background as a gradient from BackColor to BackColor2.
        /// </summary>
        public GradientStyle BackGradientStyle { get; set; }

        public GradientAlignment BackGradientAlignment { get; set; }

        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }

        /// <summary>
        /// Raises Changed, but ApplyTo does not use it; Infragistics draws the element's border in
        /// this colour.
        /// </summary>
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }

        public Color BorderColor2 { get { return borderColor2; } set { borderColor2 = value; OnChanged(); } }

        public Color BorderColor3DBase { get { return borderColor3DBase; } set { borderColor3DBase = value; OnChanged(); } }

        public Cursor Cursor { get { return cursor; } set { cursor = value; OnChanged(); } }

        /// <summary>
        /// The FontData here has no members, whereas Infragistics' FontData has Name, SizeInPoints,
        /// Bold and more. No font therefore reaches a control through an Appearance.
        /// </summary>
        public FontData FontData { get; }

        /// <summary>An Image, or an index/key into the control's ImageList.</summary>
        public object Image { get { return image; } set { image = value; OnChanged(); } }

        public Image ImageBackgroundDisabled { get; set; }

        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }

        public HAlign ImageHAlign { get { return imageHAlign; } set { imageHAlign = value; OnChanged(); } }

        public VAlign ImageVAlign { get { return imageVAlign; } set { imageVAlign = value; OnChanged(); } }

        public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; OnChanged(); } }

        public VAlign TextVAlign { get { return textVAlign; } set { textVAlign = value; OnChanged(); } }

        public string TextHAlignAsString
        {
            get { return TextHAlign.ToString(); }
            set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
        }

        public string TextVAlignAsString
        {
            get { return TextVAlign.ToString(); }
            set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); }
        }

        public TextTrimming TextTrimming { get; set; }

        /// <summary>Designer localisation key; has no effect on the look.</summary>
        public string ForceApplyResources { get; set; }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Puts the colours, font and cursor that are set onto a control.</summary>
        internal void ApplyTo(Control control)
        {
            if (!backColor.IsEmpty)
            {
                try
                {
                    control.BackColor = backColor;
                }
                catch (ArgumentException)
                {
                    // This control cannot show a transparent background; it keeps its own.
                }
            }

            if (!foreColor.IsEmpty)
            {
                control.ForeColor = foreColor;
            }

            if (cursor != null)
            {
                control.Cursor = cursor;
            }
        }

        /// <summary>The image as a bitmap, looking an index or key up in the given image list.</summary>
        internal Image GetImage(ImageList imageList)
        {
            if (image is Image img)
            {
                return img;
            }

            if (imageList != null && image is int index && index >= 0 && index < imageList.Images.Count)
            {
                return imageList.Images[index];
            }

            if (imageList != null && image is string key && imageList.Images.ContainsKey(key))
            {
                return imageList.Images[key];
            }

            return null;
        }

        internal static ContentAlignment ToContentAlignment(HAlign h, VAlign v, ContentAlignment fallback)
        {
            if (h == HAlign.Default && v == VAlign.Default)
            {
                return fallback;
            }

            int col = h == HAlign.Right ? 2 : 0;
            int row = v == VAlign.Middle ? 1 : 0;
            if (h == HAlign.Default)
            {
                col = ((int)Math.Log((int)fallback, 2)) % 4;
            }

            if (v == VAlign.Default)
            {
                row = ((int)Math.Log((int)fallback, 2)) / 4;
            }

            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>Keeps one control's Appearance and applies it on every change.</summary>
    internal sealed class AppearanceSlot
    {
        private readonly Action apply;
        private Appearance value;

        internal AppearanceSlot(Action apply)
        {
            this.apply = apply;
        }

        internal Appearance Value
        {
            get
            {
                if (value == null)
                {
                    Value = new Appearance();
                }

                return value;
            }

            set
            {
                if (this.value != null)
                {
                    this.value.Changed -= OnChanged;
                }

                this.value = value;
                if (value != null)
                {
                    value.Changed += OnChanged;
                }

                apply();
            }
        }

        internal bool HasValue => value != null;

        private void OnChanged(object sender, EventArgs e)
        {
            apply();
        }
    }

    /// <summary>An entry of a value list (option sets, combo editors): a value and its display text.</summary>
    public class ValueListItem
    {
        public object DataValue { get; set; }

        public string ForceApplyResources { get; set; }

        /// <summary>
        /// This stub has no DisplayText, so the item shows its value's own text. Infragistics'
        /// ValueListItem has a DisplayText and shows it in place of the value.
        /// </summary>
        public override string ToString()
        {
            return DataValue?.ToString() ?? string.Empty;
        }
    }

    public class ValueListItemsCollection : System.Collections.ObjectModel.Collection<ValueListItem>
    {
        public event EventHandler Changed;

        public void AddRange(ValueListItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, ValueListItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The look of the glyphs drawn for option sets.</summary>
    public class GlyphInfoBase
    {
    }

    public static class UIElementDrawParams
    {
        public static readonly GlyphInfoBase Office2007RadioButtonGlyphInfo = new GlyphInfoBase();
    }
}
