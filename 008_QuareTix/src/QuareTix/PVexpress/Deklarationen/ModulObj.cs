/*
 * Holds a module count with two indices and a result WrObj that the constructor creates empty;
 * Fill passes this object and the calculation list on to that result.
 */
using System.Collections.Generic;
namespace QuareTix.PVexpress.Deklarationen
{
    public class ModulObj
    {
        public ModulObj(int aAnzahl, int aWRIndex, int aKombiIndex)
        {
            Count = aAnzahl;
            WRIndex = aWRIndex;
            KombiIndex = aKombiIndex;
            ErgObj = new WrObj();
        }
        public int Count { get; set; }
        public int KombiIndex { get; set; }
        public WrObj ErgObj { get; set; }
        public int WRIndex { get; set; }
        public void Fill(System.Collections.Generic.List<WrBerechnungsObj> listWRBerechnung)
        {
            // With a zero count the result is left as the constructor created it.
            if (Count != 0)
            {
                ErgObj.Fill(this,listWRBerechnung);
            }
        }
    }
}
