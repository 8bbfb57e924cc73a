/*
 * Enumerates every way of combining the per-MPP string configurations of one inverter on one
 * module area and keeps the valid ones as IndexObj candidates. The constructor derives
 * module-count and string limits from the inverter limits. FillCombinations must run first: it
 * concatenates each MPP's combinations into one list and then decodes every combination index as a
 * mixed-radix number. A single inverter must stay within its module and string limits, while
 * several inverters must use exactly the area's module count. For a single inverter the survivors
 * are cut to one per module total. GetMpp, GetTupel, GetPossibleModulNumbers and MppListen then
 * read the kept candidates.
 */
using System.Collections.Generic;
using System.Linq;
using QuareTix.Contracts.Model;
using System;

namespace QuareTix.PVexpress.Deklarationen
{
    public class WrBerechnungsObj
    {
        //  welches WR
        public InverterWrapper GetInverter { get; private set; }

        /// <summary>
        /// The module-count limits divide the inverter's power limits by the module's nominal power
        /// in kW. For example, a minimum of 3.0 and a maximum of 10.0 with 0.4 kW modules give a
        /// ceiling of 8 and a floor of 25.
        /// </summary>
        public WrBerechnungsObj(Products_PVInvGridConn aWR, ModuleArea aModulArea, int aAnzahl, ParallelEintrag aEintrag)
        {
            GetInverter = new InverterWrapper(aWR, aEintrag);
            _moduleArea = aModulArea;
            _mppCalcObjects = new List<MPPBerechnungsObj>();
            _indexObjects = new List<IndexObj>();
            _mppStartIndices = new List<int>();
            _allCombinations = new List<MPPTracker>();

            //Grenzen WR
            Grenzen = new WRGrenzen(GetInverter);

            _mppCount = aEintrag.Count;

            // Starts at 1 so that FillCombinations can multiply each MPP's count into it. If any
            // MPP has no combinations, the product becomes 0.
            _combinationCount = 1;

            _inverterCount = aAnzahl;

            for (int i = 0; i < _mppCount; i++)
            {
                var aElement = new MPPBerechnungsObj
                {
                    VerschalteteMPPs = aEintrag[i],
                    Grenzen = new MppGrenzen(GetInverter, _moduleArea, i)
                };

                _mppCalcObjects.Add(aElement);
            }

            _minModuleCount =
                Convert.ToInt32(
                Math.Ceiling(Grenzen.AbsMinLeistung / _moduleArea.Modul.NennleistungInKw()));

            _maxModuleCount =
                Convert.ToInt32(
                Math.Floor(Grenzen.AbsMaxLeistung / _moduleArea.Modul.NennleistungInKw()));

            //      max. Anzahl Strings aufgrund des max Stroms
            _maxStringCount = Convert.ToInt32(Math.Floor(Grenzen.AbsMaxStromWR /
                _moduleArea.Modul.StromImMpp()));

            _isMaxBelegen = ModelClass.Instance.InverterData.Verschaltungskriterien.IsMaxBelegen;
        }

        public WRGrenzen Grenzen { get; private set; }
        private readonly int _mppCount;

        private bool MppAreEqual
        {
            get { return GetInverter.MppAreEqual; }
        }

        #region methoden

        public bool FillCombinations()
        {
            // Each MPP object must build its ListOfCombinations before the offsets and the product
            // can be taken from GetCount.
            _mppCalcObjects.ForEach(b => b.FillCombinations(_moduleArea.ModulfeldId));

            int aVal = 0;

            foreach (MPPBerechnungsObj obj in _mppCalcObjects)
            {
                _allCombinations.AddRange(obj.ListOfCombinations);
                // Records the offset of this MPP's block in _allCombinations. With counts 3 and 4,
                // the start indices are 0 and 3.
                _mppStartIndices.Add(aVal);
                aVal += obj.GetCount();

                _combinationCount *= obj.GetCount();
            }

            BuildIndexObjects();


            // Reducing to one candidate per module total applies only when a single inverter is
            // being configured.
            if (_inverterCount == 1)
            {
                ReduceToOnePerSum();
            }

            return _indexObjects.Count > 0;
        }



        /// <summary>
        /// aKombIdx indexes the candidates kept by FillCombinations, so it is only meaningful after
        /// that call.
        /// </summary>
        public List<MPPTracker> GetMpp(int aKombIdx)
        {
            return _indexObjects[aKombIdx].Tupellist.ToList();
        }

