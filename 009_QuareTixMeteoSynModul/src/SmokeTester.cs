/*
 * Runs an end-to-end check of the module. It initializes the container, counts the cities for a
 * country code, saves a randomly named location and counts again. It then creates a WBV file for
 * that location, reads the coordinates back from its header, deletes the file and writes the
 * collected results as XML next to the assembly. Border and Geo are plain coordinate holders.
 */
namespace QuareTix.MeteoSynModul
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using QuareTix.Common;
    using System.Reflection;

    public class Border
    {
        public Geo sw { get; set; }

        public Geo ne { get; set; }
    }

    public class Geo
    {
        public double lat;
        public double lng;
        public double lon;
    }

    /// <summary>
    /// The smoke tester.
    /// </summary>
    public class SmokeTester
    {
        #region Methods

        /// <summary>
        /// The smoke.
        /// </summary>
        /// <returns>
        /// The SmokeRings.
        /// </returns>
        public SmokeRings Smoke()
        {
            var ret = new SmokeRings();
            MeteoIoC.Initialize();

            var locModel = MeteoIoC.Resolve<ICitiesModel>();
            locModel.GetCitiesFor("xxx");
            // count1 and count2 come from the same model before and after the save, so their
            // difference shows whether the new location became visible.
            ret.count1 = locModel.Cities.Count;

            var location = new Location();
            location.Name = Path.GetRandomFileName();
            location.Country = "xxx";
            location.Lat = 53.0;
            location.Lon = 13.0;
            var wbvLocationModel = MeteoIoC.Resolve<WbvLocationModel>();
            wbvLocationModel.SaveLocationsToDatabase(new List<Location> { location });
            locModel.Refresh();
            ret.count2 = locModel.Cities.Count;

            var wbvCreator = MeteoIoC.Resolve<IWbvCreator>();
            var loc1a = wbvCreator.CreateWbv(location);
            ret.File = loc1a;
            ret.FileExists = File.Exists(loc1a);

            // read location of wbv
            var loc2 = new Location();

            // The header is read before the file is deleted. The coordinates copied from the
            // reader can then be compared with the 53.0 and 13.0 saved above.
            var reader = new WbvHeaderReader(loc1a);

            File.Delete(loc1a);

            ret.loc = new Location();
            ret.loc.Lat = reader.Lat;
            ret.loc.Lon = reader.Lon;
            
            Write(ret);

            return ret;
        }

        private void Write(SmokeRings smokeRings)
        {
            // Writes smokerings.txt beside the assembly that holds SmokeRings, replacing the file
            // from any earlier run.
            string writePath = Path.Combine(Path.GetDirectoryName(Assembly.GetAssembly(typeof(SmokeRings)).Location),
                                "smokerings.txt");
            var x = new XmlSerializer(smokeRings.GetType());
            var w = new StringWriter();
            x.Serialize(w, smokeRings);
            File.WriteAllText(writePath, w.ToString());
        }

        #endregion
    }

    /// <summary>
    /// The smoke rings.
    /// </summary>
    public class SmokeRings
    {
        #region Fields

        public int count1;

        public int count2;

        public Location loc;

        public string File;

        public bool FileExists;
        #endregion
    }
}
