using System;
using System.Collections.Generic;

namespace QuareTix.Common
{
    /// <summary>
    /// The PV cell types: ID (Guid) and name, in the order of the old databases' cell type number
    /// (0 = mono-crystalline …), which GetGuidForCellType maps to the Guid.
    /// </summary>
    public class PVCellTypNames : Dictionary<Guid, string>
    {
        private static readonly KeyValuePair<Guid, string>[] CellTypes =
        {
            new KeyValuePair<Guid, string>(new Guid("a497419e-748c-4212-ba77-5aee9de56cc8"), "Mono-kristallin"),
            new KeyValuePair<Guid, string>(new Guid("ab449a45-6014-426b-8061-fdc7b4975108"), "Multi-kristallin"),
            new KeyValuePair<Guid, string>(new Guid("110066ac-338f-42fa-99c6-cfba6b138364"), "1-faser-a-Si"),
            new KeyValuePair<Guid, string>(new Guid("898d5b94-14b4-47e7-9f84-0504e63d3f64"), "2-faser-a-Si"),
            new KeyValuePair<Guid, string>(new Guid("d9b11bb3-2a6c-49fe-8e7a-61ea134cdb86"), "CIS"),
            new KeyValuePair<Guid, string>(new Guid("f6ffa1e2-dd61-4666-abc9-3b15b6a284bb"), "CdTe"),
            new KeyValuePair<Guid, string>(new Guid("03c99ac6-e941-4fcf-a99d-cb4bcdbbf0ef"), "SANYO-Serie"),
            new KeyValuePair<Guid, string>(new Guid("ce64fa32-26c4-4b27-8783-645db0048aea"), "Argus-BP"),
            new KeyValuePair<Guid, string>(new Guid("934dedb7-87ee-44c3-8980-0e94a34f72ea"), "IBC1000"),
            new KeyValuePair<Guid, string>(new Guid("af5ff071-1fbd-4e8f-978a-ff72ce290954"), "145M12"),
            new KeyValuePair<Guid, string>(new Guid("9b2612ae-178f-4268-a554-9cfcec1f19c8"), "145M10"),
            new KeyValuePair<Guid, string>(new Guid("77f3e878-839b-4a42-9954-d1f41f70f2be"), "156M0"),
            new KeyValuePair<Guid, string>(new Guid("a68f3374-cc60-4ee3-a2d4-785e20ec31f0"), "156P0"),
        };

        public PVCellTypNames()
        {
            foreach (var cellType in CellTypes)
                Add(cellType.Key, cellType.Value);
        }

        /// <summary>The Guid of an old cell type number; an unknown number throws.</summary>
        public static Guid GetGuidForCellType(int cellTypeId)
        {
            if (cellTypeId < 0 || cellTypeId >= CellTypes.Length)
                throw new ArgumentOutOfRangeException(nameof(cellTypeId), cellTypeId, "Unknown cell type");
            return CellTypes[cellTypeId].Key;
        }

        /// <summary>The old cell type number of a cell type Guid, as PhotoPlan numbers the module types; -1 if unknown.</summary>
        public static int GetIdForCellTypeGuidForPhotoplan(Guid cellTypeId)
        {
            return Array.FindIndex(CellTypes, c => c.Key == cellTypeId);
        }
    }
}
