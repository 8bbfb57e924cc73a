namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Generator mode; Aus is last, so an unset field starts as EinWegenSOC, not off.
    /// </summary>
    public enum Generatorbetrieb
    {
            EinWegenSOC,            //On because of the state of charge
            EinWegenLast,           //On because of the load
            EinWegenBatterieLadung,  //On because of battery charging
            Aus
    }
}
