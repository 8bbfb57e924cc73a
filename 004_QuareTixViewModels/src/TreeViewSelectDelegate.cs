/*
 * Declares a selection callback that receives an item's id and an untyped field object.
 */
using System;

namespace QuareTix.ViewModels
{
    public delegate void TreeViewSelectDelegate(Object id, Object objField);
}
