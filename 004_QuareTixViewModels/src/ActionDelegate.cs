/*
 * Declares a handler type that receives a sender and an untyped argument object.
 */
namespace QuareTix.ViewModels
{
    public delegate void ActionDelegate(object sender, object args);
}