        public List<ModulObj> GetPossibleModulNumbers(int wrIndex)
        {
            var list = new List<ModulObj>();
            // Walks the candidates from last to first, but each ModulObj keeps the candidate's own
            // index i.
            for (int i = _indexObjects.Count - 1; i >= 0; i--)
            {
                list.Add(new ModulObj(_indexObjects[i].Sum, wrIndex, i));
            }
            return list;
        }

        public int GetTupel(int aKombIdx, List<MPPTracker> list)
        {
            list.AddRange(_indexObjects[aKombIdx].Tupellist.ToList());

            return _indexObjects[aKombIdx].Sum;
        }

        /// <summary>
        /// Builds one array per candidate: the BezugsMPPs of all its trackers in order, followed by
        /// the candidate's index. For example, trackers with [2] and [5, 6] at index 4 give [2, 5,
        /// 6, 4].
        /// </summary>
        public List<int[]> MppListen()
        {
            var returnvalue = new List<int[]>();

            foreach (IndexObj indexObj in _indexObjects)
            {
                int lLaenge = 0;
                for (int j = 0; j < indexObj.Tupellist.Length; j++)
                {
                    lLaenge += indexObj.Tupellist[j].BezugsMPPs.Count;
                }
                var lArray = new int[lLaenge + 1];
                int index = 0;
                foreach (var mppTracker in indexObj.Tupellist)
                {
                    foreach (var i in mppTracker.BezugsMPPs)
                    {
                        lArray[index] = i;
                        index++;
                    }
                }
                lArray[lArray.Length - 1] = _indexObjects.IndexOf(indexObj);
                returnvalue.Add(lArray);
            }

            return returnvalue;
        }
        /// <summary>
        /// Decodes combinationIndex into one absolute position per MPP and writes them into
        /// indices, summing module products into _currentModuleSum. It returns false as soon as the
        /// combination breaks a rule. Using the place values from ComputePlaceValues with counts 3
        /// and 4, index 7 gives digits 1 and 3, which are positions 1 and 6.
        /// </summary>
        private bool TryDecodeCombination(int[] indices, long combinationIndex)
        {
            long rest = combinationIndex;
            _currentModuleSum = 0;
            int lStrings = 0; //relevant für maximanm zulässigen Wechselrichterstring
            for (int mpp = 0; mpp < _mppCount; mpp++)
            {
                int digit = Convert.ToInt32(rest / _placeValues[mpp]);
                int position = digit + _mppStartIndices[mpp];

                //bei MPPTs mit unterschiedlicher Belegung wird geschaut, ob die vorherige Konfiguration einen kleineren Index hatte (die kleinere Konfiguration)
                if (mpp != 0)
                {
                    if (MppAreEqual)
                    {
                        // When all MPPs are equal, only combinations whose local digits never
                        // decrease are kept. This drops permutations of the same configuration, so
                        // digits 2,1 are rejected and 1,2 is kept.
                        if (indices[mpp - 1] - _mppStartIndices[mpp - 1] > digit)
                        {
                            return false;
                        }
                    }
                }

                _currentModuleSum += _allCombinations[position].GetProd();
                if (_inverterCount == 1)
                {
                    // For a single inverter, the running module and string totals let a
                    // combination be rejected as soon as it exceeds a maximum.
                    lStrings += _allCombinations[position].Strings;
                    //prüft ob die momentane Konfiguration gefüllt ist
                    if (_currentModuleSum > _maxModuleCount)
                        return false;
                    if (lStrings > _maxStringCount)
                        return false;
                }
                indices[mpp] = position;
                rest -= (digit * _placeValues[mpp]);
            }

            //prüft ob die aktuelle Konfiguration für das Wr möglich ist
            if (_inverterCount == 1)
            {
                if (_currentModuleSum < _minModuleCount)
                    return false;
            }
            else
            {
                // With several inverters, the combination must use exactly the module count of the
                // module area.
                if (_currentModuleSum != _moduleArea.UsedModulAnzahl)
                {
                    return false;
                }
            }

            return true;
        }

