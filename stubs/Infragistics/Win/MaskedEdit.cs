// Stands in for the Infragistics WinForms controls: the masked editor of
// Infragistics.Win.UltraWinMaskedEdit, built on a System.Windows.Forms TextBox.
namespace Infragistics.Win.UltraWinMaskedEdit
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinEditors;

    /// <summary>
    /// Imitates the Infragistics masked editor on a plain WinForms TextBox: Value reads and writes
    /// the text, parsing times and dates when edited as DateTime, and validation raises
    /// MaskValidationError for text that does not parse.
    /// </summary>
    public enum MaskMode { Default, Raw }

    public enum EditAsType { UseSpecifiedMask, DateTime }

    public class MaskValidationErrorEventArgs : EventArgs
    {
        /// <summary>Set by a handler to put the last valid value back.</summary>
        public bool Revert { get; set; }
    }

    /// <summary>
    /// A text box with an input mask. Edited as DateTime, its Value is the typed time or date
    /// (DBNull when empty); text that does not parse raises MaskValidationError on validation.
    /// </summary>
    public class UltraMaskedEdit : TextBox
    {
        private string lastValidText = string.Empty;

        public event EventHandler<MaskValidationErrorEventArgs> MaskValidationError;

        /// <summary>
        /// InputMask is not enforced while typing in this stub, and any text is accepted; the real
        /// control keeps input to the mask, while here only DateTime text is checked, and only on
        /// validation.
        /// </summary>
        public string InputMask { get; set; }

        public EditAsType EditAs { get; set; }

        public char PromptChar { get; set; } = '_';

        public SpinButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

        public UIElementButtonStyle SpinButtonStyle { get; set; }

        public ContextMenuStyle ContextMenuStyle { get; set; }

        public DateTimeIncrement SpinIncrement { get; set; }

        public object Value
        {
            get
            {
                var text = Text.Trim();
                if (text.Length == 0)
                {
                    return DBNull.Value;
                }

                if (EditAs == EditAsType.DateTime)
                {
                    return TryParseDateTime(text, out var dateTime) ? (object)dateTime : DBNull.Value;
                }

                return text;
            }

            set
            {
                if (value == null || value is DBNull)
                {
                    Text = string.Empty;
                }
                else if (EditAs == EditAsType.DateTime
                    && (value is DateTime || TryParseDateTime(value.ToString(), out _)))
                {
                    var dateTime = value is DateTime d ? d : ParseDateTime(value.ToString());
                    Text = FormatDateTime(dateTime);
                }
                else
                {
                    Text = value.ToString();
                }

                lastValidText = Text;
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            var text = Text.Trim();
            if (EditAs != EditAsType.DateTime || text.Length == 0 || TryParseDateTime(text, out _))
            {
                lastValidText = Text;
                return;
            }

            var args = new MaskValidationErrorEventArgs();
            MaskValidationError?.Invoke(this, args);
            if (args.Revert)
            {
                Text = lastValidText;
            }
        }

        private string FormatDateTime(DateTime dateTime)
        {
            // A mask of four digit places ("00:00", "hh:mm") holds hours and minutes only.
            var mask = InputMask ?? string.Empty;
            return mask.Length == 5 && mask[2] == ':' ? dateTime.ToString("HH:mm", CultureInfo.InvariantCulture)
                : dateTime.ToString(CultureInfo.CurrentCulture);
        }

        private static DateTime ParseDateTime(string text)
        {
            TryParseDateTime(text, out var dateTime);
            return dateTime;
        }

        private static bool TryParseDateTime(string text, out DateTime dateTime)
        {
            // Times come as "h:m" or "h.m".
            var parts = text.Split(':', '.');
            if (parts.Length == 2 && int.TryParse(parts[0].Trim(), out var hour) && int.TryParse(parts[1].Trim(), out var minute)
                && hour >= 0 && hour < 24 && minute >= 0 && minute < 60)
            {
                dateTime = DateTime.Today.AddHours(hour).AddMinutes(minute);
                return true;
            }

            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dateTime);
        }
    }
}
