/*
 * Contract for a selectable list entry: identifier, caption, tag, checked state and picture
 * object.
 */
using System;

namespace QuareTix.ViewModels
{
    public interface ICheckBoxListItem
    {
        Guid ID { get; set; }
        
        string Caption { get; set; }
        
        string Tag { get; set; }
        
        bool Checked { get; set; }
        
        object Picture { get; set; }
   }
}
