/*
 * Step sizes numbered implicitly: HalbJaehrlich 0, Jaehrlich 1, Monatlich 2.
 */
namespace QuareTix.PVSOL.Domain
{
    public enum Schrittweite { HalbJaehrlich = 0, Jaehrlich, Monatlich }
}
