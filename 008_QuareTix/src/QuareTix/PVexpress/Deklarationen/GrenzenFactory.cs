/*
 * Creates limit objects for inverters and MPP trackers and finds the WrObj that an MPP tracker
 * belongs to. CreateGrenzenMpp calls GetWr to get that WrObj, then passes MppGrenzen three things:
 * the WrObj's Inverter, the tracker's module field from the model, and the tracker's position in
 * the WrObj's MppListe. GetWr searches the Verschaltungen of the global ModelClass instance first
 * and the static TempVerschaltung list second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuareTix.PVexpress.Deklarationen
{
    public class GrenzenFactory
    {
        /// <summary>
        /// GetWr reads this list only when the model's Verschaltungen hold no match. Being static,
        /// it is shared by every caller.
        /// </summary>
        public static List<AutomaticPvSystem> TempVerschaltung { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MppGrenzen CreateGrenzenMpp(MPPTracker anMpp)
        {
            WrObj tWr = GetWr(anMpp);
            // GetWr can return null, and reading tWr.Inverter then throws NullReferenceException.
            return new MppGrenzen(tWr.Inverter, ModelClass.Instance.PVModule.GetModulfeld(anMpp.ModuleAreaID), tWr.MppListe.IndexOf(anMpp));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WRGrenzen CreateGrenzenWr(WrObj anObj)
        {
            return new WRGrenzen(anObj.Inverter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WrObj GetWr(MPPTracker anMpp)
        {
            WrObj tReturn;
            IEnumerable<List<WrObj>> tList = from vs in ModelClass.Instance.InverterData.Verschaltungen
                                             select vs.Where(anWr => anWr.WrGuid == anMpp.WRID).ToList();

            // Takes the first WrObj with a matching WrGuid from the first wiring that contains
            // one. Gives null when no wiring matches.
            tReturn = tList.Where(anList => anList.Count != 0).Select(anList => anList.First()).FirstOrDefault();
            if (tReturn != null)
            {
                return tReturn;
            }

            // Same search over TempVerschaltung. It is reached only on a miss above, and a null
            // TempVerschaltung then makes the LINQ call throw ArgumentNullException. If nothing
            // matches here either, null is returned.
            IEnumerable<List<WrObj>> tListeTemp = from vs in TempVerschaltung
                                                  select vs.Where(anWr => anWr.WrGuid == anMpp.WRID).ToList();
            foreach (List<WrObj> anList in tListeTemp.Where(anList => anList.Count != 0))
            {
                tReturn = anList.First();
                break;
            }

            return tReturn;
        }
    }
}
