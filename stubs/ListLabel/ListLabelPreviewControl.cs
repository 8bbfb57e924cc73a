// Stands in for the List & Label preview control: shows the pages of the preview file the
// stand-in engine wrote (FileName), one page at a time, zoomed, scrollable. The stand-in has no
// printer and no export dialog: printing and SaveAs write the rendered pages as PNG files named
// "<SaveAsFileName>_<page number>.png". Its own toolbar is not drawn (ToolbarButtons only keeps
// the states); the form around it pages, zooms, prints and saves through its methods.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace combit.ListLabel16
{
    public class ListLabelPreviewControl : ScrollableControl
    {
        private readonly PictureBox pageBox = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize };
        private List<List<string>> pages = new List<List<string>>();
        private string fileName;
        private int currentPage;
        private double zoom = 1.0;
        private double previousZoom = 1.0;

        public ListLabelPreviewControl(IContainer container)
        {
            container.Add(this);
            AutoScroll = true;
            Controls.Add(pageBox);
        }

        public delegate void PageChangedHandler(object sender, PageChangedEventArgs e);

        public event PageChangedHandler PageChanged;

        public class PageChangedEventArgs : EventArgs
        {
            public PageChangedEventArgs(int newIndex)
            {
                NewIndex = newIndex;
            }

            public int NewIndex { get; }
        }

        public LlToolbarButtons ToolbarButtons { get; } = new LlToolbarButtons();

        public LlPreviewControlCloseMode CloseMode { get; set; }

        public bool ForceReadOnly { get; set; }

        public bool SlideshowMode { get; set; }

        /// <summary>
        /// This value is only stored, and nothing in this stub reads it, whereas the real control
        /// uses it for the language of its own texts.
        /// </summary>
        public LlLanguage Language { get; set; }

        public string SaveAsFileName { get; set; }

        /// <summary>The preview file to show; setting it loads its pages and shows the first.</summary>
        public string FileName
        {
            get { return fileName; }
            set
            {
                fileName = value;
                pages = PageRenderer.ReadPreviewFile(value);
                currentPage = -1;
                CurrentPage = 0;
            }
        }

        public int PageCount => pages.Count;

        public int CurrentPage
        {
            get { return currentPage; }
            set
            {
                int page = Math.Max(0, Math.Min(value, pages.Count - 1));
                if (page == currentPage)
                    return;
                currentPage = page;
                ShowPage();
                PageChanged?.Invoke(this, new PageChangedEventArgs(page));
            }
        }

        public void GotoFirst() => CurrentPage = 0;

        public void GotoPrevious() => CurrentPage = currentPage - 1;

        public void GotoNext() => CurrentPage = currentPage + 1;

        public void GotoLast() => CurrentPage = pages.Count - 1;

        /// <summary>Zoom in percent of the page's real size.</summary>
        public void SetZoom(LlZoomMode mode, double percent) => Zoom(percent / 100);

        public void ZoomTimes2() => Zoom(zoom * 2);

        public void ZoomRevert() => Zoom(previousZoom);

        /// <summary>Back to the whole page in the control's height.</summary>
        public void ZoomReset() => Zoom(Math.Max(ClientSize.Height, 1) / (double)PageRenderer.PageHeight);

        /// <summary>
        /// The withDialog argument is ignored here, so no print dialog is shown, while the real
        /// control can first let the user choose a printer.
        /// </summary>
        public void PrintCurrentPage(bool withDialog) => WritePages(currentPage, currentPage);

        /// <summary>
        /// As with PrintCurrentPage, withDialog has no effect in this stub.
        /// </summary>
        public void PrintAllPages(bool withDialog) => WritePages(0, pages.Count - 1);

        public void SaveAs() => WritePages(0, pages.Count - 1);

        private void Zoom(double newZoom)
        {
            previousZoom = zoom;
            zoom = newZoom;
            ShowPage();
        }

        private void ShowPage()
        {
            if (currentPage >= pages.Count)
                return;
            var old = pageBox.Image;
            pageBox.Image = PageRenderer.Render(pages[currentPage], currentPage, pages.Count, zoom);
            old?.Dispose();
        }

        private void WritePages(int first, int last)
        {
            for (int i = first; i <= last; i++)
            {
                using (var bitmap = PageRenderer.Render(pages[i], i, pages.Count, 1.0))
                    bitmap.Save(SaveAsFileName + "_" + (i + 1) + ".png", ImageFormat.Png);
            }
        }
    }

    /// <summary>The states of the preview's toolbar buttons.</summary>
    public class LlToolbarButtons
    {
        public LlButtonState Exit { get; set; }
        public LlButtonState GotoFirst { get; set; }
        public LlButtonState GotoLast { get; set; }
        public LlButtonState GotoNext { get; set; }
        public LlButtonState GotoPrev { get; set; }
        public LlButtonState NextFile { get; set; }
        public LlButtonState PageRange { get; set; }
        public LlButtonState PreviousFile { get; set; }
        public LlButtonState PrintAllPages { get; set; }
        public LlButtonState PrintCurrentPage { get; set; }
        public LlButtonState PrintToFax { get; set; }
        public LlButtonState SaveAs { get; set; }
        public LlButtonState SearchNext { get; set; }
        public LlButtonState SearchOptions { get; set; }
        public LlButtonState SearchStart { get; set; }
        public LlButtonState SearchText { get; set; }
        public LlButtonState SendTo { get; set; }
        public LlButtonState SlideshowMode { get; set; }
        public LlButtonState ZoomCombo { get; set; }
        public LlButtonState ZoomReset { get; set; }
        public LlButtonState ZoomRevert { get; set; }
        public LlButtonState ZoomTimes2 { get; set; }
    }

    public enum LlButtonState
    {
        Default,
        Enabled,
        Disabled,
        Hidden,
    }

    public enum LlPreviewControlCloseMode
    {
        DontClose,
    }

    public enum LlLanguage
    {
        Default,
        English,
    }

    public enum LlZoomMode
    {
        Percent = 1,
    }
}
