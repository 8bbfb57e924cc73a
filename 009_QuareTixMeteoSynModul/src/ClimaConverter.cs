/*
 * Base for file converters that turn a climate file into LocationWithMonthlyValues entries, plus
 * the plain hourly record types they fill. Subclasses implement ConvertString and ConvertFile and
 * can call Guard first. Guard reports problems through ConvertMessage instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuareTix.MeteoSynModul.Infrastructure;

namespace QuareTix.MeteoSynModul
{
    public abstract class ClimaConverter : IClimaConverter 
    {
        public abstract List<LocationWithMonthlyValues> ConvertString(string content);
        public abstract bool ConvertFile(string file);


        public List<ClimateDataRow> Hours { get; private set; }
        public string ConvertMessage { get; set; }
        public List<LocationWithMonthlyValues> ConvertedLocations { get; set; }

        /// <summary>
        /// Starts with an empty list and an empty message, so callers can read both before any
        /// conversion has run.
        /// </summary>
        public ClimaConverter()
        {
            ConvertedLocations = new List<LocationWithMonthlyValues>();
            ConvertMessage = string.Empty;
        }

        /// <summary>
        /// Checks in order: null path, missing file, then whether the file can be opened for
        /// reading. The first failing check sets ConvertMessage and returns false.
        /// </summary>
        public bool Guard(string file)
        {
            if (file == null)
            {
                ConvertMessage = Messages.KeinFileAngegeben;
                return false;
            }
            if (!File.Exists(file))
            {
                ConvertMessage = string.Format(Messages.FileNichtGefunden, file);
                return false;
            }
            try
            {
                // File.Open with only mode and access opens without sharing, so a file held open
                // elsewhere fails here. Any exception is reported as the locked-file message with
                // only the file name.
                using (var stream = File.Open(file, FileMode.Open, FileAccess.Read))
                {
                    stream.Close();
                }
            }
            catch(Exception)
            {
                var filename = Path.GetFileName(file);
                ConvertMessage = string.Format(Messages.FileIstGesperrt, filename);
                return false;
            }
            return true;
        }
    }

    public class Data
    {
        /// <summary>
        /// The arrays are preallocated with 8760 slots, while the list only reserves capacity and
        /// starts empty.
        /// </summary>
        public List<ClimateDataRow> Hours = new List<ClimateDataRow>(8760);
        public double[] G = new double[8760];
        public double[] T = new double[8760];
        public double[] F = new double[8760];
        public double[] H = new double[8760];
    }

    public class ClimateDataRow
    {
        public double G { get; set; }
        public double T { get; set; }
        public double H { get; set; }
        public double F { get; set; }
    }
}
