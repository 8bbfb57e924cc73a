namespace App.Startup
{
    internal partial class Program
    {
        /// <summary>
        /// Sets the program's handler methods: the help shown for the registration topic.
        /// </summary>
        static void Handler()
        {
            _showHelp = ShowRegistrationHelp;
        }
    }
}
