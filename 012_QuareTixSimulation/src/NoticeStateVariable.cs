namespace QuareTix.Simulation
{
    /// <summary>
    /// A state holding a notice of its component (e.g. "battery fully discharged"); only notices
    /// that are there when logging are logged, so its results are the list of notices.
    /// </summary>
    public class NoticeStateVariable : StateVariable<string>
    {
        public NoticeStateVariable(Component c, string n, SimulationInfo i, ContextType context)
            : base(c, n, i, context)
        {
        }

        protected internal override void Log()
        {
            if (!string.IsNullOrEmpty(Value))
            {
                base.Log();
            }
        }
    }
}
