using System.Collections.Generic;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// One node of a tree the views show (caption, id, picture, tag and child nodes).
    /// </summary>
    public class TreeViewItemViewModel : ITreeViewItemViewModel
    {
        public TreeViewItemViewModel()
        {
            Childs = new List<ITreeViewItemViewModel>();
        }

        public string Caption { get; set; }
        public List<ITreeViewItemViewModel> Childs { get; set; }
        public object Id { get; set; }
        public object Picture { get; set; }
        public object Tag { get; set; }
    }
}
