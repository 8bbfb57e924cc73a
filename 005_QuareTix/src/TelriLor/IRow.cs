/*
 * A row of two settable strings, listed per key in IStatusReporter.StatusContent.
 */
namespace QuareTix.TelriLor
{
    public interface IRow
    {
        string Text1 { get; set; }
        string Text2 { get; set; }
    }
}
