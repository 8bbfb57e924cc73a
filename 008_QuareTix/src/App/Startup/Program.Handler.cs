using System.IO;
using QuareTix.PVSOL.Configuration;

namespace App.Startup
{
    internal partial class Program
    {
        /// <summary>
        /// Held open (and locked) while the program runs.
        /// </summary>
        static FileStream _instanceLock;

        /// <summary>
        /// Sets the program's handler methods: the help shown for the registration topic.
        /// </summary>
        static void Handler()
        {
            _showHelp = ShowRegistrationHelp;
        }

        /// <summary>
        /// Mono's named mutexes stay inside one process, so the named mutex alone lets a second
        /// copy start: the lock of a file named after the mutex in the temp folder is held by the
        /// running copy; false when another copy holds it.
        /// </summary>
        static bool LockInstanceFile()
        {
            _instanceLock = new FileStream(Path.Combine(Path.GetTempPath(), ProgramInfo.MutexName + ".lock"),
                                           FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                _instanceLock.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
