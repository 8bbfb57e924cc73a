using System.Drawing;
using System.Windows.Forms;

using QuareTix.PVSOL.Configuration;

namespace QuareTix.PVSOL.Forms
{
    /// <summary>
    /// Panel that paints a one-pixel solid border in ColorsPV.BorderColor on all four sides.
    /// </summary>
    public class TariffPanel : Panel
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int borderWidth = 1;
            Color borderColor = ColorsPV.BorderColor;
            // Uses the client rectangle, so a partial repaint still draws the border on the
            // panel's edges.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, borderColor, borderWidth, ButtonBorderStyle.Solid, borderColor, borderWidth, ButtonBorderStyle.Solid, borderColor, borderWidth, ButtonBorderStyle.Solid, borderColor, borderWidth, ButtonBorderStyle.Solid);
        }
    }
}
