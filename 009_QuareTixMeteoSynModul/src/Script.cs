/*
 * Holds a command name and its argument array. The array reference is stored as passed, so later
 * changes to its elements are visible through Args.
 */
namespace QuareTix.MeteoSynModul
{
    public class Script
    {
        private readonly object[] _args;
        private readonly string _command;

        public Script(string command, object[] args)
        {
            this._command = command;
            this._args = args;
        }

        public string Command
        {
            get { return _command; }
        }

        public object[] Args
        {
            get { return _args; }
        }
    }
}
