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
        UltraButton b = button;
        return b;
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
        bool b = buttonEnabled;
        return b;
      }
      set
      {
        buttonEnabled = value;
        ((Control) Button).Enabled = value;
      }
    }

    public bool ButtonVisible
    {
      get
      {
        bool b = buttonVisible;
        return b;
      }
      set
      {
        buttonVisible = value;
        ((Control) Button).Visible = value;
      }
    }
	}
}
