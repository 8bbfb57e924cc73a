/*
 * Plain data holder for a port's name, logging flag, simulation context and classification, with
 * no validation or behaviour.
 */
using QuareTix.Simulation.ObjectInterface;

namespace QuareTix.PVexpress.Deklarationen
{
    public class Port : IPort
    {
        public string Name { get; set; }
        
        public bool Logging { get; set; }

        public QuareTix.Simulation.ContextType Context { get; set; }

        public QuareTix.Simulation.PortClassification Classification { get; set; }
    }
}