        private void BuildIndexObjects()
        {
            if (_combinationCount == 0) return;

            // Each extra inverter removes one slot. For example, 3 MPPs and 2 inverters give
            // tuples of length 2, so Fill must drop one free tracker.
            _tupleLength = _mppCount - (_inverterCount - 1);


            var lIndizes = new int[_mppCount];
            ComputePlaceValues();
            try
            {
                for (long w = 0; w < _combinationCount; w++)
                {
                    // TryDecodeCombination sets _currentModuleSum, which the Fill call below
                    // stores as the candidate's Sum.
                    if (!TryDecodeCombination(lIndizes, w)) continue;
                    //das Objekt erfüllt die erforderliche Menge an bezogenen Modulen
                    _currentIndexObj = new IndexObj(_tupleLength);


                    if (_currentIndexObj.Fill(lIndizes.ToList(), _allCombinations, _mppStartIndices, _currentModuleSum))
                    {
                        _indexObjects.Add(_currentIndexObj);
                    }
                }
            }
            catch { }
        }

        // Hilfsmethoden
        private readonly int _maxModuleCount;
        /// <summary>
        /// Groups candidates by module total and keeps one per group, ordered by Diff. The most
        /// even spread is kept by default, or the least even one when IsMaxBelegen is set.
        /// </summary>
        private void ReduceToOnePerSum()
        {
            if (_indexObjects.Count == 0) return;
            // Large result sets are reduced in blocks of 50000, so one module total can survive
            // once per block. Any remainder after the last full block forms a shorter last block.
            if (_indexObjects.Count > 50000)
            {
                var liste = new List<IndexObj>();

                for (int i = 0; i < Math.Ceiling((_indexObjects.Count * 1.0) / 50000); i++)
                {
                    List<IndexObj> list = _indexObjects.GetRange(i * 50000, Math.Min(50000, _indexObjects.Count - i * 50000));
                    List<IGrouping<int, IndexObj>> glist1 = list.GroupBy(gm => gm.Sum).ToList();

                    //finds closest
                    foreach (IGrouping<int, IndexObj> glist in glist1)
                    {
                        List<IndexObj> inlist = glist.OrderBy(indexObj => indexObj.Diff).ToList();
                        int aVal;
                        if (!_isMaxBelegen)
                        {
                            aVal = 0;
                        }
                        else
                        {
                            aVal = inlist.Count() - 1;
                        }

                        liste.Add(inlist.ElementAt(aVal));
                    }
                    list.Clear();
                    glist1.Clear();
                }
                _indexObjects.Clear();
                _indexObjects.AddRange(liste);
            }
            else
            {
                List<IGrouping<int, IndexObj>> glist1 = _indexObjects.GroupBy(gm => gm.Sum).ToList();
                _indexObjects.Clear();

                foreach (IGrouping<int, IndexObj> glist in glist1)
                {
                    List<IndexObj> inlist = glist.OrderBy(indexObj => indexObj.Diff).ToList();
                    int aVal;
                    if (!_isMaxBelegen)
                    {
                        aVal = 0;
                    }
                    else
                    {
                        aVal = inlist.Count() - 1;
                    }

                    _indexObjects.Add(inlist.ElementAt(aVal));
                }
            }
        }




        /// <summary>
        /// Gives the last MPP the place value 1 and each earlier MPP the product of the counts
        /// after it. For example, counts 3 and 4 give 4 and 1.
        /// </summary>
        private void ComputePlaceValues()
        {
            _placeValues = new int[_mppCount];
            int placeValue = 1;

            for (int i = 0; i < _mppCount; i++)
            {
                _placeValues[_mppCount - 1 - i] = placeValue;
                placeValue *= _mppCalcObjects[_mppCount - 1 - i].GetCount();
            }
        }

        #endregion


        private readonly int _minModuleCount;
        private readonly int _maxStringCount;
        private readonly bool _isMaxBelegen;

        private readonly List<IndexObj> _indexObjects;
        private int[] _placeValues;
        /// <summary>
        /// Shared state: TryDecodeCombination writes it and BuildIndexObjects reads it right after
        /// each successful decode.
        /// </summary>
        private int _currentModuleSum;

        private IndexObj _currentIndexObj;

        private List<MPPTracker> _allCombinations;
        private List<MPPBerechnungsObj> _mppCalcObjects;
        private ModuleArea _moduleArea;

        /// <summary>
        /// Offset of each MPP's first combination in _allCombinations, in MPP order.
        /// </summary>
        private readonly List<int> _mppStartIndices;

        //  Anzahl an möglichen Kombinationen
        private int _combinationCount;

        private int _tupleLength;

        private int _inverterCount;
    }
}
