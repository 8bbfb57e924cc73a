// Stands in for the Infragistics WinForms controls: the editors of
// Infragistics.Win.UltraWinEditors, built on System.Windows.Forms TextBox, CheckBox, ComboBox,
// DateTimePicker and PictureBox. Each editor holds its value and edits it through the base control.
namespace Infragistics.Win.UltraWinEditors
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Appearance = Infragistics.Win.Appearance;
    using Infragistics.Win.UltraWinMaskedEdit;

    public enum NumericType { Integer, Double, Decimal }

    public enum ContextMenuStyle { Default, ExplorerBar }

    public class ValidationErrorEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A text box that holds a number of the NumericType. Typed text that parses to a number within
    /// MinValue..MaxValue becomes the Value at once; on validation, text that does not raises
    /// ValidationError and the text goes back to the last Value.
    /// </summary>
    public abstract class UltraNumericEditorBase : TextBox, ISupportInitialize
    {
        public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

        // A mask of digit places ('n', '9', '#'), group separators and an optional decimal part
        // after '.' or 'v'; "{LOC}" asks for the current culture's separators.
        private static readonly Regex NumericMask = new Regex(@"^(\{LOC\})?[-+]?[n9#,]*(?:[.v]([n9#]*))?$");

        private readonly AppearanceSlot appearance;
        private object value;
        private object minValue, maxValue;
        private NumericType numericType;
        private string maskInput;
        private bool formatting;

        protected UltraNumericEditorBase(NumericType numericType)
        {
            this.numericType = numericType;
            appearance = new AppearanceSlot(() => appearance.Value.ApplyTo(this));
            TextAlign = HorizontalAlignment.Right;
            value = Convert(0);
            ShowValue();
        }

        public event ValidationErrorEventHandler ValidationError;

        public event EventHandler ValueChanged;

        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }

        public NumericType NumericType
        {
            get { return numericType; }
            set
            {
                numericType = value;
                this.value = this.value == null ? null : Convert(this.value);
                ShowValue();
            }
        }

        /// <summary>The value as the NumericType (int, double or decimal); null when Nullable and empty.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                var newValue = value == null || value is DBNull ? (Nullable ? null : Convert(0)) : Convert(value);
                SetValue(newValue);
                ShowValue();
            }
        }

        public object MinValue
        {
            get { return minValue ?? TypeLimit(false); }
            set { minValue = value; }
        }

        public object MaxValue
        {
            get { return maxValue ?? TypeLimit(true); }
            set { maxValue = value; }
        }

        public string MaskInput
        {
            get { return maskInput; }
            set
            {
                maskInput = value;
                ShowValue();
            }
        }

        /// <summary>
        /// Stored only: the text is formatted from MaskInput alone and no prompt characters are
        /// shown, unlike the Infragistics masked display, which draws them by this mode.
        /// </summary>
        public MaskMode MaskDisplayMode { get; set; }

        public char PromptChar { get; set; } = '_';

        public bool Nullable { get; set; }

        /// <summary>Shown while the value is null.</summary>
        public string NullText { get; set; }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        private UIElementBorderStyle borderStyle;

        public UIElementButtonStyle ButtonStyle { get; set; }

        /// <summary>
        /// Stored only: this stub draws no spin buttons, whereas the Infragistics numeric editor
        /// shows them as this style says.
        /// </summary>
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

        public ButtonAlignment SpinButtonAlignment { get; set; }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public ContextMenuStyle ContextMenuStyle { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public TextRenderingMode TextRenderingMode { get; set; }

        public bool AlwaysInEditMode { get; set; }

        public void ResetMinValue()
        {
            minValue = null;
        }

        public void ResetMaxValue()
        {
            maxValue = null;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowValue();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Digits, sign and separators only; control keys (backspace, copy, paste) pass.
            var c = e.KeyChar;
            var nf = CultureInfo.CurrentCulture.NumberFormat;
            bool allowed = char.IsControl(c) || char.IsDigit(c) || c == '-' || c == '+'
                || (numericType != NumericType.Integer && nf.NumberDecimalSeparator.IndexOf(c) >= 0)
                || nf.NumberGroupSeparator.IndexOf(c) >= 0;
            e.Handled = !allowed;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (formatting)
            {
                return;
            }

            if (Text.Length == 0 && Nullable)
            {
                SetValue(null);
            }
            else if (TryParse(Text, out var parsed) && InRange(parsed))
            {
                SetValue(parsed);
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            bool valid = (Text.Length == 0 && Nullable) || (TryParse(Text, out var parsed) && InRange(parsed));
            if (!valid)
            {
                ValidationError?.Invoke(this, new ValidationErrorEventArgs());
            }

            // The text shows the value that stands: the typed one if it was valid, else the last.
            ShowValue();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (value == null)
            {
                ShowText(string.Empty);
            }
        }

        private void SetValue(object newValue)
        {
            if (Equals(newValue, value))
            {
                return;
            }

            value = newValue;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowValue()
        {
            if (value == null)
            {
                ShowText(Focused ? string.Empty : NullText ?? string.Empty);
                return;
            }

            var culture = CultureInfo.CurrentCulture;
            var match = maskInput == null ? null : NumericMask.Match(maskInput);
            string text;
            if (numericType == NumericType.Integer)
            {
                text = ((IFormattable)value).ToString(match != null && match.Success && maskInput.Contains(",") ? "N0" : "0", culture);
            }
            else if (match != null && match.Success)
            {
                int decimals = match.Groups[2].Success ? match.Groups[2].Value.Length : 0;
                text = ((IFormattable)value).ToString((maskInput.Contains(",") ? "N" : "F") + decimals, culture);
            }
            else
            {
                text = ((IFormattable)value).ToString(null, culture);
            }

            ShowText(text);
        }

        private void ShowText(string text)
        {
            formatting = true;
            try
            {
                Text = text;
            }
            finally
            {
                formatting = false;
            }
        }

        private bool TryParse(string text, out object parsed)
        {
            var culture = CultureInfo.CurrentCulture;
            parsed = null;
            switch (numericType)
            {
                case NumericType.Integer:
                    if (int.TryParse(text, NumberStyles.Integer | NumberStyles.AllowThousands, culture, out var i))
                    {
                        parsed = i;
                    }

                    break;
                case NumericType.Double:
                    if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, culture, out var d))
                    {
                        parsed = d;
                    }

                    break;
                default:
                    if (decimal.TryParse(text, NumberStyles.Number, culture, out var m))
                    {
                        parsed = m;
                    }

                    break;
            }

            return parsed != null;
        }

        private bool InRange(object number)
        {
            double d = System.Convert.ToDouble(number, CultureInfo.InvariantCulture);
            return d >= System.Convert.ToDouble(MinValue, CultureInfo.InvariantCulture)
                && d <= System.Convert.ToDouble(MaxValue, CultureInfo.InvariantCulture);
        }

        private object Convert(object number)
        {
            switch (numericType)
            {
                case NumericType.Integer:
                    return System.Convert.ToInt32(number, CultureInfo.CurrentCulture);
                case NumericType.Double:
                    return System.Convert.ToDouble(number, CultureInfo.CurrentCulture);
                default:
                    return System.Convert.ToDecimal(number, CultureInfo.CurrentCulture);
            }
        }

        private object TypeLimit(bool max)
        {
            switch (numericType)
            {
                case NumericType.Integer:
                    return max ? int.MaxValue : int.MinValue;
                case NumericType.Double:
                    return max ? double.MaxValue : double.MinValue;
                default:
                    return max ? decimal.MaxValue : decimal.MinValue;
            }
        }
    }

    public class UltraNumericEditor : UltraNumericEditorBase
    {
        public UltraNumericEditor() : base(NumericType.Integer)
        {
        }
    }

    /// <summary>A numeric editor for money: decimal values, two decimals unless the mask says otherwise.</summary>
    public class UltraCurrencyEditor : UltraNumericEditorBase
    {
        public UltraCurrencyEditor() : base(NumericType.Decimal)
        {
            MaskInput = "-nnnnnnnnn.nn";
        }
    }

    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public event EventHandler ValueChanged;

        /// <summary>The edited text as the value.</summary>
        public object Value
        {
            get { return Text; }
            set { Text = value?.ToString() ?? string.Empty; }
        }

        public string NullText { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

    }

    /// <summary>A set of option buttons, one for each item; CheckedIndex is the chosen one.</summary>
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private readonly ValueListItemsCollection items = new ValueListItemsCollection();
        private int checkedIndex = -1;
        private bool building;

        public UltraOptionSet()
        {
            items.Changed += (s, e) => BuildButtons();
        }

        public event EventHandler ValueChanged;

        public ValueListItemsCollection Items => items;

        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (value == checkedIndex)
                {
                    return;
                }

                checkedIndex = value;
                building = true;
                for (int i = 0; i < Controls.Count; i++)
                {
                    ((RadioButton)Controls[i]).Checked = i == value;
                }

                building = false;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        private UIElementBorderStyle borderStyle;

        public GlyphInfoBase GlyphInfo { get; set; }

        private void BuildButtons()
        {
            building = true;
            Controls.Clear();
            int top = 0;
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                var button = new RadioButton { Text = items[i].ToString(), AutoSize = true, Location = new Point(0, top), Checked = i == checkedIndex };
                button.CheckedChanged += (s, e) =>
                {
                    if (!building && button.Checked)
                    {
                        CheckedIndex = index;
                    }
                };
                Controls.Add(button);
                top += button.PreferredSize.Height;
            }

            building = false;
        }
    }

    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private DropDownStyle dropDownStyle;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public event EventHandler ValueChanged;

        public new DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                // A drop-down list until DropDown allows typed text too.
                dropDownStyle = value;
                base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDown ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public DateTime DateTime
        {
            get { return base.Value; }
            set { base.Value = value; }
        }

        public new object Value
        {
            get { return base.Value; }
            set { var d = value == null || value is DBNull ? DateTime.Today : System.Convert.ToDateTime(value, CultureInfo.CurrentCulture); base.Value = d < MinDate ? MinDate : d > MaxDate ? MaxDate : d; }
        }

        /// <summary>Input mask; the picker shows the date in the culture's short format.</summary>
        public string MaskInput { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
    }

    public class UltraPictureBox : PictureBox, ISupportInitialize
    {
        private readonly AppearanceSlot appearance;
        private Image image;

        public UltraPictureBox()
        {
            appearance = new AppearanceSlot(() => appearance.Value.ApplyTo(this));
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }

        /// <summary>The image shown, scaled to fit; ImageTransparentColor is left out when drawn.</summary>
        public new Image Image
        {
            get { return image; }
            set
            {
                image = value;
                ShowImage();
            }
        }

        public Color ImageTransparentColor
        {
            get { return imageTransparentColor; }
            set
            {
                imageTransparentColor = value;
                ShowImage();
            }
        }

        private Color imageTransparentColor = Color.Empty;

        public Color BorderShadowColor { get; set; }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        private UIElementBorderStyle borderStyle;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void ShowImage()
        {
            if (image != null && !imageTransparentColor.IsEmpty && imageTransparentColor.A != 0)
            {
                var copy = new Bitmap(image);
                copy.MakeTransparent(imageTransparentColor);
                base.Image = copy;
            }
            else
            {
                base.Image = image;
            }
        }
    }
}
