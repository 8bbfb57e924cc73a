/*
 * Commits every data binding of a control and then of all its nested children, depth-first, so one
 * call on a form pushes all bound values to their sources.
 */
namespace QuareTix.Common.Forms
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public static class ControlExtentions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteDataBindings(this Control control)
        {
            foreach (var binding in control.DataBindings)
            {
                ((Binding)binding).WriteValue();
            }

            foreach (Control childControl in control.Controls)
            {
                WriteDataBindings(childControl);
            }
        }
    }
}
