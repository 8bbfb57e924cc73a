/*
 * Mirrors enabled and visible flags onto a wrapped UltraButton, keeping each flag's last assigned
 * value in its own field.
 */
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace PanelButtons
{
	internal class ToggleButtonHost
	{
    private bool buttonEnabled;
    private bool buttonVisible;
    private UltraButton button;

    public UltraButton Button
    {
      get
      {
        return button;
      }
      set
      {
        button = value;
      }
    }

    public bool ButtonEnabled
    {
      get
      {
        // Returns the stored flag rather than reading the control, so direct changes to the button
        // aren't reflected here.
        return buttonEnabled;
      }
      set
      {
        // Button must be assigned first; if it is null, the field is updated and then the cast
        // write throws.
        buttonEnabled = value;
        ((Control) Button).Enabled = value;
      }
    }

    public bool ButtonVisible
    {
      get
      {
        return buttonVisible;
      }
      set
      {
        buttonVisible = value;
        ((Control) Button).Visible = value;
      }
    }
	}
}
