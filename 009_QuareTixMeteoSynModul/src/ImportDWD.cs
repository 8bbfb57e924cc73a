/*
 * Abstract handler base that stores a successor handler. Its one concrete subclass,
 * DWdImportHandler, handles a file name only by printing its own type name to the console.
 */
using System;

namespace QuareTix.MeteoSynModul
{
    public abstract class MonthlyImportHandler
    {
        private IMonthlyImportHandler _successor;

        public abstract void HandleRequest(string filename);

        public void SetSuccessor(IMonthlyImportHandler successor)
        {
            _successor = successor;
        }
    }

    public class DWdImportHandler : MonthlyImportHandler, IMonthlyImportHandler
    {
        public override void HandleRequest(string filename)
        {
            Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name);
        }
    }
}
