/*
 * Edits one inverter entry of the wiring controller's current system at a time, starting with the
 * first entry. Each change is written into that shared WrObj or added to the controller, and is
 * then passed to RecalculateWr. Copies and new entries are added without becoming the edited
 * entry. Deleting falls back to the first entry again.
 */
namespace Planner
{
    using QuareTix.PVexpress.Deklarationen;
    using InverterWiring;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Covers all relevant properties of an inverter
    /// </summary>
    internal class InverterEditor
    {
        private WrObj _currentWr;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InverterEditor()
        {
            this.LoadFirstWr();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetInverterName()
        {
            return this.GetCurrentWr().Inverter.Name;
        }

        public Guid InverterId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetCurrentWr().Inverter.Id;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WrObj GetCurrentWr()
        {
            return this._currentWr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCurrentWr(WrObj obj)
        {
            this._currentWr = obj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReplaceInverter(QuareTix.Contracts.Model.Products_PVInvGridConn newInverter)
        {
            this.GetCurrentWr().Inverter = new InverterWrapper(newInverter);
            for (int index = 0; index < this.GetCurrentWr().MppListe.Count; index++)
            {
                // Each MPP's references are cleared and rebuilt with a single SetBezugsMPP call
                // for its own position in the list and value 0.
                this.GetCurrentWr().MppListe[index].BezugsMPPs.Clear();
                this.GetCurrentWr().MppListe[index].SetBezugsMPP(index, 0);
            }
            InverterWiringController.GetInstance().RecalculateWr(true, this.GetCurrentWr());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveCopy()
        {
            WrObj copy = new WrObj();
            // The copy is given its own freshly created WrGuid instead of the source's, so it
            // keeps an identity of its own.
            copy.Copy(this.GetCurrentWr(), copy.WrGuid);
            InverterWiringController.GetInstance().AddWrToCurrentSystem(copy);
            // The editor keeps pointing at the original entry; only the copy is recalculated here.
            InverterWiringController.GetInstance().RecalculateWr(false, copy);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CommitCurrentWr()
        {
            InverterWiringController.GetInstance().RecalculateWr(true, this.GetCurrentWr());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNewWr()
        {
            var localWrObj = new WrObj();
            localWrObj.Inverter = new InverterWrapper(GetCurrentWr().Inverter.DbInverter);
            localWrObj.Haeufigkeit = 1;
            // The new entry gets the current entry's inverter product and a frequency of 1. It
            // gets one tracker with 5 and 5 as its first two arguments, placed in the module area
            // of the first MPP of the system's first entry, so that entry must exist.
            MPPTracker localMpp = new MPPTracker(5, 5,
                InverterWiringController.GetInstance().Verschaltung[0].MppListe[0].ModuleAreaID, localWrObj.WrGuid);
            localWrObj.MppListe.Add(localMpp);
            localWrObj.AdaptMpPs();
            InverterWiringController.GetInstance().AddWrToCurrentSystem(localWrObj);
            InverterWiringController.GetInstance().RecalculateWr(true, localWrObj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TrySetFrequency(object aObject)
        {
            int tmpHaeufigkeit;
            try
            {
                // Convert.ToInt32 throws for text that is not a number, and the catch turns that
                // into false; null converts to 0 and then fails the 1 to 10000 range check.
                tmpHaeufigkeit = Convert.ToInt32(aObject);
                if ((tmpHaeufigkeit < 1) || (tmpHaeufigkeit > 10000))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            this.GetCurrentWr().Haeufigkeit = tmpHaeufigkeit;
            InverterWiringController.GetInstance().RecalculateWr(false, this.GetCurrentWr());
            // Returns false if the recalculation left a frequency different from the one
            // requested.
            return (tmpHaeufigkeit == this.GetCurrentWr().Haeufigkeit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteCurrentWr()
        {
            InverterWiringController.GetInstance().RemoveWrFromCurrentSystem(this.GetCurrentWr());
            this.LoadFirstWr();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFirstWr()
        {
            // Requires the current system to hold at least one entry, since index 0 is read
            // directly.
            this._currentWr = InverterWiringController.GetInstance().Verschaltung[0];
        }
    }
}
