using System.Windows.Forms;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// The dialog that creates a weather file for a new location: it holds the interpolation view,
    /// which closes it when the file is made or cancelled.
    /// </summary>
    public class CreateView : Form
    {
        private readonly InterpolationPresenter _presenter;

        public CreateView(InterpolationPresenter presenter)
        {
            _presenter = presenter;
            Text = "MeteoSyn";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>Shows the interpolation view in this dialog, modal to owner.</summary>
        public void ShowInterpolation(IWin32Window owner)
        {
            _presenter.SetParent(this);
            _presenter.ShowView();
            ShowDialog(owner);
        }
    }
}
