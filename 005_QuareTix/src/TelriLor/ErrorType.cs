/*
 * Defines five error categories; as an enum without explicit values, they are numbered from zero
 * in declaration order.
 */
namespace QuareTix.TelriLor
{
    public enum ErrorType
    {
        Fehler, KeineErgebnisse, KeineSimulation, Warnung, Information
    }
}
