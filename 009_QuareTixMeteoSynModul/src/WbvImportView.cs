/*
 * The import tab is built in code: a read-only folder path with a change button, import and
 * rebuild buttons, a progress bar and text that start empty or hidden, a Meteonorm link and a
 * version label. Each button or link click is forwarded to the attached presenter. The public
 * methods set the path, the version, the link's visibility and the rebuild progress. They touch
 * the controls directly, with no marshalling, so they must run on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// The import tab: the weather file folder, importing a file, rebuilding the station database
    /// from the folder, and the progress of a rebuild.
    /// </summary>
    public class WbvImportView : UserControl, IView
    {
        /// <summary>
        /// This is set only by AttachPresenter, which must run before the user can click anything.
        /// </summary>
        private WbvImportPresenter _presenter;
        private readonly TextBox _wbvPath = new TextBox();
        private readonly Button _btnWbvPath = new Button();
        private readonly Button _btnImportFile = new Button();
        private readonly Button _btnReCreate = new Button();
        private readonly LinkLabel _meteonorm = new LinkLabel();
        private readonly NewProgressBar _progress = new NewProgressBar();
        private readonly Label _progressText = new Label();
        private readonly Label _version = new Label();

        public WbvImportView()
        {
            // The size of a tab page, so the anchored controls keep their places when docked.
            Size = new Size(776, 444);
            Dock = DockStyle.Fill;
            // The left and right anchors stretch the group with the tab's width, and the path box
            // and button inside keep their edges.
            var folder = new GroupBox { Text = "Weather file folder", Bounds = new Rectangle(3, 3, 770, 55), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            _wbvPath.SetBounds(6, 20, 660, 20);
            // Read-only, so the path changes only through the presenter and ShowWbvPath, not by
            // typing.
            _wbvPath.ReadOnly = true;
            _wbvPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _btnWbvPath.SetBounds(672, 18, 90, 25);
            _btnWbvPath.Text = "Change...";
            _btnWbvPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The lambdas read _presenter when clicked, not when built, so attaching after
            // construction works.
            _btnWbvPath.Click += (s, e) => _presenter.SetWbvPath();
            folder.Controls.Add(_wbvPath);
            folder.Controls.Add(_btnWbvPath);

            var import = new GroupBox { Text = "Import", Bounds = new Rectangle(3, 64, 770, 150), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            _btnImportFile.SetBounds(6, 20, 200, 25);
            _btnImportFile.Text = "Import weather file...";
            _btnImportFile.Click += (s, e) => _presenter.ImportFile();
            _btnReCreate.SetBounds(212, 20, 200, 25);
            _btnReCreate.Text = "Rebuild database";
            _btnReCreate.Click += (s, e) => _presenter.ReCreateDatabase();
            _progress.SetBounds(6, 56, 756, 18);
            _progress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // Hidden until the first ReportProgress and hidden again by ImportFinished.
            _progress.Visible = false;
            _progressText.SetBounds(6, 80, 756, 40);
            _progressText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _meteonorm.SetBounds(6, 122, 200, 20);
            _meteonorm.Text = "www.meteonorm.com";
            _meteonorm.LinkClicked += (s, e) => _presenter.OpenMeteonormLink();
            import.Controls.AddRange(new Control[] { _btnImportFile, _btnReCreate, _progress, _progressText, _meteonorm });

            // It sits at y 418 in the 444-high layout, and the bottom anchor keeps it at the lower
            // edge when the docked tab is taller.
            _version.SetBounds(6, 418, 300, 20);
            _version.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Controls.AddRange(new Control[] { folder, import, _version });
            // This runs after every control is added to the view.
            GuiConfigurator.Instance.ConfigureControls(this);
        }

        public void AttachPresenter(WbvImportPresenter presenter)
        {
            _presenter = presenter;
        }

        public void ShowWbvPath(string path)
        {
            _wbvPath.Text = path;
        }

        public void SetVersionString(string version)
        {
            _version.Text = version;
        }

        /// <summary>The Meteonorm parts are shown only where MeteoSyn may interpolate.</summary>
        public void ShowMeteoSyn(bool withInterpolation)
        {
            // Only the link's visibility depends on this flag.
            _meteonorm.Visible = withInterpolation;
        }

        /// <summary>The percentage is a running count of the rebuilt files; the bar shows it up to 100.</summary>
        public void ReportProgress(int percentage, string message)
        {
            _progress.Visible = true;
            // Only the upper end is capped, so with a maximum of 100, a count of 130 shows a full
            // bar while the text still reports the message.
            _progress.Value = Math.Min(_progress.Maximum, percentage);
            _progressText.Text = message;
        }

        public void ImportFinished()
        {
            _progress.Visible = false;
            // The value is reset so the next rebuild starts from an empty bar; the last message
            // text stays.
            _progress.Value = 0;
        }
    }
}
