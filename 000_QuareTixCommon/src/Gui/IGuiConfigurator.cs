using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace QuareTix.Common
{
    /// <summary>Gives forms and controls the program's fonts and colours.</summary>
    public interface IGuiConfigurator
    {
        CultureInfo CurrentCulture { get; set; }
        Font ALSAVEXFont { get; }
        Font BoldFont { get; }
        Font BigFont { get; }
        Font SmallFont { get; }
        Color LightGrey { get; }
        Color BackColor { get; }
        Color DarkBlue { get; }
        /// <summary>Styles the control and all controls inside it.</summary>
        void ConfigureControls(Control control);
        void ConfigureControl(Control c);
    }
}
