using System;

namespace QuareTix.Common
{
    /// <summary>
    /// The battery lookup tables (type, application, construction, grid construction, norm): the
    /// integer IDs (1, 2, …) that older database files store, mapped to the Guid IDs of the rows
    /// in the current database. The Guids are the ones BatterieTranslation names the rows by.
    /// </summary>
    internal static class BatteryLookup
    {
        internal static Guid Get(Guid[] rows, int intId, string table)
        {
            if (intId < 1 || intId > rows.Length)
                throw new ArgumentOutOfRangeException(nameof(intId), intId, "Unknown " + table + " ID");
            return rows[intId - 1];
        }
    }

    public static class BatteryTypesNames
    {
        private static readonly Guid[] Rows =
        {
            new Guid("F561EA74-ED96-4FB7-991A-1C5A4FE8BD81"), // lead-acid
            new Guid("524cd592-b45c-4780-89d1-040ae499d25a"), // Ni-Cd
        };

        public static Guid GetGuidForBatteryType(int intId)
        {
            return BatteryLookup.Get(Rows, intId, "battery type");
        }
    }

    public static class BatteryApplicationsNames
    {
        private static readonly Guid[] Rows =
        {
            new Guid("7E4D4F10-36E9-4F4C-BFCC-D37DAFFE783B"), // car battery
            new Guid("20152C64-D038-4B08-BC0C-DF52CFBB0D5E"), // solar battery
            new Guid("6E78A196-7315-4031-8AD0-AAC744D24101"), // stationary
        };

        public static Guid GetGuidForIntId(int intId)
        {
            return BatteryLookup.Get(Rows, intId, "battery application");
        }
    }

    public static class BatteryConstructionsNames
    {
        private static readonly Guid[] Rows =
        {
            new Guid("EC1C73FB-9BF4-4AB0-A998-2C40A31B473E"), // vented
            new Guid("9752F11A-50B9-4B5B-BC62-393A0FC9CFFC"), // sealed (AGM)
        };

        public static Guid GetGuidForIntId(int intId)
        {
            return BatteryLookup.Get(Rows, intId, "battery construction");
        }
    }

    public static class BatteryFenceConstructionsNames
    {
        private static readonly Guid[] Rows =
        {
            new Guid("BF57EC89-1C4C-4CF1-9A0B-B4C405A6E9C4"), // grid plate
            new Guid("12A671F1-004B-49B2-9895-058B06D612FE"), // tubular plate
        };

        public static Guid GetGuidForIntId(int intId)
        {
            return BatteryLookup.Get(Rows, intId, "battery grid construction");
        }
    }

    public static class BatteryNormsNames
    {
        private static readonly Guid[] Rows =
        {
            new Guid("6c1f4c1e-2f0a-4b7e-9a53-0d1e2b3c4d01"),
            new Guid("6c1f4c1e-2f0a-4b7e-9a53-0d1e2b3c4d02"),
            new Guid("6c1f4c1e-2f0a-4b7e-9a53-0d1e2b3c4d03"),
        };

        public static Guid GetGuidForBatteryNorm(int intId)
        {
            return BatteryLookup.Get(Rows, intId, "battery norm");
        }
    }
}
