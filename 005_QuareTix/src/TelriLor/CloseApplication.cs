/*
 * Defines CloseApplication as a delegate type that takes no arguments and returns nothing.
 */
namespace QuareTix.TelriLor
{
    public delegate void CloseApplication();
}
