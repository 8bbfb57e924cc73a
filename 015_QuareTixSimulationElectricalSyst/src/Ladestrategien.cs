namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Represents the possibility to define the type of loading phase.
    /// 
    /// <para>IsUoLadung determines whether loading is a U_0 pahse, and IsFloatLadung identifies a float</para>
    /// </summary>
    /// <version>1.0</version>

    public static class Ladestrategien
    {
        /// <summary>
        /// Full and Equalizing count as constant-voltage (U0) phases. Any value outside the listed
        /// ones returns false.
        /// </summary>
        public static bool IsUoLadung(this Ladestrategie strategie)
        {
            
            switch (strategie)
            {
                case Ladestrategie.BulkPhase: return false;
                case Ladestrategie.Boost: return false;
                case Ladestrategie.Full: return true;
                case Ladestrategie.Equalizing: return true;
                case Ladestrategie.Float: return false;
                default: return false; 
            }
            
        }

        /// <summary>
        /// Float is the only value that returns true, so a phase is never both U0 and float.
        /// </summary>
        public static bool IsFloatLadung(this Ladestrategie strategie)
        {
            switch (strategie)
            {
                case Ladestrategie.BulkPhase: return false;
                case Ladestrategie.Boost: return false;
                case Ladestrategie.Full: return false;
                case Ladestrategie.Equalizing: return false;
                case Ladestrategie.Float: return true;
                default: return false;
            }
        }
    }
}
