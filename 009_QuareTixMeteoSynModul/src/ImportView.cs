using System.Windows.Forms;

namespace QuareTix.MeteoSynModul
{
    /// <summary>The free data input of the interpolation view; hidden, as InterpolationView leaves it.</summary>
    public class ImportView : UserControl
    {
    }
}
