namespace QuareTix.Simulation
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Runtime.CompilerServices;

    using QuareTix.Common.Logger;

    /// <summary>
    /// Die Klasse <see cref="TimeControler"/> ist die zentrale Klasse zur Verwaltung der Zeitsteuerung innerhalb der Simulation.
    /// </summary>
    internal class TimeControler
    {
        /// <summary>
        /// Der Logger der Klasse
        /// </summary>
        private static readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<TimeControler>();

        /// <summary>
        /// Sekunden in einem Jahr (365 Tage)
        /// </summary>
        private static int _secondsInAYear = 31536000;

        /// <summary>
        /// Aufsummierte Sekunden bis zum Beginn des jeweiligen Monats
        /// </summary>
        private static int[] _sumOfSecondsInMonthOfYear = new int[] { 0, 2678400, 5097600, 7776000, 10368000, 13046400, 15638400, 18316800, 20995200, 23587200, 26265600, 28857600 };

        /// <summary>
        /// Sekunden an einem Tag
        /// </summary>
        private static int _secondsInADay = 86400;

        /// <summary>
        /// Sekunden in einer Stunde
        /// </summary>
        private static int _secondsInAnHour = 3600;

        /// <summary>
        /// Sekunden in einer Minute
        /// </summary>
        private static int _secondsInAMinute = 60;

        /// <summary>
        /// Liste aller zurückgelegten Matlabzeiten seit der letzten Loggingoperation
        /// </summary>
        private List<double> _timesTillLastLogging;

        // #####   private Felder der Klasse

        /// <summary>
        /// DataLogger zum Verwalten der bei der Simulation verwendeten Matlabzeit
        /// </summary>
        private DataLogger<double> _dataMatlabTime;

        /// <summary>
        /// Aktuelles Simulationsdatum     
        /// </summary>       
        private String _dataVon;

        /// <summary>
        /// Anzeigedatum
        /// </summary>       
        private string _dataBis;

        /// <summary>
        /// DataLogger zum Verwalten der Anzeigedaten
        /// </summary>        
        private DataLogger<String> _dataDataVon;

        /// <summary>
        /// DataLogger zum Verwalten der Anzeigedaten
        /// </summary>        
        private DataLogger<String> _dataDataBis;

        /// <summary>
        /// startZeit in Matlabzeit
        /// </summary>
        private double _startTime = 1;

        /// <summary>
        /// stopZeit in Matlabzeit
        /// </summary>
        private double _stopTime = 1;

        /// <summary>
        /// Loggingintervall fuer DataLogger
        /// </summary>
        private double _logInterval = 1;

        /// <summary>
        /// minimaler Step in Matlabzeit, der nicht weiter verkleinert werden darf.
        /// </summary>
        private double _minStepSize;

        /// <summary>
        /// Anzahl der verschiedenen Logginghintervalle
        /// </summary>
        private System.Nullable<int> _nloggingIntervals;

        /// <summary>
        /// Anzahl der Logginghintervalle
        /// </summary>
        private System.Nullable<int> _nLoggingsTo;

        /// <summary>
        /// aktuelle Matlabzeit in Matlabzeit
        /// </summary>
        private double _time;

        /// <summary>
        /// aktuelle Schrittweite in Matlabzeit
        /// </summary>
        private double _stepSize = 1;

        /// <summary>
        /// Nächster Loggingzeitpunkt in Matlabzeit
        /// </summary>
        private double _isAt;

        /// <summary>
        /// Konstruktor der Klasse zur Verwaltung der Schrittweitensteuerung
        /// </summary>
        /// <param name="startTime">Initialisierungswert für Startzeiz im Simulationszeitraum</param>
        /// <param name="stopTime">Initialisierungswert für Endzeit im Simulationszeitraum</param>
        /// <param name="logInterval">Initialisierungswert für Logginginterall im Simulationszeitraum</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TimeControler(double startTime, double stopTime, double logInterval)
            : this(startTime, stopTime, logInterval, 1)
        {                
        }
       
        /// <summary>
        /// Konstruktor zur Verwaltung der Schrittweiten, des Simulationszeitraums und des Schrittweiten-Loggings 
        /// </summary>
        /// <param name="startTime">Initialisierungswert für Startzeiz im Simulationszeitraum</param>
        /// <param name="stopTime">Initialisierungswert für Endzeit im Simulationszeitraum</param>
        /// <param name="logInterval">Initialisierungswert für Logginginterall im Simulationszeitraum</param>
        /// <param name="minStepSize">Initialisierungswert für minimale Schrittweite im Simulationszeitraum</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TimeControler(double startTime, double stopTime, double logInterval, double minStepSize)
        {
            // No check happens here. The ranges are validated only in Initialise.
            this._startTime = startTime;
            this._stopTime = stopTime;
            this._logInterval = logInterval;
            this._minStepSize = minStepSize;
        }

        /// <summary>
        /// Gibt die für die letzten Logs verwendete Zeit zurück. 
        /// </summary>
        public List<double> TimesTillLastLogging
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._timesTillLastLogging; }
        }

        /// <summary>
        /// Gibt die DataLogger interne Variable _dataDataVon zurück.
        /// </summary>
        internal string Von
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._dataVon; }
        }

        /// <summary>
        /// Gibt die DataLogger interne Variable _dataDataBis zurück.
        /// </summary>
        internal string Bis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._dataBis; }
        }

        /// <summary>
        /// Gibt die Simulationsstartzeit zurück.
        /// </summary>
        public double StartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._startTime; }
        }   
     
        /// <summary>
        /// Gibt die Simulationsendzeit zurück.
        /// </summary>
        public double StopTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._stopTime; }
        }

        /// <summary>
        /// Gibt die Logginginterfall zurück.
        /// </summary>
        public double LogInterval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._logInterval; }
        }

        /// <summary>
        /// Gibt die minimale Schrittweite zurück.
        /// </summary>
        public double MinStepSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._minStepSize; }
        }
        
        /// <summary>
        /// Gibt die Anzahl der Logginghintervalle zurück.
        /// </summary>
        public int NumberOfLogintervals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._nloggingIntervals == null)
                {
                    double temp = (this.StopTime - this.StartTime) / this.LogInterval;
                    // The result is computed once and cached. The checked cast throws
                    // OverflowException if the count does not fit in an int. For example, start 0,
                    // stop 10 and interval 3 give ceil(3.33) = 4, so the value is 5. The extra one
                    // counts the row at the start time.
                    int intermediate = checked((int)Math.Ceiling(temp));
                    this._nloggingIntervals = checked(intermediate + 1);
                }

                return this._nloggingIntervals.Value;
            }
        }

        /// <summary>
        /// Gibt die Anzahl der Simulationsschritte innerhalb eines Logginghintervalles zurück.
        /// </summary>
        public int NumberOfStepsBetweenLogs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._nLoggingsTo == null)
                {
                    // For example, an interval of 3600 with a min step of 900 gives ceil(4) = 4,
                    // so the value is 5. A MinStepSize of zero makes the quotient infinite, and
                    // the checked cast then throws.
                    double temp = this.LogInterval / this.MinStepSize;
                    int intermediate = checked((int)Math.Ceiling(temp));
                    this._nLoggingsTo = checked(intermediate + 1);
                }

                return this._nLoggingsTo.Value;
            }
        }

        /// <summary>
        /// Gibt die aktuelle Matlabzeit in Matlabzeit zurück.
        /// </summary>
        public double Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._time; }
        }

        /// <summary>
        /// Gibt die aktuelle Schrittweite in Matlabzeit zurück.
        /// </summary>
        public double StepSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._stepSize; }
        }

        /// <summary>
        /// Existiert eine kleinere Schrittweite als die aktuelle ?
        /// </summary>
        public bool CanReduceStepSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is false once the step has reached MinStepSize, which ReduceStepSize never
                // goes below.
                return this._stepSize > this.MinStepSize;
            }
        }

        /// <summary>
        /// Erstellt die zur Schrittweitensteuerung notwendigen DataLogger
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialise()
        {
            // This enforces start < stop, logInterval <= stop - start and MinStepSize <=
            // logInterval. The constructor itself stores the values without checking them.
            if (this._stopTime <= this._startTime || this._logInterval > this._stopTime - this._startTime || this.MinStepSize > this._logInterval)
            {
                throw new SimulationException(
                    "Die Werte müssen folgende Ungleichung erfüllen:" + this._startTime + "<"
                    + this._stopTime + " & " + this._logInterval + " <= Stopzeit - Startzeit & "
                    + this.MinStepSize + " <= Logginginterval");
            }

            // The clock starts one log interval before the start time. The first step of size
            // logInterval then lands exactly on _isAt (the start time). For example, with start 0
            // and interval 3600, _time is -3600 and _isAt is 0.
            this._time = this._startTime - this._logInterval;
            this._isAt = this.StartTime;
            this._stepSize = this._logInterval;
            // Capacity is the number of logging points from start to stop, including both ends.
            this._dataMatlabTime = new DataLogger<double>(this.NumberOfLogintervals);
            this._dataDataVon = new DataLogger<String>(this.NumberOfLogintervals);
            this._dataDataBis = new DataLogger<String>(this.NumberOfLogintervals);
            // The first end date belongs to the time just before the start, so the first Logging
            // call records it as the start date.
            this._dataBis = MywithDate(this._time);
            this._timesTillLastLogging = new List<double>();
            this._timesTillLastLogging.Add(this._time);
            _logger.Debug("Initialisiert, Zeit:" + this._time);
        }
                
        /// <summary>
        /// Rückt die Zeit um die aktuelle Schrittweite vor und setzt bei Erreichen des
        /// Loggingzeitpunktes den nächsten Loggingzeitpunkt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void TimePlusOneTimeStep()
        {
            this._time += this._stepSize;

            // The logging point moves on by exactly one interval per reached point. A step that
            // jumps over several points would advance _isAt only once.
            if (this._isAt <= this._time)
            {
                this._isAt += this._logInterval;
            }

            // This collects every time reached since the last Logging or ClearLoggings call. Both
            // of those reset it to the current time only.
            this._timesTillLastLogging.Add(this._time);
            this._dataBis = MywithDate(this._time);
        }
        
        /// <summary>
        /// Setzt den Schrittweitensteuerfaktor auf die aktuelle Schrittweite
        /// </summary>
        /// <param name="nextStepSize">diese wird - sofern sie nicht Kleiner ist, als die minimale 
        /// Schrittweite auf diese gesetzt</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RaiseStepSize(out double? nextStepSize)
        {
            nextStepSize = null;

            if (this._stepSize < this._logInterval)
            {
                // Doubling is the only growth. The next check caps the result at the log interval,
                // so a step never covers more than one interval.
                this._stepSize *= 2;
                _logger.Debug("_stepSize *= 2 |" + this._stepSize);
            }

            if (this._stepSize > this._logInterval)
            {
                this._stepSize = this._logInterval;
                _logger.Debug("_stepSize = _logInterval" + this._stepSize);
            }

            // If the step would pass the next logging point, it is cut so it ends exactly on
            // _isAt. The uncut size goes out through nextStepSize so the caller can go back to it
            // after the logging step.
            if (this._time + this._stepSize > this._isAt)
            {
                nextStepSize = this._stepSize;
                this._stepSize = this._isAt - this._time;
                _logger.Debug("_stepSize = this._isAt - this._time" + this._stepSize);
            }
            else
            {
                double diff = this._isAt - (this._time + this._stepSize);

                // If the step would leave a gap to the logging point smaller than MinStepSize, the
                // step is stretched to close the gap. This avoids a later step below the minimum.
                // For example, with _isAt 100, _time 90, step 9 and min 2, diff is 1 and the step
                // becomes 10.
                if (diff > 0.0 && diff < this.MinStepSize)
                {
                    this._stepSize += this._isAt - (this._time + this._stepSize);
                    _logger.Debug("_stepSize += this._isAt - (this._time + this._stepSize)" + this._stepSize);
                }
            }
        }

        /// <summary>
        /// Setzt die aktuelle Schrittweite auf nStepsize
        /// </summary>
        /// <param name="nStepsize">gewünschte Schrittweite</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RaiseStepSize(double nStepsize)
        {
            // Requests at or below the minimum are raised to MinStepSize, so the step never falls
            // under it.
            if (nStepsize > this.MinStepSize)
            {
                this._stepSize = nStepsize;
            }
            else
            {
                this._stepSize = this.MinStepSize;
                _logger.Warn("Schrittweite" + nStepsize + ">Minimale Schrittweite" + this.MinStepSize + ".");                
            }

            // The requested step is cut so it does not run past the next logging point. Since
            // nothing is returned here, the caller has to restore a larger step itself.
            if (this._time + this._stepSize > this._isAt)
            {
                this._stepSize = this._isAt - this._time;
                _logger.Debug("_stepSize = this._isAt - this._time" + this._stepSize);
            }
            else
            {
                double diff = this._isAt - (this._time + this._stepSize);

                // Same stretch rule as in the other overload: a leftover gap shorter than
                // MinStepSize is added to the current step.
                if (diff > 0.0 && diff < this.MinStepSize)
                {
                    this._stepSize += this._isAt - (this._time + this._stepSize);
                    _logger.Debug("_stepSize += this._isAt - (this._time + this._stepSize)" + this._stepSize);
                }
            }
        }

        /// <summary>
        /// Halbiert die verwendete Schrittweite.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReduceStepSize()
        {
            // Halving stops at the minimum. For example, a step of 3 with a min of 2 halves to 1.5
            // and is raised back to 2.
            if (this._stepSize > this.MinStepSize)
            {
                this._stepSize /= 2;
                _logger.Debug("_stepSize /= 2" + this._stepSize);

                if (this._stepSize < this.MinStepSize)
                {
                    this._stepSize = this.MinStepSize;
                    _logger.Debug("_stepSize = _minStepSize" + this._stepSize);
                }
            }
        }

        /// <summary>
        /// Setzt Schrittweite auf requestedStepSize
        /// </summary>
        /// <param name="requestedStepSize">Schrittweite, welche verwendet werden will.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReduceStepSize(double requestedStepSize)
        {
            if (requestedStepSize > this.MinStepSize)
            {
                this._stepSize = requestedStepSize;
                _logger.Debug("_stepSize = requestedStepSize" + this._stepSize);

                // Whenever the remaining distance to _isAt would be below MinStepSize, the step is
                // set to end exactly on _isAt. This includes the case where the step overshoots,
                // because the difference is then negative.
                if (this._isAt - (this._time + this._stepSize) < this.MinStepSize)
                {
                    this._stepSize += this._isAt - (this._time + this._stepSize);
                    _logger.Debug("_stepSize += _isAt - (_time + _stepSize)" + this._stepSize);
                }
            }
            else
            {
                this._stepSize = this.MinStepSize;
                _logger.Warn("Schrittweite" + requestedStepSize + ">Minimale Schrittweite" + this.MinStepSize + ".");                
            }
        }

        /// <summary>
        /// Löschen aller bisher geloggten Werte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearLoggings()
        {
            // This only resets the start date and the time list. Nothing is written to the
            // DataLoggers here.
            this._dataVon = this.MywithDate(this._time);
            this._timesTillLastLogging.Clear();

            // Aktuelle Ist Zeit ist trotzdem noch von Interesse
            this._timesTillLastLogging.Add(this._time);
        }

        /// <summary>
        /// Loggen des entsprechenden Objektes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Logging()
        {
            // The three loggers are always written together, so their entries share one index per
            // logging point. ReturnDataAsArray depends on equal counts.
            this._dataMatlabTime.Log(this._time);
            this._dataDataVon.Log(this._dataVon);
            this._dataDataBis.Log(this._dataBis);
            this._timesTillLastLogging.Clear();

            // Aktuelle Ist Zeit ist trotzdem noch von Interesse
            this._timesTillLastLogging.Add(this._time);

            // Das bisherige Bis-Datum wird zum neuen Von-Datum
            this._dataVon = this._dataBis;
        }
        /// <summary>
        /// Erstellt einen String, welcher aus allen geloggten Daten von der ersten bis zur letzen 
        /// Zeile besteht.
        /// </summary>
        /// <returns><see cref="string"/>, der alle Werte enthält.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string ReturnDataAsString()
        {
            if (this._dataMatlabTime == null)
            {
                return string.Empty;
            }

            StringBuilder output = new StringBuilder();
            foreach (double d in this._dataMatlabTime.Data)
            {
                output.Append(Convert.ToString(d, CultureInfo.InvariantCulture) + " |");
            }

            // Die letzten zwei Zeichen " |"
            if (output.Length >= 2)
            {
                output.Remove(output.Length - 2, 2);
            }
            return output.ToString();
        }

        /// <summary>
        /// Formuliert aus den geloggten Werten ein Array.
        /// </summary>
        /// <returns>Array, welches geloggte Werte enthät</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal double[] ReturnDataAsDoubleArray()
        {
            if (this._dataMatlabTime == null)
            {
                return new double[0];
            }

            double[] output = new double[this._dataMatlabTime.Data.Count];
            int i = 0;
            foreach (double d in this._dataMatlabTime.Data)
            {
                output[i] = d;
                i++;
            }
            
            return output;
        }

        /// <summary>
        /// Formuliert aus den geloggten Werten eine Liste an Zeilen.
        /// </summary>
        /// <returns>Liste an Zeilen, welche geloggte Werte enthät</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal List<object[]> ReturnDataAsArray()
        {
            List<object[]> output = new List<object[]>();

            // Every row is sized from the MatlabTime count, and column 0 holds the row label.
            // Initialise must have run, because the loggers are dereferenced without a null check.
            object[] temp = new object[this._dataMatlabTime.Data.Count + 1];
            temp[0] = "Von";
            int i = 1;
            foreach (String s in this._dataDataVon.Data)
            {
                temp[i] = s;
                i++;
            }

            output.Add(temp);

            temp = new object[this._dataMatlabTime.Data.Count + 1];
            temp[0] = "Bis";
            i = 1;
            foreach (String s in this._dataDataBis.Data)
            {
                temp[i] = s;
                i++;
            }

            output.Add(temp);

            temp = new object[this._dataMatlabTime.Data.Count + 1];
            temp[0] = "MatlabTime";
            i = 1;

            foreach (double d in this._dataMatlabTime.Data)
            {
                temp[i] = d;
                i++;
            }

            output.Add(temp);

            return output;
        }

        /// <summary>
        /// Berechnet das Jahr der angegebenen Zeit
        /// </summary>
        /// <param name="t"> Zeit in Simulationszeit </param>
        /// <param name="rest">
        /// Aussenvariable, die den Rest der Zeit (auf die Sekunde des Jahres genau)
        /// enthält.
        /// </param>
        /// <returns>Jahr der angegebenen Zeit</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Year(double t, out double rest)
        {
            int negYears = 0;
            // Negative times are moved up by whole 365-day years until they are non-negative.
            // Those years are then subtracted again, so rest always lies in [0, 31536000). For
            // example, t = -100 gives t = 31535900 and negYears = 1, so years = -1 and rest =
            // 31535900.
            while (t < 0)
            {
                t += _secondsInAYear;
                negYears++;
            }

            // Checked arithmetic throws OverflowException for times whose year count does not fit
            // in an int.
            int years = checked(((int)(t / _secondsInAYear)) - negYears);
            rest = t - checked((years + negYears) * _secondsInAYear);
            return years;
        }

        /// <summary>
        ///  Berechnet den Monat der angegebenen Zeit
        /// </summary>
        /// <param name="moment">Zeit in Simulationszeit</param>
        /// <returns>Monat der angegebenen Zeit</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Month(double moment)
        {
            double rest;
            this.Year(moment, out rest);

            int month = 1;
            // The table holds the cumulative seconds at the start of each month, with index 0 for
            // January. Counting the month starts that are <= rest gives the 1-based month. For
            // example, rest 2678400 is the first second of month 2.
            while (month <= 11 && rest >= _sumOfSecondsInMonthOfYear[month])
            {
                month++;
            }

            return month;
        }

        /// <summary>
        /// Gibt den wievielten Tag des Jahres zur angegebenen Zeit vorliegt
        /// </summary>
        /// <param name="moment">Zeit in Simulationszeit</param>
        /// <returns>Tag des Jahres der angegebenen Zeit</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int DayOfTheYear(double moment)
        {
            double rest;
            this.Year(moment, out rest);

            return (int)(rest / _secondsInADay) + 1;
        }

        /// <summary>
        /// Gibt den wievielten Tag der Simulation zur angegebenen Zeit vorliegt
        /// </summary>
        /// <param name="moment">Zeit in Simulationszeit</param>
        /// <returns>Tag der Simulation der angegebenen Zeit</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int DayOfSimulation(double moment)
        {
            double rest;
            int year = this.Year(moment, out rest);

            // This counts 365 days per year, with day 1 as the first day. Negative years give
            // values of zero or below.
            return (int)(rest / _secondsInADay) + 1 + (365 * year);
        }

        /// <summary>
        /// Gibt den wievielten Tag des Monats zur angegebenen Zeit vorliegt
        /// </summary>
        /// <param name="moment">Zeit in Simulationszeit</param>
        /// <returns>Tag des Monats der angegebenen Zeit</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int DayOfTheMonth(double moment)
        {
            double rest;
            this.Year(moment, out rest);

            // rest is already within the year, so Month gets it back unchanged. Subtracting that
            // month's start leaves the seconds into the month.
            int month = this.Month(rest);
            rest -= _sumOfSecondsInMonthOfYear[month - 1];

            return (int)(rest / _secondsInADay) + 1;
        }

        /// <summary>
        /// Gibt die aktuelle Stunde zur angegebenen Zeit vorliegt
        /// </summary>
        /// <param name="moment">Zeit in Simulationszeit</param>
        /// <returns>Stunde der angegebenen Zeit</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Hour(double moment)
        {
            double rest;
            this.Year(moment, out rest);

            int h;
            // rest is rounded to whole seconds, and DivRem keeps the seconds within the day. For
            // example, 90061 gives 3661, which is hour 1.
            int remainder = (int)Math.Round(rest, 0);
            Math.DivRem(remainder, _secondsInADay, out h);

            return (int)Math.Floor(h / (double)_secondsInAnHour);
        }

        /// <summary>
        /// Gibt die aktuelle Minute zur angegebenen Zeit vorliegt
        /// </summary>
        /// <param name="moment">Zeit in Simulationszeit</param>
        /// <returns>Minute der angegebenen Zeit</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Minute(double moment)
        {
            double rest;
            this.Year(moment, out rest);

            int m;
            int remainder = (int)Math.Round(rest, 0);
            // The seconds within the hour are divided into minutes. For example, 3661 gives 61,
            // which is minute 1.
            Math.DivRem(remainder, _secondsInAnHour, out m);

            return (int)Math.Floor(m / (double)_secondsInAMinute);
        }

        /// <summary>
        /// Gibt die aktuelle Sekunde zur angegebenen Zeit vorliegt
        /// </summary>
        /// <param name="moment">Zeit in Simulationszeit</param>
        /// <returns>Sekunde der angegebenen Zeit</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Second(double moment)
        {
            double rest;
            this.Year(moment, out rest);

            int m;
            int remainder = (int)Math.Round(rest, 0);
            // The remainder modulo 60 is the second within the minute. For example, 61 gives 1.
            Math.DivRem(remainder, _secondsInAMinute, out m);
            return m;
        }

        /// <summary>
        /// Transformiert die Matlabzeit in Date
        /// </summary>
        /// <param name="c">Matlabzeit</param>
        /// <returns>Datum des Matlabzeit</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string MywithDate(double c)
        {
            // Fractional seconds are dropped first, so every part below is computed from the same
            // whole second. The result reads "dd MM hh:mm:ss" and contains no year.
            double t = Math.Truncate(c);

            int month = this.Month(t);
            int dayOfMonth = this.DayOfTheMonth(t);
            int hour = this.Hour(t);
            int minute = this.Minute(t);
            int second = this.Second(t);
            
            return this.StringWithZero(dayOfMonth) + " " + this.StringWithZero(month) + " " + StringWithZero(hour) + ":" + StringWithZero(minute) + ":" + StringWithZero(second);
        }

        /// <summary>
        /// Formatiert die gegebene int-Zahl zu einem String und fügt davor alle notwendigen '0'en
        /// </summary>
        /// <param name="c">int-Wert </param>
        /// <returns>Erweiterter String</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string StringWithZero(int c)
        {
            // Values below 10 get one leading zero, so each date field is two digits wide.
            if (c < 10)
            {
                return "0" + c.ToString();
            }

            return c.ToString();
        }
    }
}
