/*
 * Turns the logged time series of the simulation result groups into twelve monthly values and one
 * yearly value, and renders the same series as a CSV table. CalculateResults walks each group's
 * DirectResultsList and invokes every delegate with the group's loggings, the time array and the
 * ResultsType object to fill. The Calculate* methods here match that call shape: they pick a
 * logging, aggregate it through a Get* helper that bins samples by monthEndTimes, and may scale
 * the result with module data from the shared ModelClass.Instance. After the direct results, the
 * virtual CalculateDerivedResults hook runs and the Results property is returned. Subclasses must
 * supply resultGroups and Results, and must fill zwischenE before CalculatePRandEta. ExportCSV
 * works apart from all this: it builds a day/hour table with one column per logging and per info
 * logging, then joins it into text using the current culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using QuareTix.Deklarationen.Simulation;
using QuareTix.PVSOL;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// This class is used to create the single results based on the raw simulation results.
    /// </summary>
    public abstract class SimulationFrameworkResultsManager
    {
        #region Member Variables

        /// <summary>
        /// Cumulative seconds at each month start in a 365-day year, from 0 at index 0 to 31536000
        /// at index 12. For example, index 1 is 31 × 86400 = 2678400. Month m covers the range
        /// (monthEndTimes[m], monthEndTimes[m+1]], so a sample lying exactly on a boundary belongs
        /// to the earlier month. Every Get* aggregator bins with these bounds, and GetResultAverage
        /// also divides by their differences.
        /// </summary>
        private readonly double[] monthEndTimes = 
        { 
          0,
          2678400, 
          5097600, 
          7776000, 
          10368000, 
          13046400, 
          15638400, 
          18316800, 
          20995200, 
          23587200, 
          26265600, 
          28857600, 
          31536000 
        };

        /// <summary>
        /// A list of messages that could occur during the simulation.
        /// </summary>
        protected List<string> meldungen;

        /// <summary>
        /// The container for all calculations
        /// </summary>
        protected List<SimulationManagerResult> resultGroups;

        /// <summary>
        /// The results that are a part of an intermediate calculation.
        /// </summary>
        protected SimulationResults.ResultsType zwischenE = new SimulationResults.ResultsType();

        #endregion

        #region Calculation Methods

        /// <summary>
        /// Backing field for Results. It stays null until a subclass assigns it through the
        /// protected setter, and CalculateResults returns whatever it holds.
        /// </summary>
        private SimulationResults results = null;

        /// <summary>
        /// Provides access to the calculated results.
        /// </summary>
        public SimulationResults Results
        {
            get
            {
                return results;
            }
            protected set
            {
                results = value;
            }
        }

        /// <summary>
        /// Provides access to the generated messages.
        /// </summary>
        public List<string> Meldungen
        {
            get
            {
                return meldungen;
            }
            set
            {
                meldungen = value;
            }
        }

        /// <summary>
        /// Provides access to the month end times.
        /// </summary>
        public double[] MonthEndTimes
        {
            get
            {
                return monthEndTimes;
            }
        }

        /// <summary>
        /// Provides access to the result groups.
        /// </summary>
        public List<SimulationManagerResult> ResultGroups
        {
            get
            {
                return resultGroups;
            }
        }

        /// <summary>
        /// Provides access to the result groups.
        /// </summary>
        public List<SimulationManagerResult> InfoResults
        {
            get
            {
                // Returns the very same list as ResultGroups, not a separate collection, so
                // changes made through either property are seen by both.
                return resultGroups;
            }
        }

        /// <summary>
        /// Recreated at each ExportCSV call and shared with AddDataColumn, which needs it to detect
        /// duplicate column names. It only ever holds the table of the last export.
        /// </summary>
        private DataTable infoResultsDatatable;
        /// <summary>
        /// Calculates derived values based on previously calculated direct and
        /// indirect results.
        /// </summary>
        public virtual void CalculateDerivedResults()
        {
        }

        /// <summary>
        /// Creates a CSV-representation of all loggings.
        /// </summary>
        /// <param name="time">The time corresponding to the loggings.</param>
        /// <returns>A CSV version of all loggings.</returns>
        public string ExportCSV(double[] time)
        {
            // A fresh table means duplicate detection and the column layout depend only on the
            // groups present at this call.
            infoResultsDatatable = new DataTable();

            // The two leading columns receive the day and hour computed for each time step. Every
            // later column is a string column for one logging or info logging.
            infoResultsDatatable.Columns.Add(QuareTix.Properties.Resources.RS_Tag, typeof(double));
            infoResultsDatatable.Columns.Add(QuareTix.Properties.Resources.RS_Stunde, typeof(double));

            // Column order here must match the order in which the row loop below writes values,
            // because rows are filled by position. Within each group, all Loggings come first,
            // then all InfoLoggings.
            foreach (SimulationManagerResult results in resultGroups)
            {
                foreach (SimulationManagerLogging logging in results.Loggings)
                {
                    AddDataColumn(logging.SignalName);
                }
                foreach (SimulationManagerInfoLogging logging in results.InfoLoggings)
                {
                    AddDataColumn(logging.SignalName);
                }
            }

            // The step count comes from the first logging of the first group. At least one group
            // with one logging is therefore required, or the index throws. The time array and
            // every other logging's Values must have at least this many entries.
            int timesteps = resultGroups[0].Loggings[0].Values.Length;

            for (int counter = 0; counter < timesteps; counter++)
            {
                object[] newRow = new object[infoResultsDatatable.Columns.Count];
                // The cast applies to the time value before the division, so this is integer
                // division by 86400 seconds. For example, time 90000 gives 90000 / 86400 = 1, so
                // day = 2.
                int day = 1 + (int)time[counter] / 86400;
                // Seconds into the current day, divided by 3600 and truncated. For 90000 that is
                // (90000 − 86400) / 3600 = 1, so hour = 1.
                int hour = (int)((time[counter] - (day - 1) * 86400) / 3600);

                newRow[0] = day;
                newRow[1] = hour;

                // Data values start after the day and hour columns, at index 2.
                int column = 2;

                foreach (SimulationManagerResult results in resultGroups)
                {
                    foreach (SimulationManagerLogging logging in results.Loggings)
                    {
                        // Logging values are rounded to each logging's DecimalPlaces, while info
                        // logging values below are written exactly as stored.
                        newRow[column] = Math.Round(logging.Values[counter], logging.DecimalPlaces);
                        column++;
                    }
                    foreach (SimulationManagerInfoLogging logging in results.InfoLoggings)
                    {
                        newRow[column] = logging.Values[counter];
                        column++;
                    }
                }

                infoResultsDatatable.Rows.Add(newRow);

            }

            // Both the column separator and the number text produced by Convert.ToString below
            // follow the current culture, so the output depends on the machine's regional
            // settings.
            string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            StringBuilder csv = new StringBuilder();

            foreach (DataColumn column in infoResultsDatatable.Columns)
            {
                csv.Append(column.ColumnName + listSeparator);
            }
            // Every header name is followed by a separator, so the final character is stripped
            // before the line break. This removes exactly one character.
            csv.Remove(csv.Length - 1, 1);
            csv.AppendLine();
            foreach (DataRow line in infoResultsDatatable.Rows)
            {
                // Cells are written in column order, each followed by the separator, and the last
                // one is trimmed the same way as the header.
                for (int counter = 0; counter < infoResultsDatatable.Columns.Count; counter++)
                {
                    csv.Append(Convert.ToString(line[counter], CultureInfo.CurrentCulture) + listSeparator);
                }
                csv.Remove(csv.Length - 1, 1);
                csv.AppendLine();
            }

            string result = csv.ToString();
            return result;
        }

        private void AddDataColumn(string columnName)
        {
            // If the name already exists, the method calls itself with the suffix appended. A
            // third column named X is therefore tried as X plus suffix, then X plus the suffix
            // twice, until a free name is found.
            if (infoResultsDatatable.Columns.Contains(columnName))
            {
                AddDataColumn(columnName + QuareTix.Properties.Resources.SIM_SignalsDoubleName);
            }
            else
            {
                // Data columns are typed as string even though the row loop stores numbers in
                // them.
                infoResultsDatatable.Columns.Add(columnName, typeof(string));
            }
        }

        /// <summary>
        /// Generates any warning or error messages after direct and indirect
        /// calculations have taken place. The method creates the data structures 
        /// neccessary to store these messages and must be overridden for each 
        /// backend.
        /// </summary>
        /// <returns>A combined list of all messages.</returns>
        public virtual List<SimulationResults.Meldung> SetMeldungen()
        {
            // The base version returns a new, empty list on each call; overriding classes produce
            // the actual messages.
            List<SimulationResults.Meldung> tmp = new List<SimulationResults.Meldung>(); ;

            return tmp;
        }

        /// <summary>
        /// Calulcates the average value of a logging between corresponding time values.
        /// </summary>
        /// <param name="values">The actual values to use for the calculation.</param>
        /// <param name="time">The corresponding simulation internal times.</param>
        /// <param name="yearlyValue">The resulting yearly value.</param>
        /// <param name="monthlyValues">The resulting monthly values.</param>
        protected void GetResultAverage(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues)
        {
            // Computes a time-weighted mean. Each value is multiplied by the length of the
            // interval that ends at its time stamp, so the first sample only marks the start and
            // carries no weight. The time array must be ascending and no longer than values.
            yearlyValue = 0;
            double factor = 1d;
            monthlyValues = new double[12];
            for (int counter = 1; counter < time.Length; counter++)
            {
                // With hourly steps, factor is 3600 for every interval.
                factor = time[counter] - time[counter - 1];
                yearlyValue += values[counter] * factor;

                // Each weighted contribution goes to the month whose range contains the interval's
                // end time. Samples at or before 0, or after 31536000, still count toward the
                // yearly sum but toward no month.
                if (time[counter] > monthEndTimes[0] && time[counter] <= monthEndTimes[1])
                    monthlyValues[0] += values[counter] * factor;
                if (time[counter] > monthEndTimes[1] && time[counter] <= monthEndTimes[2])
                    monthlyValues[1] += values[counter] * factor;
                if (time[counter] > monthEndTimes[2] && time[counter] <= monthEndTimes[3])
                    monthlyValues[2] += values[counter] * factor;
                if (time[counter] > monthEndTimes[3] && time[counter] <= monthEndTimes[4])
                    monthlyValues[3] += values[counter] * factor;
                if (time[counter] > monthEndTimes[4] && time[counter] <= monthEndTimes[5])
                    monthlyValues[4] += values[counter] * factor;
                if (time[counter] > monthEndTimes[5] && time[counter] <= monthEndTimes[6])
                    monthlyValues[5] += values[counter] * factor;
                if (time[counter] > monthEndTimes[6] && time[counter] <= monthEndTimes[7])
                    monthlyValues[6] += values[counter] * factor;
                if (time[counter] > monthEndTimes[7] && time[counter] <= monthEndTimes[8])
                    monthlyValues[7] += values[counter] * factor;
                if (time[counter] > monthEndTimes[8] && time[counter] <= monthEndTimes[9])
                    monthlyValues[8] += values[counter] * factor;
                if (time[counter] > monthEndTimes[9] && time[counter] <= monthEndTimes[10])
                    monthlyValues[9] += values[counter] * factor;
                if (time[counter] > monthEndTimes[10] && time[counter] <= monthEndTimes[11])
                    monthlyValues[10] += values[counter] * factor;
                if (time[counter] > monthEndTimes[11] && time[counter] <= monthEndTimes[12])
                    monthlyValues[11] += values[counter] * factor;
            }

            // Divides by the full year length of 31536000 seconds, whatever span the time array
            // covers. A constant 5 sampled hourly for a whole year gives 5 × 3600 × 8760 /
            // 31536000 = 5. The same value over half a year gives about 2.5.
            yearlyValue = yearlyValue / (monthEndTimes[monthEndTimes.Length - 1] - monthEndTimes[0]);
            // Each month is divided by its own length; January, for example, spans 2678400
            // seconds.
            for (int counter = 0; counter < 12; counter++)
                monthlyValues[counter] = monthlyValues[counter] / (monthEndTimes[counter + 1] - monthEndTimes[counter]);
        }

        /// <summary>
        /// Calulcates the last value of a logging between corresponding time values.
        /// </summary>
        /// <param name="values">The actual values to use for the calculation.</param>
        /// <param name="time">The corresponding simulation internal times.</param>
        /// <param name="yearlyValue">The resulting yearly value.</param>
        /// <param name="monthlyValues">The resulting monthly values.</param>
        protected void GetResultLast(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues)
        {
            // Each sample in a month's range overwrites that month's slot, so with ascending times
            // the last sample of the month remains. Months without samples stay 0, and a sample at
            // time 0 is ignored.
            monthlyValues = new double[12];
            for (int counter = 0; counter < time.Length; counter++)
            {
                if (time[counter] > monthEndTimes[0] && time[counter] <= monthEndTimes[1])
                    monthlyValues[0] = values[counter];
                if (time[counter] > monthEndTimes[1] && time[counter] <= monthEndTimes[2])
                    monthlyValues[1] = values[counter];
                if (time[counter] > monthEndTimes[2] && time[counter] <= monthEndTimes[3])
                    monthlyValues[2] = values[counter];
                if (time[counter] > monthEndTimes[3] && time[counter] <= monthEndTimes[4])
                    monthlyValues[3] = values[counter];
                if (time[counter] > monthEndTimes[4] && time[counter] <= monthEndTimes[5])
                    monthlyValues[4] = values[counter];
                if (time[counter] > monthEndTimes[5] && time[counter] <= monthEndTimes[6])
                    monthlyValues[5] = values[counter];
                if (time[counter] > monthEndTimes[6] && time[counter] <= monthEndTimes[7])
                    monthlyValues[6] = values[counter];
                if (time[counter] > monthEndTimes[7] && time[counter] <= monthEndTimes[8])
                    monthlyValues[7] = values[counter];
                if (time[counter] > monthEndTimes[8] && time[counter] <= monthEndTimes[9])
                    monthlyValues[8] = values[counter];
                if (time[counter] > monthEndTimes[9] && time[counter] <= monthEndTimes[10])
                    monthlyValues[9] = values[counter];
                if (time[counter] > monthEndTimes[10] && time[counter] <= monthEndTimes[11])
                    monthlyValues[10] = values[counter];
                if (time[counter] > monthEndTimes[11] && time[counter] <= monthEndTimes[12])
                    monthlyValues[11] = values[counter];
            }

            // The yearly value is December's last sample, so a run that ends before December
            // yields 0.
            yearlyValue = monthlyValues[11];
        }

        /// <summary>
        /// Calulcates the maximum value of a logging between corresponding time values.
        /// </summary>
        /// <param name="values">The actual values to use for the calculation.</param>
        /// <param name="time">The corresponding simulation internal times.</param>
        /// <param name="yearlyValue">The resulting yearly value.</param>
        /// <param name="monthlyValues">The resulting monthly values.</param>
        protected void GetResultMax(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues)
        {
            // The monthly and yearly maxima start at 0, so a month holding only negative values
            // reports 0 rather than its largest negative value.
            yearlyValue = 0;
            monthlyValues = new double[12];
            for (int counter = 0; counter < time.Length; counter++)
            {
                if (time[counter] > monthEndTimes[0] && time[counter] <= monthEndTimes[1])
                    monthlyValues[0] = Math.Max(monthlyValues[0], values[counter]);
                if (time[counter] > monthEndTimes[1] && time[counter] <= monthEndTimes[2])
                    monthlyValues[1] = Math.Max(monthlyValues[1], values[counter]);
                if (time[counter] > monthEndTimes[2] && time[counter] <= monthEndTimes[3])
                    monthlyValues[2] = Math.Max(monthlyValues[2], values[counter]);
                if (time[counter] > monthEndTimes[3] && time[counter] <= monthEndTimes[4])
                    monthlyValues[3] = Math.Max(monthlyValues[3], values[counter]);
                if (time[counter] > monthEndTimes[4] && time[counter] <= monthEndTimes[5])
                    monthlyValues[4] = Math.Max(monthlyValues[4], values[counter]);
                if (time[counter] > monthEndTimes[5] && time[counter] <= monthEndTimes[6])
                    monthlyValues[5] = Math.Max(monthlyValues[5], values[counter]);
                if (time[counter] > monthEndTimes[6] && time[counter] <= monthEndTimes[7])
                    monthlyValues[6] = Math.Max(monthlyValues[6], values[counter]);
                if (time[counter] > monthEndTimes[7] && time[counter] <= monthEndTimes[8])
                    monthlyValues[7] = Math.Max(monthlyValues[7], values[counter]);
                if (time[counter] > monthEndTimes[8] && time[counter] <= monthEndTimes[9])
                    monthlyValues[8] = Math.Max(monthlyValues[8], values[counter]);
                if (time[counter] > monthEndTimes[9] && time[counter] <= monthEndTimes[10])
                    monthlyValues[9] = Math.Max(monthlyValues[9], values[counter]);
                if (time[counter] > monthEndTimes[10] && time[counter] <= monthEndTimes[11])
                    monthlyValues[10] = Math.Max(monthlyValues[10], values[counter]);
                if (time[counter] > monthEndTimes[11] && time[counter] <= monthEndTimes[12])
                    monthlyValues[11] = Math.Max(monthlyValues[11], values[counter]);
            }

            // The yearly value is the largest of the twelve monthly maxima.
            for (int counter = 0; counter < 12; counter++)
                yearlyValue = Math.Max(yearlyValue, monthlyValues[counter]);
        }

        /// <summary>
        /// Calulcates the sum value of a logging between corresponding time values.
        /// </summary>
        /// <param name="values">The actual values to use for the calculation.</param>
        /// <param name="time">The corresponding simulation internal times.</param>
        /// <param name="yearlyValue">The resulting yearly value.</param>
        /// <param name="monthlyValues">The resulting monthly values.</param>
        protected void GetResultSum(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues)
        {
            // Values are added as they stand, without time weighting: doubling the step length
            // while keeping the same values leaves the sum unchanged. Samples outside (0,
            // 31536000] are dropped entirely.
            monthlyValues = new double[12];
            for (int counter = 0; counter < time.Length; counter++)
            {
                if (time[counter] > monthEndTimes[0] && time[counter] <= monthEndTimes[1])
                    monthlyValues[0] += values[counter];
                if (time[counter] > monthEndTimes[1] && time[counter] <= monthEndTimes[2])
                    monthlyValues[1] += values[counter];
                if (time[counter] > monthEndTimes[2] && time[counter] <= monthEndTimes[3])
                    monthlyValues[2] += values[counter];
                if (time[counter] > monthEndTimes[3] && time[counter] <= monthEndTimes[4])
                    monthlyValues[3] += values[counter];
                if (time[counter] > monthEndTimes[4] && time[counter] <= monthEndTimes[5])
                    monthlyValues[4] += values[counter];
                if (time[counter] > monthEndTimes[5] && time[counter] <= monthEndTimes[6])
                    monthlyValues[5] += values[counter];
                if (time[counter] > monthEndTimes[6] && time[counter] <= monthEndTimes[7])
                    monthlyValues[6] += values[counter];
                if (time[counter] > monthEndTimes[7] && time[counter] <= monthEndTimes[8])
                    monthlyValues[7] += values[counter];
                if (time[counter] > monthEndTimes[8] && time[counter] <= monthEndTimes[9])
                    monthlyValues[8] += values[counter];
                if (time[counter] > monthEndTimes[9] && time[counter] <= monthEndTimes[10])
                    monthlyValues[9] += values[counter];
                if (time[counter] > monthEndTimes[10] && time[counter] <= monthEndTimes[11])
                    monthlyValues[10] += values[counter];
                if (time[counter] > monthEndTimes[11] && time[counter] <= monthEndTimes[12])
                    monthlyValues[11] += values[counter];
            }

            // The yearly value is the sum of the months, so unlike GetResultAverage it excludes
            // out-of-range samples.
            yearlyValue = 0;
            for (int counter = 0; counter < 12; counter++)
                yearlyValue += monthlyValues[counter];
        }

        /// <summary>
        /// Calulcates the positive part of the sum of a logging between corresponding time values.
        /// </summary>
        /// <param name="values">The actual values to use for the calculation.</param>
        /// <param name="time">The corresponding simulation internal times.</param>
        /// <param name="yearlyValue">The resulting yearly value.</param>
        /// <param name="monthlyValues">The resulting monthly values.</param>
        protected void GetPositiveResultSum(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues)
        {
            monthlyValues = new double[12];
            for (int counter = 0; counter < time.Length; counter++)
            {
                // Negative values are skipped. Zeros pass the check but add nothing.
                if (values[counter] < 0)
                {
                    continue;
                }

                if (time[counter] > monthEndTimes[0] && time[counter] <= monthEndTimes[1])
                    monthlyValues[0] += values[counter];
                if (time[counter] > monthEndTimes[1] && time[counter] <= monthEndTimes[2])
                    monthlyValues[1] += values[counter];
                if (time[counter] > monthEndTimes[2] && time[counter] <= monthEndTimes[3])
                    monthlyValues[2] += values[counter];
                if (time[counter] > monthEndTimes[3] && time[counter] <= monthEndTimes[4])
                    monthlyValues[3] += values[counter];
                if (time[counter] > monthEndTimes[4] && time[counter] <= monthEndTimes[5])
                    monthlyValues[4] += values[counter];
                if (time[counter] > monthEndTimes[5] && time[counter] <= monthEndTimes[6])
                    monthlyValues[5] += values[counter];
                if (time[counter] > monthEndTimes[6] && time[counter] <= monthEndTimes[7])
                    monthlyValues[6] += values[counter];
                if (time[counter] > monthEndTimes[7] && time[counter] <= monthEndTimes[8])
                    monthlyValues[7] += values[counter];
                if (time[counter] > monthEndTimes[8] && time[counter] <= monthEndTimes[9])
                    monthlyValues[8] += values[counter];
                if (time[counter] > monthEndTimes[9] && time[counter] <= monthEndTimes[10])
                    monthlyValues[9] += values[counter];
                if (time[counter] > monthEndTimes[10] && time[counter] <= monthEndTimes[11])
                    monthlyValues[10] += values[counter];
                if (time[counter] > monthEndTimes[11] && time[counter] <= monthEndTimes[12])
                    monthlyValues[11] += values[counter];
            }

            yearlyValue = 0;
            for (int counter = 0; counter < 12; counter++)
                yearlyValue += monthlyValues[counter];
        }

        /// <summary>
        /// Calulcates the negative part of the sum of a logging between corresponding time values.
        /// </summary>
        /// <param name="values">The actual values to use for the calculation.</param>
        /// <param name="time">The corresponding simulation internal times.</param>
        /// <param name="yearlyValue">The resulting yearly value.</param>
        /// <param name="monthlyValues">The resulting monthly values.</param>
        protected void GetNegativeResultSum(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues)
        {
            yearlyValue = 0;
            monthlyValues = new double[12];
            for (int counter = 0; counter < time.Length; counter++)
            {
                // Non-negative values are skipped, so only negative amounts accumulate per month.
                if (values[counter] >= 0)
                {
                    continue;
                }

                if (time[counter] > monthEndTimes[0] && time[counter] <= monthEndTimes[1])
                    monthlyValues[0] += values[counter];
                if (time[counter] > monthEndTimes[1] && time[counter] <= monthEndTimes[2])
                    monthlyValues[1] += values[counter];
                if (time[counter] > monthEndTimes[2] && time[counter] <= monthEndTimes[3])
                    monthlyValues[2] += values[counter];
                if (time[counter] > monthEndTimes[3] && time[counter] <= monthEndTimes[4])
                    monthlyValues[3] += values[counter];
                if (time[counter] > monthEndTimes[4] && time[counter] <= monthEndTimes[5])
                    monthlyValues[4] += values[counter];
                if (time[counter] > monthEndTimes[5] && time[counter] <= monthEndTimes[6])
                    monthlyValues[5] += values[counter];
                if (time[counter] > monthEndTimes[6] && time[counter] <= monthEndTimes[7])
                    monthlyValues[6] += values[counter];
                if (time[counter] > monthEndTimes[7] && time[counter] <= monthEndTimes[8])
                    monthlyValues[7] += values[counter];
                if (time[counter] > monthEndTimes[8] && time[counter] <= monthEndTimes[9])
                    monthlyValues[8] += values[counter];
                if (time[counter] > monthEndTimes[9] && time[counter] <= monthEndTimes[10])
                    monthlyValues[9] += values[counter];
                if (time[counter] > monthEndTimes[10] && time[counter] <= monthEndTimes[11])
                    monthlyValues[10] += values[counter];
                if (time[counter] > monthEndTimes[11] && time[counter] <= monthEndTimes[12])
                    monthlyValues[11] += values[counter];
            }

            // Monthly sums here are zero or negative, and Abs turns them into magnitudes before
            // the yearly total is formed. For example, January values −2 and −3 give a January
            // result of 5.
            for (int counter = 0; counter < 12; counter++)
            {
                monthlyValues[counter] = Math.Abs(monthlyValues[counter]);
                yearlyValue += monthlyValues[counter];
            }
        }

        /// <summary>
        /// Calulcates results based on the delegates associated with a logging.
        /// </summary>
        /// <param name="time">The time to calucate the results for.</param>
        /// <returns>The calculated results.</returns>
        public SimulationResults CalculateResults(double[] time)
        {
            // For every group, each DirectResultsList entry's delegate is called with the group's
            // own loggings, the shared time array and its key, the ResultsType object that
            // receives the result.
            foreach (SimulationManagerResult result in ResultGroups)
            {
                 foreach(KeyValuePair<SimulationResults.ResultsType,ResultsDelegate> kvp in result.DirectResultsList)
                {
                    kvp.Value.Invoke(result.Loggings, time, kvp.Key);
                } 
            }

            // Derived results run only after every direct result exists, since overrides combine
            // them.
            CalculateDerivedResults();
            // Returns the Results property, which is null unless a subclass has assigned it.
            return Results;
        }

        /// <summary>
        /// Calculates a sum
        /// </summary>
        /// <param name="values">The simulation loggings to use</param>
        /// <param name="time">The corresponding time</param>
        /// <param name="resultRef">The resulting </param>
        protected void CalculateSum(List<SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            double tmpYearlyValue;
            double[] tmpMonthlyValues;

            // Only the first logging in the list is used, and an empty list throws. The result
            // receives a newly allocated monthly array that replaces the previous one.
            GetResultSum(values[0].Values, time, out tmpYearlyValue, out tmpMonthlyValues);
            resultRef.YearlyValueSI = tmpYearlyValue;
            resultRef.MonthlyValuesSI = tmpMonthlyValues;
        }

        protected void CalculateSumOfPositiveValues(List<SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            double tmpYearlyValue;
            double[] tmpMonthlyValues;

            // Same pattern as CalculateSum, but only non-negative samples of the first logging are
            // summed.
            GetPositiveResultSum(values[0].Values, time, out tmpYearlyValue, out tmpMonthlyValues);
            resultRef.YearlyValueSI = tmpYearlyValue;
            resultRef.MonthlyValuesSI = tmpMonthlyValues;
        }

        protected void CalculateSumOfNegativeValues(List<SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            double tmpYearlyValue;
            double[] tmpMonthlyValues;

            // Same pattern, storing the magnitudes of the negative sums of the first logging.
            GetNegativeResultSum(values[0].Values, time, out tmpYearlyValue, out tmpMonthlyValues);
            resultRef.YearlyValueSI = tmpYearlyValue;
            resultRef.MonthlyValuesSI = tmpMonthlyValues;
        }

        /// <summary>
        /// Calculates an average on a logging.
        /// </summary>
        /// <param name="values">The simulation loggings to use</param>
        /// <param name="time">The corresponding time</param>
        /// <param name="resultRef">The resulting </param>
        protected void CalculateAverage(List<SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            double tmpYearlyValue;
            double[] tmpMonthlyValues;

            // Stores the time-weighted monthly and yearly means of the first logging.
            GetResultAverage(values[0].Values, time, out tmpYearlyValue, out tmpMonthlyValues);
            resultRef.YearlyValueSI = tmpYearlyValue;
            resultRef.MonthlyValuesSI = tmpMonthlyValues;
        }

        /// <summary>
        /// Calculates a maximum.
        /// </summary>
        /// <param name="values">The simulation loggings to use</param>
        /// <param name="time">The corresponding time</param>
        /// <param name="resultRef">The resulting </param>
        protected void CalculateMax(List<SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            double tmpYearlyValue;
            double[] tmpMonthlyValues;

            // Stores the monthly and yearly maxima of the first logging, which never fall below 0.
            GetResultMax(values[0].Values, time, out tmpYearlyValue, out tmpMonthlyValues);
            resultRef.YearlyValueSI = tmpYearlyValue;
            resultRef.MonthlyValuesSI = tmpMonthlyValues;
        }

        /// <summary>
        /// Calculates the energy per kWp installed
        /// </summary>
        /// <param name="values">The simulation loggings to use</param>
        /// <param name="time">The corresponding time</param>
        /// <param name="resultRef">The resulting </param>
        public void CalculateSpezJahresErtrag(List<SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            double tmpYearlyValue;
            double[] tmpMonthlyValues;

            // Unlike the helpers above, this writes into the existing resultRef.MonthlyValuesSI
            // array, which must already hold 12 entries. It divides the positive sums by
            // GesamtGeneratorleistung of the shared model; for example, 9500 / 10 = 950. A zero
            // divisor yields infinity or NaN under double division.
            GetPositiveResultSum(values[0].Values, time, out tmpYearlyValue, out tmpMonthlyValues);
            for (int counter = 0; counter < 12; counter++)
                resultRef.MonthlyValuesSI[counter] = tmpMonthlyValues[counter] / ModelClass.Instance.PVModule.GesamtGeneratorleistung;

            resultRef.YearlyValueSI = tmpYearlyValue / ModelClass.Instance.PVModule.GesamtGeneratorleistung;
        }

        /// <summary>
        /// Calculates the energy values in kWh, which are assiocated with a specified area. 
        /// </summary>
        /// <param name="values">The simulation loggings to use</param>
        /// <param name="time">The corresponding time</param>
        /// <param name="resultRef">The resulting </param>
        public void CalculateFlaechenbezug(List<SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            double tmpYearlyValue;
            double[] tmpMonthlyValues;

            // The plain sums of the first logging are scaled by a single factor built from all
            // module fields.
            GetResultSum(values[0].Values, time, out tmpYearlyValue, out tmpMonthlyValues);

            // The factor is summed over every module field as module count × MPP voltage × MPP
            // current / efficiency / 1000. For example, 10 modules at 30 V and 8 A with efficiency
            // 0.15 give 10 × 30 × 8 / 0.15 / 1000 = 16.
            double korrFaktorMgFlaeche = 0;
            for (int counter = 0; counter < ModelClass.Instance.PVModule.Modulfelder.Count; counter++)
            {
                korrFaktorMgFlaeche +=
                    ModelClass.Instance.PVModule.Modulfelder[counter].UsedModulAnzahl
                    * ModelClass.Instance.PVModule.Modulfelder[counter].Modul.MPP_Voltage.Value
                    * ModelClass.Instance.PVModule.Modulfelder[counter].Modul.MPP_Current.Value
                    / ModelClass.Instance.PVModule.Modulfelder[counter].Modul.ModuleEfficiency.Value / 1000.0;
            }

            // Writes into the existing MonthlyValuesSI array of resultRef instead of allocating a
            // new one.
            for (int counter = 0; counter < 12; counter++)
                resultRef.MonthlyValuesSI[counter] = tmpMonthlyValues[counter] * korrFaktorMgFlaeche;

            resultRef.YearlyValueSI = tmpYearlyValue * korrFaktorMgFlaeche;
        }

        public void CalculateFlaechenbezugEinzeln(List<SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            // Resets the result first, because every logging below adds into it; each call
            // therefore replaces any earlier values.
            resultRef.MonthlyValuesSI = new double[12];
            resultRef.YearlyValueSI = 0;

            foreach (SimulationManagerLogging logging in values)
            {
                // Loggings named port_strahlungsEnergieBruttoOut are left out. Every other logging
                // is matched to its module field through logging.Id, so that Id must resolve in
                // GetModulfeld.
                if (logging.LoggingName == SimDict.port_strahlungsEnergieBruttoOut)
                {
                    continue;
                }

                double tmpYearlyValue;
                double[] tmpMonthlyValues;

                GetResultSum(logging.Values, time, out tmpYearlyValue, out tmpMonthlyValues);


                // Same factor as in CalculateFlaechenbezug, but built for this logging's field
                // alone, so each logging's sum is scaled by its own field before everything is
                // added up.
                double korrFaktorMgFlaeche = ModelClass.Instance.PVModule.GetModulfeld(logging.Id).UsedModulAnzahl
                        * ModelClass.Instance.PVModule.GetModulfeld(logging.Id).Modul.MPP_Voltage.Value
                        * ModelClass.Instance.PVModule.GetModulfeld(logging.Id).Modul.MPP_Current.Value
                        / ModelClass.Instance.PVModule.GetModulfeld(logging.Id).Modul.ModuleEfficiency.Value / 1000.0;

                 for (int counter = 0; counter < 12; counter++)
                {
                    resultRef.MonthlyValuesSI[counter] += tmpMonthlyValues[counter] * korrFaktorMgFlaeche;
                }

                resultRef.YearlyValueSI += tmpYearlyValue * korrFaktorMgFlaeche;
            }
        }

        public void CalculateWithWirkungsgradUndFlaechen(List<SimulationManagerLogging> values, double[] time, SimulationResults.ResultsType resultRef)
        {
            resultRef.MonthlyValuesSI = new double[12];
            resultRef.YearlyValueSI = 0;

            // counter2 follows the foreach position and is incremented on both the skip and the
            // normal path, so values[counter2] is the same logging as the loop variable.
            int counter2 = 0;

            foreach (SimulationManagerLogging logging in values)
            {
                if (logging.LoggingName == SimDict.port_strahlungsEnergieBruttoOut)
                {
                    counter2++;
                    continue;
                }

                double tmpYearlyValue;
                double[] tmpMonthlyValues;

                GetResultSum(values[counter2].Values, time, out tmpYearlyValue, out tmpMonthlyValues);
                counter2++;

                double korrFaktorMgFlaeche;

                korrFaktorMgFlaeche =
                ModelClass.Instance.PVModule.GetModulfeld(logging.Id).UsedModulAnzahl
                            * ModelClass.Instance.PVModule.GetModulfeld(logging.Id).Modul.MPP_Voltage.Value
                            * ModelClass.Instance.PVModule.GetModulfeld(logging.Id).Modul.MPP_Current.Value
                            / ModelClass.Instance.PVModule.GetModulfeld(logging.Id).Modul.ModuleEfficiency.Value / 1000.0;


                // Multiplying by the efficiency cancels the earlier division, leaving count ×
                // voltage × current / 1000. For example, 10 × 30 × 8 / 1000 = 2.4, up to
                // floating-point rounding.
                korrFaktorMgFlaeche *= ModelClass.Instance.PVModule.GetModulfeld(logging.Id).Modul.ModuleEfficiency.Value;

                for (int counter = 0; counter < 12; counter++)
                {
                    resultRef.MonthlyValuesSI[counter] += tmpMonthlyValues[counter] * korrFaktorMgFlaeche;
                }

                resultRef.YearlyValueSI += tmpYearlyValue * korrFaktorMgFlaeche;
            }

        }

        protected void CalculatePRandEta()
        {
            // PR is (PVGeneratorenergieAC minus WRStandBy) divided by zwischenE, so zwischenE and
            // Results must both be filled before this call. A negative ratio is clamped to 0. For
            // example, (900 − 10) / 1000 gives 0.89.
            Results.PR.YearlyValueSI = (Results.PVGeneratorenergieAC.YearlyValueSI - Results.WRStandBy.YearlyValueSI) / zwischenE.YearlyValueSI;
            if (Results.PR.YearlyValueSI < 0)
                Results.PR.YearlyValueSI = 0;
            // The same formula runs for each month, written into the existing PR.MonthlyValuesSI
            // array. A zero monthly zwischenE value yields infinity or NaN, and NaN is not caught
            // by the less-than-zero clamp.
            for (int counter1 = 0; counter1 < 12; counter1++)
            {
                Results.PR.MonthlyValuesSI[counter1] =
                    (Results.PVGeneratorenergieAC.MonthlyValuesSI[counter1] - Results.WRStandBy.MonthlyValuesSI[counter1])
                    / zwischenE.MonthlyValuesSI[counter1];

                if (Results.PR.MonthlyValuesSI[counter1] < 0)
                    Results.PR.MonthlyValuesSI[counter1] = 0;
            }
        }

        #endregion
    }
}
