/*
 * Holds the per-run state that components read: the pause, stop and stopped-by-component flags,
 * the two logging switches, and a TimeControler. Every time value and calendar conversion here is
 * handed straight to that controller. The constructor installs a default controller, and
 * SetTimeControler can later replace it. Each time getter reads whichever controller is current,
 * so the values it returns change after a replacement.
 */
namespace QuareTix.Simulation
{
    public class SimulationInfo
    {
        internal TimeControler timeInfos;

        public SimulationInfo(bool logAllFields, bool logAllTimes)
        {
            this.logAllFields = logAllFields;
            this.logAllTimes = logAllTimes;
            // Ensures timeInfos is not null right after construction, so the time getters can be
            // read before SetTimeControler supplies the run's controller. The meaning of the three
            // arguments is defined by TimeControler.
            timeInfos = new TimeControler(0, 0, 1);
        }

        /// <summary>
        /// Swaps the controller reference. Later reads of StartTime, SimulationTime, the calendar
        /// methods and the logging counts all go to the new object.
        /// </summary>
        internal void SetTimeControler(TimeControler timeInfos)
        {
            this.timeInfos = timeInfos;
        }

        public bool SimulationStoppedByComponent
        {
            get
            {
                return simulationStoppedByComponent;
            }

            set
            {
                simulationStoppedByComponent = value;
            }
        }

        public bool Pause
        {
            get
            {
                return pause;
            }

            set
            {
                pause = value;
            }
        }

        public bool Stop
        {
            get
            {
                return stop;
            }

            set
            {
                stop = value;
            }
        }

        public double StartTime
        {
            get
            {
                return timeInfos.StartTime;
            }
        }

        public double StopTime
        {
            get
            {
                return timeInfos.StopTime;
            }
        }

        public double LogInterval
        {
            get
            {
                return timeInfos.LogInterval;
            }
        }

        public double MinStepSize
        {
            get
            {
                return timeInfos.MinStepSize;
            }
        }

        public double StepSize
        {
            get
            {
                return timeInfos.StepSize;
            }
        }

        public double SimulationTime
        {
            get
            {
                return timeInfos.Time;
            }
        }

        public int DayOfSimulation(double moment)
        {
            return timeInfos.DayOfSimulation(moment);
        }

        public int MonthOfYear(double moment)
        {
            return timeInfos.Month(moment);
        }

        public int DayOfYear(double moment)
        {
            return timeInfos.DayOfTheYear(moment);
        }

        public int DayOfMonth(double moment)
        {
            return timeInfos.DayOfTheMonth(moment);
        }

        public int HourOfDay(double moment)
        {
            return timeInfos.Hour(moment);
        }

        public int MinuteOfHour(double moment)
        {
            return timeInfos.Minute(moment);
        }

        public int SecondOfHour(double moment)
        {
            return timeInfos.Second(moment);
        }

        public bool LogAllFields
        {
            get
            {
                return logAllFields;
            }
        }

        public bool LogAllTimes
        {
            get
            {
                return logAllTimes;
            }
        }

        /// <summary>
        /// Overwrites both switches first set by the constructor. LogAllFields and LogAllTimes
        /// expose them to outside code only for reading.
        /// </summary>
        internal void SetLoggingState(bool logAllFields, bool logAllTimes)
        {
            this.logAllFields = logAllFields;
            this.logAllTimes = logAllTimes;
        }

        public System.Collections.Generic.List<double> timesTillLastLogging
        {
            get
            {
                return timeInfos.TimesTillLastLogging;
            }
        }

        /// <summary>
        /// Index of the last entry in the controller's TimesTillLastLogging list, computed as count
        /// minus one. For example, 3 entries give 2, and an empty list gives -1. The checked block
        /// cannot trigger here, because a non-negative count minus one never overflows an int.
        /// </summary>
        public int AggregationIndex
        {
            get
            {
                checked
                {
                    return (timeInfos.TimesTillLastLogging.Count) - 1;
                }
            }
        }

        public int NumberOfLogintervals
        {
            get
            {
                return timeInfos.NumberOfLogintervals;
            }
        }

        public int NumberOfStepsBetweenLogs
        {
            get
            {
                return timeInfos.NumberOfStepsBetweenLogs;
            }
        }

        /// <summary>
        /// This and the next two methods return the controller's time data in three shapes: one
        /// string, a double array and a list of object rows.
        /// </summary>
        internal string ReturnTimeDataAsString()
        {
            return timeInfos.ReturnDataAsString();
        }

        internal double[] ReturnTimeDataAsDoubleArray()
        {
            return timeInfos.ReturnDataAsDoubleArray();
        }

        internal System.Collections.Generic.List<object[]> ReturnTimeDataAsArray()
        {
            return timeInfos.ReturnDataAsArray();
        }

        internal string Von
        {
            get
            {
                return timeInfos.Von;
            }
        }

        internal string Bis
        {
            get
            {
                return timeInfos.Bis;
            }
        }
        private bool logAllFields;

        private bool logAllTimes;

        /// <summary>
        /// Nothing in this class acts on the three run-control flags. They are plain read/write
        /// fields, so their effect depends entirely on the code that sets and polls them.
        /// </summary>
        private bool simulationStoppedByComponent;

        private bool pause;

        private bool stop;
    }
}
