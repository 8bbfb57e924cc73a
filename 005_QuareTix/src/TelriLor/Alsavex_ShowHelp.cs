/*
 * Declares a help-display callback that receives only the sender object.
 */
namespace QuareTix.TelriLor
{
    public delegate void Alsavex_ShowHelp(object sender);
}
