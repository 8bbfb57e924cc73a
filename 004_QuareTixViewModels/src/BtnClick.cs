/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
namespace QuareTix.ViewModels
{
    public delegate void BtnClick();
}
