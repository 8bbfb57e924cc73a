/*
 * Builds fixed lookup tables: one maps string keys to numbers, and the others map fixed Guids to
 * text read from Resource. Each method builds a new dictionary on every call, so a caller may
 * change its copy without affecting later calls. No state is shared and no call order is needed.
 */
using System;
using System.Collections.Generic;
using QuareTix.Contracts;

namespace QuareTix.PVSOL.Services
{
    public class BatterieTranslation
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dictionary<string, double> CapacityTimeDict()
        {
            // Keys are strings, not numbers, so a lookup must use the exact text: "300" finds 100,
            // but "0300" or "300.0" makes the indexer throw KeyNotFoundException. Values fall as
            // keys rise.
            Dictionary<string, double> dict = new Dictionary<string, double>
            {
                { "20", 1000 },
                { "100", 500 },
                { "300", 100 },
                { "800", 10 },
                { "1800", 5 },
                { "4000", 1 },
                { "8000", 0.5 },
                { "15000", 0.16 }
            };
            return dict;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dictionary<Guid, string> GetLocalizedAvailableApplications()
        {
            // The Resource strings are read while the dictionary is built, so each call picks up
            // whatever Resource returns at that moment.
            Dictionary<Guid, string> dict = new Dictionary<Guid, string>
            {
                { new Guid("7E4D4F10-36E9-4F4C-BFCC-D37DAFFE783B"), Resource.RS_Autobatterie },
                { new Guid("20152C64-D038-4B08-BC0C-DF52CFBB0D5E"), Resource.RS_Solarbatterie },
                { new Guid("6E78A196-7315-4031-8AD0-AAC744D24101"), Resource.RS_Stationaer }
            };
            return dict;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dictionary<Guid, string> GetLocalizedAvailableAvailableConstructions()
        {
            Dictionary<Guid, string> dict = new Dictionary<Guid, string>
            {
                { new Guid("EC1C73FB-9BF4-4AB0-A998-2C40A31B473E"), Resource.RS_Geschlossen },
                { new Guid("9752F11A-50B9-4B5B-BC62-393A0FC9CFFC"), Resource.RS_Verschlossen_AGM }
            };
            return dict;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dictionary<Guid, string> GetLocalizedAvailableTypes()
        {
            // One Guid below is written in lowercase, but Guid parsing ignores case, so a lookup
            // with an equal Guid still matches.
            Dictionary<Guid, string> dict = new Dictionary<Guid, string>
            {
                { new Guid("F561EA74-ED96-4FB7-991A-1C5A4FE8BD81"), Resource.RS_Blei_Saeure },
                { new Guid("524cd592-b45c-4780-89d1-040ae499d25a"), Resource.RS_Ni_Cd }
            };
            return dict;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dictionary<Guid, string> GetLocalizedFenceConstructions()
        {
            // Keys in each initializer must be distinct, because a repeated Guid would make Add
            // throw ArgumentException when the method runs.
            Dictionary<Guid, string> dict = new Dictionary<Guid, string>
            {
                { new Guid("BF57EC89-1C4C-4CF1-9A0B-B4C405A6E9C4"), Resource.RS_Gitterplatte },
                { new Guid("12A671F1-004B-49B2-9895-058B06D612FE"), Resource.RS_Panzerplatte }
            };
            return dict;
        }
    }
}
