/*
 * Records a connection as parallel lists of component and port names with an optional initial
 * value.
 */
using System.Collections.Generic;
using QuareTix.Simulation.ObjectInterface;

namespace QuareTix.PVexpress.Deklarationen
{
    public class Connection : IConnection
    {
        public Connection()
        {
            this.Components = new List<string>();
            this.Ports = new List<string>();
        }

        public string InitialValue { get; set; }

        public List<string> Components { get; set; }

        public List<string> Ports { get; set; }

        /// <summary>
        /// Appending to both lists together keeps index i pairing component i with port i; editing
        /// one list directly through its public setter breaks that pairing.
        /// </summary>
        public void AddPort(string component, string port)
        {
            this.Components.Add(component);
            this.Ports.Add(port);
        }
    }
}
