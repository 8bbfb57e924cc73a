/*
 * Recursive tree node with a caption, an untyped id, a picture, a tag and a list of child nodes.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.ViewModels
{
    public interface ITreeViewItemViewModel
    {
        string Caption { set; get; }

        List<ITreeViewItemViewModel> Childs { set; get; }

        Object Id { set; get; }

        Object Picture { set; get; }

        Object Tag { set; get; }
    }
}
